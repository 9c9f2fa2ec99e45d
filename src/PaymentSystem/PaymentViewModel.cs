/*
 * Holds everything the payment form shows and runs the payment flow. UI_StartPayment sets the
 * amount and opens the selection page with a countdown. UI_SelectPaymentMethod runs a
 * PaymentSystem for the balance still due. A full payment saves the payment and order rows and
 * closes the form with OK; any other result goes back to the selection page. Timeout or cancel on
 * that page refunds any cash taken and closes the form with Cancel. Every property change reaches
 * the UI thread through UIContext, whether a payment task or the timer thread sets it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.Loging;

namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// The state PaymentForm shows, and the flow of a payment: the customer picks a method, its
    /// PaymentSystem runs, and the result is saved or the selection page comes back.
    /// </summary>
    public class PaymentViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The method the customer chose. TestMod needs no device and counts as a full payment;
        /// each other value builds its own PaymentSystem in UI_SelectPaymentMethod.
        /// </summary>
        public enum PaymentTypes
        {
            Cash,
            Cashless,
            Metropol,
            FakeOdeme,
            TestMod
        }

        /// <summary>
        /// Static, so one UI context serves every instance. When it is null, OnPropertyChanged
        /// raises events on whatever thread set the property, and TimerTick needs it to post the
        /// timeout cancel.
        /// </summary>
        public static SynchronizationContext UIContext;

        /// <summary>
        /// The form whose DialogResult the flow sets to end the payment with OK or Cancel.
        /// </summary>
        public PaymentForm UIForm;

        public event PropertyChangedEventHandler PropertyChanged;

        private UIModes _currentUIMode;
        public UIModes CurrentUIMode
        {
            get { return _currentUIMode; }
            set { _currentUIMode = value; OnPropertyChanged(); }
        }

        private PaymentTypes _paymentType;
        public PaymentTypes PaymentType
        {
            get { return _paymentType; }
            set { _paymentType = value; OnPropertyChanged(); }
        }

        private string _message;
        public string Message
        {
            get { return _message; }
            set { _message = value; OnPropertyChanged(); }
        }

        private string _cashErrMsg;
        public string CashErrMsg
        {
            get { return _cashErrMsg; }
            set { _cashErrMsg = value; OnPropertyChanged(); }
        }

        private string _creditMessage;
        public string CreditMessage
        {
            get { return _creditMessage; }
            set { _creditMessage = value; OnPropertyChanged(); }
        }

        private string _qrMessage;
        public string QrMessage
        {
            get { return _qrMessage; }
            set { _qrMessage = value; OnPropertyChanged(); }
        }

        private string _qrToken;
        public string QrToken
        {
            get { return _qrToken; }
            set { _qrToken = value; OnPropertyChanged(); }
        }

        private bool _bILLTYPE_5;
        public bool BILLTYPE_5
        {
            get { return _bILLTYPE_5; }
            set { _bILLTYPE_5 = value; OnPropertyChanged(); }
        }

        private bool _bILLTYPE_10;
        public bool BILLTYPE_10
        {
            get { return _bILLTYPE_10; }
            set { _bILLTYPE_10 = value; OnPropertyChanged(); }
        }

        private bool _bILLTYPE_20;
        public bool BILLTYPE_20
        {
            get { return _bILLTYPE_20; }
            set { _bILLTYPE_20 = value; OnPropertyChanged(); }
        }

        private bool _creditBusy;
        public bool CreditBusy
        {
            get { return _creditBusy; }
            set { _creditBusy = value; OnPropertyChanged(); }
        }

        private bool _canCancel;
        public bool CanCancel
        {
            get { return _canCancel; }
            set { _canCancel = value; OnPropertyChanged(); }
        }

        private bool _timerRunning;
        public bool TimerRunning
        {
            get { return _timerRunning; }
            set { _timerRunning = value; OnPropertyChanged(); }
        }

        private string _timeLeft;
        public string TimeLeft
        {
            get { return _timeLeft; }
            set { _timeLeft = value; OnPropertyChanged(); }
        }

        private decimal _totalAmount;
        public decimal TotalAmount
        {
            get { return _totalAmount; }
            // Balance depends on TotalAmount, so a change here also notifies Balance.
            set { _totalAmount = value; OnPropertyChanged(); OnPropertyChanged(nameof(Balance)); }
        }

        private decimal _dispensedRefund;
        public decimal DispensedRefund
        {
            get { return _dispensedRefund; }
            set { _dispensedRefund = value; OnPropertyChanged(); }
        }

        private decimal _refundAmount;
        public decimal RefundAmount
        {
            get { return _refundAmount; }
            set { _refundAmount = value; OnPropertyChanged(); }
        }

        private string _cardBin;
        public string CardBin
        {
            get { return _cardBin; }
            set { _cardBin = value; OnPropertyChanged(); }
        }

        private int _cardType;
        public int CardType
        {
            get { return _cardType; }
            set { _cardType = value; OnPropertyChanged(); }
        }

        private string _lastDigits;
        public string LastDigits
        {
            get { return _lastDigits; }
            set { _lastDigits = value; OnPropertyChanged(); }
        }

        private int _swipeType;
        public int SwipeType
        {
            get { return _swipeType; }
            set { _swipeType = value; OnPropertyChanged(); }
        }

        private string _transactionID;
        public string TransactionID
        {
            get { return _transactionID; }
            set { _transactionID = value; OnPropertyChanged(); }
        }

        private decimal _payedCoin;
        public decimal PayedCoin
        {
            get { return _payedCoin; }
            // Each paid amount feeds TotalPayed and Balance, which have no setters, so every Payed
            // setter notifies both.
            set { _payedCoin = value; OnPropertyChanged(); OnPropertyChanged(nameof(TotalPayed)); OnPropertyChanged(nameof(Balance)); }
        }

        private decimal _payedBill;
        public decimal PayedBill
        {
            get { return _payedBill; }
            set { _payedBill = value; OnPropertyChanged(); OnPropertyChanged(nameof(TotalPayed)); OnPropertyChanged(nameof(Balance)); }
        }

        private decimal _payedCashless;
        public decimal PayedCashless
        {
            get { return _payedCashless; }
            set { _payedCashless = value; OnPropertyChanged(); OnPropertyChanged(nameof(TotalPayed)); OnPropertyChanged(nameof(Balance)); }
        }

        private decimal _payedFake;
        public decimal PayedFake
        {
            get { return _payedFake; }
            set { _payedFake = value; OnPropertyChanged(); OnPropertyChanged(nameof(TotalPayed)); OnPropertyChanged(nameof(Balance)); }
        }

        private decimal _payedMetropol;
        public decimal PayedMetropol
        {
            get { return _payedMetropol; }
            set { _payedMetropol = value; OnPropertyChanged(); OnPropertyChanged(nameof(TotalPayed)); OnPropertyChanged(nameof(Balance)); }
        }

        public decimal TotalPayed
        {
            get { return PayedCoin + PayedBill + PayedCashless + PayedFake + PayedMetropol; }
        }

        /// <summary>
        /// Example: TotalAmount 50 with PayedBill 20 and PayedCoin 5 gives TotalPayed 25 and
        /// Balance 25. Overpaying makes Balance negative.
        /// </summary>
        public decimal Balance
        {
            get { return TotalAmount - TotalPayed; }
        }

        // PaymentForm's data bindings under Mono listen only for a <Property>Changed event, not
        // for PropertyChanged; OnPropertyChanged raises the one of the bound property too.
        public event EventHandler TotalAmountChanged, TotalPayedChanged, BalanceChanged, MessageChanged,
            RefundAmountChanged, DispensedRefundChanged, CanCancelChanged, QrMessageChanged, CashErrMsgChanged,
            TimerRunningChanged, TimeLeftChanged, CreditMessageChanged;

        /// <summary>
        /// Raised on the UI thread, as PaymentForm updates its controls from the handler.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            // Posts asynchronously when called off the UI thread, so the setter returns before
            // handlers run and may return before the form shows the new value.
            if (UIContext == null || SynchronizationContext.Current == UIContext)
                RaisePropertyChanged(name);
            else
                UIContext.Post(_ => RaisePropertyChanged(name), null);
        }

        private void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            // A field-like event is stored in a private field of the same name, so the property
            // name plus "Changed" finds, for example, the BalanceChanged delegate. Properties
            // without such an event, like PaymentType, find no field and raise only
            // PropertyChanged.
            var changed = typeof(PaymentViewModel).GetField(name + "Changed", BindingFlags.NonPublic | BindingFlags.Instance);
            (changed?.GetValue(this) as EventHandler)?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Seconds the selection page waits for the customer before the form closes as cancelled.
        /// </summary>
        public const int SelectionTimeout = 60;

        /// <summary>
        /// Non-null only while UI_SelectPaymentMethod awaits a payment. It decides whether cancel
        /// stops that payment or leaves the selection page.
        /// </summary>
        private PaymentSystem runningPayment;

        /// <summary>
        /// Guards timer, timerSeconds and secondsLeft, which the timer thread and the UI thread
        /// both touch.
        /// </summary>
        private readonly object timerLock = new object();
        private System.Threading.Timer timer;
        private int timerSeconds;
        private int secondsLeft;

        /// <summary>
        /// Counts down from seconds once a second; at zero it does what the cancel button does.
        /// </summary>
        public void StartTimer(int seconds)
        {
            lock (timerLock)
            {
                // Disposes any countdown already running so that only one timer ever ticks.
                timer?.Dispose();
                timerSeconds = seconds;
                secondsLeft = seconds;
                // First tick after one second, then every second. The callback runs on a
                // thread-pool thread, not the UI thread.
                timer = new System.Threading.Timer(TimerTick, null, 1000, 1000);
            }
            // Example: 60 shows as "01:00".
            TimeLeft = TimeSpan.FromSeconds(seconds).ToString(@"mm\:ss");
            TimerRunning = true;
        }

        public void StopTimer()
        {
            lock (timerLock)
            {
                timer?.Dispose();
                timer = null;
            }
            TimerRunning = false;
        }

        /// <summary>
        /// Starts the running countdown again from the seconds StartTimer was given.
        /// </summary>
        public void ResetTimer()
        {
            lock (timerLock)
            {
                // Does nothing when no countdown runs, so it can't start a stopped timer.
                if (timer == null) return;
                secondsLeft = timerSeconds;
            }
            TimeLeft = TimeSpan.FromSeconds(timerSeconds).ToString(@"mm\:ss");
        }

        private void TimerTick(object state)
        {
            int left;
            lock (timerLock)
            {
                // Dispose doesn't stop a callback that is already queued, so a tick arriving after
                // StopTimer finds timer null and does nothing.
                if (timer == null) return;
                left = --secondsLeft;
            }
            // Math.Max keeps the display at "00:00" if a late tick takes secondsLeft below zero.
            // Example: from 60, the 60th tick makes left 0 and triggers the cancel.
            TimeLeft = TimeSpan.FromSeconds(Math.Max(left, 0)).ToString(@"mm\:ss");
            if (left <= 0)
            {
                Log.Info("PaymentViewModel", "Time is up.");
                StopTimer();
                // Posted to the UI thread because the cancel path sets the form's DialogResult.
                UIContext.Post(_ => UI_CancelButtonPressed(), null);
            }
        }

        /// <summary>
        /// Cancels the running payment. On the selection page it gives back the cash paid so far
        /// and closes the form with Cancel.
        /// </summary>
        public async Task UI_CancelButtonPressed()
        {
            // While a payment runs, cancel only signals its token. UI_SelectPaymentMethod, still
            // awaiting it, then handles whatever result comes back.
            if (runningPayment != null)
            {
                Log.Info("PaymentViewModel", "Cancel requested.");
                runningPayment.CancelSource.Cancel();
                return;
            }
            // In any other mode without a running payment, the press is ignored.
            if (CurrentUIMode != UIModes.SelectionPage)
                return;

            StopTimer();
            // Disabled before the awaited refund, so a second press can't start a second refund.
            CanCancel = false;
            // Only coin and bill money is given back here; amounts paid by other methods are not
            // refunded by this path.
            decimal cash = PayedCoin + PayedBill;
            if (cash > 0)
            {
                await new CashSystem(this).MakeRefund(cash, null);
            }
            Log.Info("PaymentViewModel", "Payment canceled.");
            // Setting DialogResult on a modal form closes it.
            UIForm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs the chosen method for the rest to pay. A full payment is saved with its order and
        /// closes the form with OK; any other result comes back to the selection page.
        /// </summary>
        public async Task UI_SelectPaymentMethod(PaymentTypes type)
        {
            Log.Info("PaymentViewModel", "Payment method", type.ToString(), "Balance:" + Balance.ToString());
            StopTimer();
            PaymentType = type;
            // Stays NotStarted if GetPayment throws, so an exception leads back to the selection
            // page.
            GetPaymentResult result = GetPaymentResult.NotStarted;
            if (type == PaymentTypes.TestMod)
            {
                // A free sale in test mode.
                result = GetPaymentResult.FullPayment;
            }
            else
            {
                switch (type)
                {
                    case PaymentTypes.Cash: runningPayment = new CashSystem(this); break;
                    case PaymentTypes.Cashless: runningPayment = new NayaxSystem(this); break;
                    case PaymentTypes.Metropol: runningPayment = new MetropolSystem(this); break;
                    case PaymentTypes.FakeOdeme: runningPayment = new FakeSystem(this); break;
                }
                // A new token per attempt, so a cancel from an earlier attempt can't stop this
                // one.
                runningPayment.CancelSource = new CancellationTokenSource();
                try
                {
                    // Only the balance still due is asked for, so an earlier partial payment is
                    // kept and added to.
                    result = await runningPayment.GetPayment(Balance);
                }
                catch (Exception ex)
                {
                    Log.Error("PaymentViewModel", "GetPayment", ex.Message);
                }
                // Cleared before the result is handled, so a later cancel goes to the
                // selection-page branch.
                runningPayment = null;
                StopTimer();
            }
            Log.Info("PaymentViewModel", "Payment result", result.ToString(), "Payed:" + TotalPayed.ToString());

            if (result == GetPaymentResult.FullPayment)
            {
                // The order is written after the payment so that it can carry the payment row's
                // ID. A test-mode sale is saved the same way with no amounts paid.
                int paymentID = PaymentDBWriter.SavePayment(this, "Sale");
                PaymentDBWriter.SaveOrder(paymentID, PaymentDBWriter.ParseMethod(this), TotalAmount);
                UIForm.DialogResult = DialogResult.OK;
                return;
            }

            // Partial, cancelled or failed results land here with their paid amounts kept for the
            // next choice.
            CurrentUIMode = UIModes.SelectionPage;
            StartTimer(SelectionTimeout);
        }

        public void UI_StartPayment(decimal amount, bool refund)
        {
            // Setting TotalAmount also raises Balance, so the form shows the full amount as due.
            TotalAmount = amount;
            CurrentUIMode = UIModes.SelectionPage;
            StartTimer(SelectionTimeout);
        }
    }
}
