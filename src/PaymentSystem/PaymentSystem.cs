using System.Threading;
using System.Threading.Tasks;

namespace TostOtomatv1.PaymentSystem
{
    public enum GetPaymentResult
    {
        NotStarted,
        Canceled,
        FullPayment,
        PartialPayment
    }

    public enum UIModes
    {
        SelectionPage,
        CasePage,
        CreditPage,
        MetropolPage,
        WithCodePage,
        RefundPage,
        PaymentDone,
        Message,
        Progress
    }

    /// <summary>
    /// Base of every payment method: it works on the form's view model and stops when CancelSource
    /// is cancelled.
    /// </summary>
    public class PaymentSystem
    {
        protected PaymentViewModel paymentModel;

        public CancellationTokenSource CancelSource { get; set; }

        /// <summary>
        /// Seconds the customer has to pay (passed to StartTimer).
        /// </summary>
        public int Timeout = 60;

        public PaymentSystem(PaymentViewModel model)
        {
            paymentModel = model;
            CancelSource = new CancellationTokenSource();
        }

        public virtual Task<GetPaymentResult> GetPayment(decimal amount)
        {
            return Task.FromResult(GetPaymentResult.NotStarted);
        }
    }
}
