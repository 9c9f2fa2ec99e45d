// Stand-in for the coin changer maker's SDK (MEI, MEI.Coins, MEI.CF7000Coin): the CF7000 coin
// changer. Coins go in as lines appended to coins.txt in the program's folder (one coin value a
// line, e.g. 1 or 0.5; a line "escrow" presses the escrow lever). The tubes hold what tubes.txt in
// the same folder says ("value count" a line, e.g. "1 20"; no file means empty tubes): Open reads
// it, and it is written back as coins go into the tubes and out as change.
using System;

namespace MEI
{
    public enum ChangerStatus
    {
        Disconnected,
        Enabled,
        Disabled
    }

    public enum CoinRoute
    {
        Cashbox,
        Tubes,
        Reject
    }

    public class ChangerStateEventArg : EventArgs
    {
        private readonly ChangerStatus status;

        public ChangerStateEventArg(ChangerStatus status)
        {
            this.status = status;
        }

        public ChangerStatus GetChangerState()
        {
            return status;
        }
    }

    public class CurrencyEventArg : EventArgs
    {
        public CoinRoute CoinRoute { get; set; }
        public decimal Value { get; set; }
    }
}

namespace MEI.Coins
{
    public abstract class AbstractCoinChanger
    {
        public delegate void StateChangedHandler(object sender, ChangerStateEventArg arg);
        public delegate void CoinAcceptedHandler(object sender, CurrencyEventArg arg);
        public delegate void CoinDispensedHandler(object sender, CurrencyEventArg arg);
        public delegate void EscrowLeverHandler(object sender, EventArgs arg);
        public delegate void CoinManualHandler(object sender, EventArgs arg);
        public delegate void FreeVendAcceptedHandler(object sender, EventArgs arg);

        public event StateChangedHandler OnStateChanged;
        public event CoinAcceptedHandler OnCoinAccepted;
        public event CoinDispensedHandler OnCoinDispensed;
        public event EscrowLeverHandler OnEscrowLever;
        public event CoinManualHandler OnCoinManual;
        public event FreeVendAcceptedHandler OnFreeVendAccepted;

        protected void RaiseStateChanged(ChangerStatus s) { OnStateChanged?.Invoke(this, new ChangerStateEventArg(s)); }
        protected void RaiseCoinAccepted(CurrencyEventArg a) { OnCoinAccepted?.Invoke(this, a); }
        protected void RaiseCoinDispensed(CurrencyEventArg a) { OnCoinDispensed?.Invoke(this, a); }
        protected void RaiseEscrowLever() { OnEscrowLever?.Invoke(this, EventArgs.Empty); }
    }
}

namespace MEI.CF7000Coin
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using MEI.Coins;

    public class CF7XXX : AbstractCoinChanger
    {
        static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        readonly Dictionary<decimal, int> tubes = new Dictionary<decimal, int>();
        Timer poll;
        bool enabled;
        int seen;

        public bool IsOpen { get; private set; }
        public bool EnableAutoEscrow { get; set; }

        public void Open()
        {
            tubes.Clear();
            string file = Path.Combine(Dir, "tubes.txt");
            if (File.Exists(file))
                foreach (var l in File.ReadAllLines(file).Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Where(l => l.Length == 2))
                    tubes[decimal.Parse(l[0], CultureInfo.InvariantCulture)] = int.Parse(l[1]);
            poll = new Timer(_ => Poll(), null, 200, 200);
            IsOpen = true;
            RaiseStateChanged(ChangerStatus.Enabled);
        }

        public void Close()
        {
            enabled = false;
            poll?.Dispose();
            IsOpen = false;
            RaiseStateChanged(ChangerStatus.Disconnected);
        }

        /// <summary>Coins appended to coins.txt from now on are accepted.</summary>
        public void Enable() { lock (tubes) { seen = CoinLines().Length; enabled = true; } }
        public void Disable() { enabled = false; }
        public void DisableFreeVend() { }
        public void DisableManual() { }

        void SaveTubes()
        {
            File.WriteAllLines(Path.Combine(Dir, "tubes.txt"), tubes.Select(t => t.Key.ToString(CultureInfo.InvariantCulture) + " " + t.Value));
        }

        static string[] CoinLines()
        {
            string file = Path.Combine(Dir, "coins.txt");
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        void Poll()
        {
            lock (tubes)
            {
                if (!enabled) return;
                string[] lines;
                try { lines = CoinLines(); } catch (IOException) { return; }
                while (enabled && seen < lines.Length)
                {
                    string line = lines[seen++].Trim();
                    decimal value;
                    if (line == "escrow")
                        RaiseEscrowLever();
                    else if (decimal.TryParse(line, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                    {
                        tubes[value] = (tubes.ContainsKey(value) ? tubes[value] : 0) + 1;
                        SaveTubes();
                        RaiseCoinAccepted(new CurrencyEventArg { CoinRoute = CoinRoute.Tubes, Value = value });
                    }
                }
            }
        }

        /// <summary>The coins that pay the amount from the tubes, largest first, as far as they go.</summary>
        List<decimal> Pay(decimal amount)
        {
            var coins = new List<decimal>();
            foreach (var value in tubes.Keys.OrderByDescending(v => v))
                for (int n = tubes[value]; n > 0 && amount >= value; n--, amount -= value)
                    coins.Add(value);
            return coins;
        }

        public void DispenseChange(decimal amount)
        {
            lock (tubes)
            {
                foreach (var coin in Pay(amount))
                {
                    tubes[coin]--;
                    RaiseCoinDispensed(new CurrencyEventArg { CoinRoute = CoinRoute.Tubes, Value = coin });
                }
                SaveTubes();
            }
        }

        public decimal EstimateShortfall(decimal amount) { lock (tubes) return amount - Pay(amount).Sum(); }
        public decimal QryTubeTotals() { lock (tubes) return tubes.Sum(t => t.Key * t.Value); }
    }
}
