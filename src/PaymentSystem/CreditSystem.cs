/*
 * Runs a card payment through a manager object whose SessionStart and SessionEnd events set
 * volatile flags that GetPayment polls. The device is activated on a worker thread while cancel is
 * blocked. GetPayment then waits for a session to start until CancelSource fires, and after that
 * waits for the session to end. Finally it deactivates the device and maps the reported Result to
 * FullPayment or Canceled, copying the card details into paymentModel on success.
 */
using System;
using System.Threading.Tasks;
using TostOtomatv1.Loging;

namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// Credit SYstem payment mothod
    /// </summary>
    public class CreditSystem:PaymentSystem
    {
        /// <summary>
        /// Marked volatile because they are written by event handlers and read by the polling
        /// loops. Nothing in this class resets them, so each instance serves one GetPayment call.
        /// </summary>
        private volatile bool _SessionStarted;
        private volatile bool _SessionEnd;
        private bool Result;
        /// <summary>
        /// Counts polling passes in the end-of-session loop, each about 500 ms long, rather than
        /// milliseconds.
        /// </summary>
        public int SessionTimeout = 10000; 
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model"></param>
        public CreditSystem(PaymentViewModel model) : base(model)
        {
        }


        /// <summary>
        /// Implementation of base class function
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public override async Task<GetPaymentResult> GetPayment(decimal amount)
        {
            paymentModel.CurrentUIMode = UIModes.CreditPage;

            paymentModel.CreditBusy = true;
            paymentModel.CreditMessage = "Lütfen bekleyin ve kartınızı TAKMAYIN. Cihaz hazırlanıyor.";

            var nayaxManager = new NayaxManager();
            nayaxManager.SessionStart += NayaxManager_SessionStart;
            nayaxManager.SessionEnd += NayaxManager_SessionEnd;

            bool activated = false;

            // Cancel is blocked while ActivateNayax runs. Task.Run moves that blocking call off
            // the calling thread.
            paymentModel.CanCancel = false;
            await Task.Run(() => activated = nayaxManager.ActivateNayax(amount));
            paymentModel.CanCancel = true;

            if ( ! activated )
            {
                paymentModel.CreditBusy = false;
                paymentModel.CreditMessage = "Bağlantı sağlanamadı. Lütfen başka bir ödeme yöntemi seçin veya daha sonra tekrar deneyin.";
                await MailSystem.MailRecorder.WriteAsync("NAYAX ERROR", "CreditSystem", "Bağlantı sağlanamadı.");
                try
                {
                    // The token lets a cancel cut the 4-second error message short; the
                    // cancellation exception is swallowed.
                    await Task.Delay(4000, CancelSource.Token);
                }
                catch (Exception) { }
                nayaxManager.DeActivateNayax();
                return (GetPaymentResult.NotStarted);
            }
            Log.Info("CreditSystem", "Device Activated.");
            paymentModel.CreditBusy = false;
            paymentModel.CreditMessage = "Şimdi kartınızı takabilirsiniz. \n\n Çekilecek Tutar : " + amount.ToString("0.##") + " ₺";
            paymentModel.StartTimer(30);
            // This wait ends only when _SessionStarted is set or CancelSource is cancelled.
            while (!CancelSource.IsCancellationRequested)
            {
                Log.Info("CreditSystem", "Waiting session start");
                if (_SessionStarted )
                {
                    break;
                }

                await Task.Delay(500);
            }

            paymentModel.StopTimer();

            if (_SessionStarted)
            {
            
                Log.Info("CreditSystem", "Card inserted.");
                // Once a card is in, cancel stays blocked until the device has been deactivated
                // below.
                paymentModel.CanCancel = false;
                paymentModel.CreditBusy = true;
                paymentModel.CreditMessage = "Lütfen bekleyin. İşleminizi yapıyorum.";

                int timeout = SessionTimeout;
                while (timeout-- > 0)
                {
                    if (_SessionEnd)
                    {
                        Log.Info("CreditSystem", "Session End signaled.");
                        break;
                    }
                    await Task.Delay(500);
                }
                Log.Info("Credit System", "Deactivating.. Nayax");
                await Task.Delay(1000);
                nayaxManager.DeActivateNayax();
                await Task.Delay(1000);
                paymentModel.CanCancel = true;
                paymentModel.CreditBusy = false;

                // A false _SessionEnd here means the polling loop ran out before the end event
                // arrived.
                if (_SessionEnd)
                {
                    if (Result)
                    {
                        paymentModel.CardBin = nayaxManager.CardBin;
                        paymentModel.CardType = nayaxManager.CardType;
                        paymentModel.LastDigits = nayaxManager.Last4Digits;
                        paymentModel.SwipeType = nayaxManager.SwipeType;
                        paymentModel.TransactionID = nayaxManager.TransactionID.ToString();
                        paymentModel.CreditMessage = "Ödeme tamamlandı. Teşekkür ederiz.";
                        await Task.Delay(3000);

                        return GetPaymentResult.FullPayment;
                    }
                    else
                    {
                        paymentModel.CreditMessage = "Onay alınamadı. Özür dileriz.";
                        await Task.Delay(2000);
                        return GetPaymentResult.Canceled;
                    }
                }
                else
                {
                    Log.Info("CreditSystem", "Session End Timeout");
                    paymentModel.CreditMessage = "Bağlantı zaman aşımı ile sonlandırıldı. Özür dileriz.";
                    await Task.Delay(2000);
                    return GetPaymentResult.Canceled;
                }
            }
            else
            {
                Log.Info("CreditSystem", "Session Start Timeout");
                // No card was inserted, so the device is deactivated. CanCancel is still true from
                // the activation step.
                nayaxManager.DeActivateNayax();
                return GetPaymentResult.Canceled;
            }
        }

        private void NayaxManager_SessionStart(object sender, NayaxManager.Nayax_EventArgs e)
        {
            _SessionStarted = true;
        }

        private void NayaxManager_SessionEnd(object sender, NayaxManager.Nayax_EventArgs e)
        {
            // Result is assigned before the volatile write to _SessionEnd, so a poller that sees
            // _SessionEnd as true also sees the Result value.
            Result = e.Result;
            _SessionEnd = true;
        }
    }
}
