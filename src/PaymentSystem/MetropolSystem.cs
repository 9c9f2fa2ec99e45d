/*
 * Runs one QR sale through a MetropolClient. It requests a sale for the amount and shows the
 * returned QR token on the payment view model. It then polls the sale inquiry until the inquiry
 * reports success or the tries run out. A success adds the charged amount to PayedMetropol and is
 * classed as full or partial against the requested amount. A refused or unreachable sale returns
 * NotStarted, and cancellation or no success returns Canceled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using TostOtomatv1.metropol;

namespace TostOtomatv1.PaymentSystem
{
    public class MetropolSystem : PaymentSystem
    {
        MetropolClient metropolClient;
        public MetropolSystem(PaymentViewModel model) : base(model)
        {
            
        }

        public override async Task<GetPaymentResult> GetPayment(decimal amount)
        {
            bool retVal = false;
            // What this sale charged; a part paid earlier stays in PayedMetropol.
            decimal payed = 0;
            var token = CancelSource.Token;
            paymentModel.CurrentUIMode = UIModes.MetropolPage;
            paymentModel.QrMessage = "Bağlantı kuruluyor. Lütfen bekleyin...";
            metropolClient = new MetropolClient();
            metropolClient.SetTimeout(5);
            bool response = await metropolClient.QrSalePos(amount, token);
            
            // Checked right after the request, so a cancel during connection returns Canceled
            // before any QR token is set.
            if (CancelSource.IsCancellationRequested)
                return GetPaymentResult.Canceled;
            // A sale the service refused comes back with Success false.
            if (!response || !metropolClient.qrSalePosResponse.Success)
            {
                paymentModel.Message = "Metropol ödeme sistemi şu anda kullanılamıyor. Lütfen daha sonra tekrar deneyin ya da başka bir ödeme sistemi seçin.";
                paymentModel.CurrentUIMode = UIModes.Message;
                paymentModel.UIForm.Refresh();
                await Task.Delay(4000);
                return GetPaymentResult.NotStarted;
            }

            //QR Göster
            paymentModel.QrToken = metropolClient.qrSalePosResponse.QrToken;
            paymentModel.QrMessage = "Lütfen QR kodu Metropol uygulamasına okutun.";


            //Timer başlat
            paymentModel.StartTimer(Timeout);
            // Each failed inquiry decrements this, so the loop makes at most 20 inquiries before
            // falling through to the final checks.
            int tryCount = 20;

            // Leaving on cancellation still runs the final two inquiries below.
            while (!CancelSource.IsCancellationRequested)
            {
                if (await metropolClient.QrSalePosInquiry(token) && metropolClient.qrSaleInquiryResponse.Success)
                {
                    payed = (decimal)metropolClient.qrSaleInquiryResponse.TransactionAmount;
                    paymentModel.PayedMetropol += payed;
                    paymentModel.CurrentUIMode = UIModes.PaymentDone;
                    await Task.Delay(2000);
                    retVal = true;
                    break;
                }

                if (--tryCount <= 0)
                    break;
            }

            if (!retVal)
            {
                // The pre-decrement with >= 0 gives exactly two more inquiries (1, then 0). They
                // use CancellationToken.None, so a cancelled sale is still checked for a payment
                // that went through.
                int last_try_count = 2;
                // Clears the QR token on the view model while the closing checks run.
                paymentModel.QrToken = "";
                paymentModel.QrMessage = "Bitiriliyor. Lütfen bekleyin.";

                while (--last_try_count >= 0)
                {
                    if (await metropolClient.QrSalePosInquiry(CancellationToken.None) && metropolClient.qrSaleInquiryResponse.Success)
                    {
                        payed = (decimal)metropolClient.qrSaleInquiryResponse.TransactionAmount;
                        paymentModel.PayedMetropol += payed;
                        paymentModel.CurrentUIMode = UIModes.PaymentDone;
                        await Task.Delay(2000);
                        retVal = true;
                        break;
                    }
                }

                
            }
            
            if (retVal)
            {
                // Example: amount 10.00 with TransactionAmount 7.50 logs and returns
                // PartialPayment, while 10.00 or more returns FullPayment.
                if (payed < amount)
                {
                    Loging.Log.Error("Metropol", "Karttan çekilen tutar istenen tutardan az.", "Istenen:" + amount, "Çekilen:" + payed);
                    return GetPaymentResult.PartialPayment;
                }
                else
                    return GetPaymentResult.FullPayment;
            }
            else
                return GetPaymentResult.Canceled;

        }
    }
}
