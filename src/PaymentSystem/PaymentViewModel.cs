using System;
using System.ComponentModel;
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
        public enum PaymentTypes
        {
            Cash,
            Cashless,
            Metropol,
            FakeOdeme,
            TestMod
        }

        public static SynchronizationContext UIContext;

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
            set { _totalAmount = value; OnPropertyChanged(); }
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

        public decimal Balance
        {
            get { return TotalAmount - TotalPayed; }
        }

        /// <summary>
        /// Raised on the UI thread, as PaymentForm updates its controls from the handler.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler == null) return;
            if (UIContext == null || SynchronizationContext.Current == UIContext)
                handler(this, new PropertyChangedEventArgs(name));
            else
                UIContext.Post(_ => handler(this, new PropertyChangedEventArgs(name)), null);
        }

        public void StartTimer(int seconds)
        {
        }

        public void StopTimer()
        {
        }

        public void ResetTimer()
        {
        }

        public void UI_CancelButtonPressed()
        {
        }

        public void UI_SelectPaymentMethod(PaymentTypes type)
        {
        }

        public void UI_StartPayment(decimal amount, bool refund)
        {
            TotalAmount = amount;
            CurrentUIMode = UIModes.SelectionPage;
        }
    }
}
