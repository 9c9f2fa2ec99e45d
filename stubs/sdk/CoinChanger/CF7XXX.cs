// Stand-in for the coin changer maker's SDK (MEI, MEI.Coins, MEI.CF7000Coin).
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
    using MEI.Coins;

    public class CF7XXX : AbstractCoinChanger
    {
        public bool IsOpen { get; private set; }
        public bool EnableAutoEscrow { get; set; }

        public void Open() { IsOpen = true; RaiseStateChanged(ChangerStatus.Enabled); }
        public void Close() { IsOpen = false; RaiseStateChanged(ChangerStatus.Disconnected); }
        public void Enable() { }
        public void Disable() { }
        public void DisableFreeVend() { }
        public void DisableManual() { }
        public void DispenseChange(decimal amount) { }
        public decimal EstimateShortfall(decimal amount) { return amount; }
        public decimal QryTubeTotals() { return 0; }
    }
}
