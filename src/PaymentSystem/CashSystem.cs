/*
 * Runs a cash payment by pairing a coin changer with an optional bill validator, both of which add
 * their credit to the shared paymentModel from their own event handlers. GetPayment opens the coin
 * side first and gives up if that fails. It then opens the bill side, and goes on with coins only
 * if that returns null. It polls once a second until the paid total reaches the amount or
 * CancelSource fires, then pays any overpayment back through MakeRefund and closes both devices.
 * MakeRefund can also be called with a null coin system, in which case it opens and closes the
 * changer itself.
 */
using System;
using System.Threading.Tasks;
using TostOtomatv1.Loging;

namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// Handles Cash payment
    /// </summary>
    public class CashSystem : PaymentSystem
    {
        /// <summary>
        /// Compared with Properties.Settings.Default.KagitPara in ActivateBillSystem. Only
        /// BILL_VALIDATOR_NV9USB leads to a device; any other setting value makes
        /// ActivateBillSystem throw.
        /// </summary>
        public const int BILL_VALIDATOR_MEI = 0;
        public const int BILL_VALIDATOR_NV9USB = 1;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="model"></param>
        public CashSystem(PaymentViewModel model) : base(model)
        {
        }

        /// <summary>
        /// Override method for cash based payment.
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public override async Task<GetPaymentResult> GetPayment(decimal amount)
        {
            // The progress mode covers the time the devices take to open. CashErrMsg is cleared so
            // a coins-only notice from an earlier session does not carry over.
            paymentModel.CurrentUIMode = UIModes.Progress;
            paymentModel.CashErrMsg = "";

            // Passing false opens the changer with coin acceptance switched on, so coins can be
            // credited as soon as the cash page appears.
            var coinSystem = await ActivateCoinSystem( false );
            if (coinSystem == null)
            {
                //can't activate coin system. maybe absent or failed
                paymentModel.Message = "Madeni para cihazında sorun oluştu. Lütfen başka bir ödeme sistemi seçin ya da daha sonra tekrar deneyin.";
                paymentModel.CurrentUIMode = UIModes.Message;
                await MailSystem.MailRecorder.WriteAsync("COIN CHANGER ERROR", "CashSystem", "Coin changer couldn't open.");
                await Task.Delay(4000);
                // Nothing has been credited at this point, so NotStarted is returned after a
                // 4-second pause that leaves the message on screen.
                return GetPaymentResult.NotStarted;
            }
            
            BillSystemBase billSystem;
            try
            {
                // ActivateBillSystem throws for an unsupported validator setting. The catch closes
                // the coin changer, which is already open and accepting, before rethrowing so the
                // caller still sees the exception.
                billSystem = ActivateBillSystem();
            }
            catch (Exception)
            {
                DeActivateSystems(coinSystem, null);
                throw;
            }
            // A null here means the NV9USB failed to open. Payment continues with coins only, and
            // all three bill types are set to false so none is offered.
            if( billSystem == null)
            {
                paymentModel.Message = "Üzgünüz. Şu anda sadece madeni para kabul edebiliyoruz.";
                paymentModel.CashErrMsg = "SADECE MADENI PARA";
                paymentModel.CurrentUIMode = UIModes.Message;
                await MailSystem.MailRecorder.WriteAsync("BILL SYSTEM ERROR", "CashSystem", "Bill System couldn't open.");
                await Task.Delay(2000);

                paymentModel.BILLTYPE_5 = false;
                paymentModel.BILLTYPE_10 = false;
                paymentModel.BILLTYPE_20 = false;
            }

            // Checked after the activation delays, so a cancel that arrives while the devices are
            // opening closes both of them and returns NotStarted without showing the cash page.
            // The CoinSystem shares this CancelSource, so the escrow lever can trigger it too.
            if (CancelSource.IsCancellationRequested)
            {
                Log.Info("CashSystem", "Cancel requested.");
                DeActivateSystems(coinSystem, billSystem);
                return GetPaymentResult.NotStarted;
            }

            paymentModel.CurrentUIMode = UIModes.CasePage;

            if( billSystem != null)
            {
                // Bill types only matter when a validator is open. A bill worth more than the
                // amount due needs change from the coin tubes.
                CheckBillValues(coinSystem);
            }

            paymentModel.StartTimer(Timeout);

            while (!CancelSource.IsCancellationRequested)
            {
                // Once enough is paid, the timer stops and the method waits one second. The bill
                // validator is then closed and coin acceptance turned off, so no further money
                // arrives while the refund is worked out.
                if (paymentModel.TotalPayed >= paymentModel.TotalAmount)
                {
                    paymentModel.StopTimer();
                    await Task.Delay(1000);
                    billSystem?.Close();
                    coinSystem.Enable(false);
                    break;
                }

                try
                {
                    // The delay takes the token, so a cancel wakes the loop at once. The resulting
                    // cancellation exception is swallowed, and the while condition then ends the
                    // loop.
                    await Task.Delay(1000, CancelSource.Token);
                }
                catch (Exception) { }
            }
            
            paymentModel.StopTimer();
            
            // Overpayment is total inserted minus change already dispensed minus the amount due.
            // For example, 2.50 in coins plus a 10 bill against 7.50 due, with nothing dispensed
            // yet, gives 12.50 − 0 − 7.50 = 5.00.
            decimal refundAmount = paymentModel.PayedCoin + paymentModel.PayedBill - paymentModel.DispensedRefund - paymentModel.TotalAmount;
            GetPaymentResult ret = GetPaymentResult.Canceled;
            // FullPayment when the total was reached, PartialPayment when some money was taken
            // before a cancel, otherwise Canceled. A refund is only made in the full-payment case.
            if (paymentModel.TotalPayed >= paymentModel.TotalAmount)
            {
                ret = GetPaymentResult.FullPayment;
                if (refundAmount > 0)
                {
                    // The open coinSystem is passed in, so MakeRefund neither reopens nor closes
                    // it; DeActivateSystems below does the closing.
                    await MakeRefund(refundAmount, coinSystem);
                }
            }
            else
            if (paymentModel.TotalPayed > 0)
            {
                ret = GetPaymentResult.PartialPayment;
            }

            DeActivateSystems(coinSystem, billSystem);
            return ret;
        }

        /// <summary>
        /// Builds a fresh CoinSystem that shares this CancelSource, initialises and opens the
        /// changer, logs the tube total, then sets coin acceptance according to forRefund. Any
        /// failure or exception is logged and turned into a null return.
        /// </summary>
        private async Task<CoinSystem> ActivateCoinSystem(bool forRefund)
        {
            CoinSystem ret;
            try
            {
                Log.Info("CashSystem", "Activating CoinSystem");
                ret = new CoinSystem(paymentModel) { CancelSource = CancelSource };

                if (!ret.InitCoinAcceptor())
                {
                    Log.Error("CashSystem", "CoinSystem couldn't initialized.");
                    return null;
                }

                if (!(await ret.OpenCoinChanger()))
                {
                    try
                    {
                        // The changer did not open, so the acceptor is released. Errors from that
                        // release are ignored so the method still returns null.
                        ret.DeInitCoinAcceptor();
                    }
                    catch (Exception) { }
                    Log.Error("CashSystem", "CoinSystem couldn't open.");
                    return null;
                }

                decimal t = ret.QryTubeStatus();
                Log.Info("CashSystem", "Tube Total : " + t.ToString());
                // For a refund, acceptance stays off so that coins inserted while change is paid
                // out are not credited.
                if (forRefund)
                {
                    ret.Enable(false);
                }
                else
                {
                    ret.Enable(true);
                }

            }
            catch (Exception ex)
            {
                Log.Error("CashSystem", "ActivateCoinSystem", ex.Message);
                return null;
            }
            return ret;
        }

        private BillSystemBase ActivateBillSystem()
        {
            BillSystemBase ret = null;

            Log.Info("CashSystem", "Activating BillSystem");

            if (Properties.Settings.Default.KagitPara == BILL_VALIDATOR_NV9USB)
            {
                ret = new BillSystem_NV9USB(paymentModel);
                ret.CancelSource = CancelSource;
                // A failed Open returns null, which GetPayment treats as the coins-only path. An
                // unsupported setting throws instead.
                if (!ret.Open())
                {
                    Log.Error("CashSystem", "BillSystem couldn't open.");
                    return null;
                }
            }
            else
            {
                throw new NotImplementedException("BILL_VALIDATOR_MEI not implemented.");
            }
            return ret;

        }

        /// <summary>
        /// Deallocate coinsystem and billsystem
        /// </summary>
        /// <param name="coinSystem"></param>
        /// <param name="billSystem"></param>
        private void DeActivateSystems(CoinSystem coinSystem, BillSystemBase billSystem)
        {
            // Exceptions here are logged and not rethrown, so the method can be called from
            // cleanup and catch paths without raising a new error.
            try
            {
                coinSystem?.DeInitCoinAcceptor();
                billSystem?.Close();
            }
            catch (Exception ex)
            {
                Log.Error("CashSystem", "DeActivateSystems", ex.Message);
            }

        }

        /// <summary>
        /// According to shortfall states, deny or accept bill types
        /// </summary>
        /// <param name="coinSystem"></param>
        private void CheckBillValues(CoinSystem coinSystem)
        {
            // The checks run in a cascade: 10 is checked only when 5 can be changed, and 20 only
            // when 10 can. For example, if the tubes can change a 5 but not a 10, the result is
            // BILLTYPE_5 true and both others false, and 20 is never queried.
            paymentModel.BILLTYPE_5 = coinSystem.EstimateShortfall(5);
            if (paymentModel.BILLTYPE_5)
            {
                paymentModel.BILLTYPE_10 = coinSystem.EstimateShortfall(10);
                if(paymentModel.BILLTYPE_10)
                {
                    paymentModel.BILLTYPE_20 = coinSystem.EstimateShortfall(20);
                }
                else
                {
                    paymentModel.BILLTYPE_20 = false;
                }
            }
            else
            {
                paymentModel.BILLTYPE_10 = false;
                paymentModel.BILLTYPE_20 = false;
            }

            Log.Info("CheckBillValues", paymentModel.BILLTYPE_5.ToString(), paymentModel.BILLTYPE_10.ToString(), paymentModel.BILLTYPE_20.ToString());
        }


        /// <summary>
        /// Make refund
        /// </summary>
        /// <param name="refundAmount"></param>
        /// <param name="coinSystem"></param>
        /// <returns></returns>
        public async Task<GetPaymentResult> MakeRefund(decimal refundAmount, CoinSystem coinSystem)
        {
            // Records whether this method opened the changer itself, so it closes only a changer
            // it opened.
            bool deactivate = false;
            
            Log.Info("CashSystem", "Making Refund", "Amount:" + refundAmount.ToString());

            if (coinSystem == null)
            {
                deactivate = true;
                // Coin system not activated. It is opened with coin acceptance off, so no coin is
                // taken while change is paid.
                coinSystem = await ActivateCoinSystem(true);
                if (coinSystem == null)
                {
                    Log.Info("CashSystem", "Making Refund", "Coin system couldn't activated.");

                    paymentModel.Message = "Madeni para cihazında sorun oluştu. Şu anda geri ödeme yapamıyorum.";
                    paymentModel.CurrentUIMode = UIModes.Message;

                    await Task.Delay(4000);
                    return GetPaymentResult.NotStarted;
                }
            }
            paymentModel.RefundAmount = refundAmount;
            paymentModel.CurrentUIMode = UIModes.RefundPage;
            // Refund waits until DispensedRefund reaches the amount, or until 5 seconds pass with
            // no dispense event. Its bool result is not used; the outcome is judged from
            // DispensedRefund below.
            await coinSystem.Refund(refundAmount);

            // Check is there coin still left in tubes
            await Task.Delay(2000);
            decimal t = coinSystem.QryTubeStatus();
            Log.Info("CashSystem", "Tube Total : " + t.ToString());

            // DispensedRefund is accumulated by CoinSystem's dispense handler. A mismatch is
            // logged and mailed, but the method still returns FullPayment.
            if (paymentModel.DispensedRefund != refundAmount)
            {
                Log.Error("Payment", "Refund not complete.", "Total Refund : " + paymentModel.DispensedRefund.ToString(), "Requested amount : "+ refundAmount.ToString());
                await MailSystem.MailRecorder.WriteAsync("REFUND NOT COMPLETE", "CashSystem",
                    "Total Refund : " + paymentModel.DispensedRefund.ToString() + "\n\rRequested amount : " + refundAmount.ToString());
            }
            else
            {
                Log.Info("Payment", "Refund done.", "Total Refund : " + paymentModel.DispensedRefund.ToString(), "Requested amount : " + refundAmount.ToString());

            }
            if (deactivate) // activated on here.
            {
                DeActivateSystems(coinSystem, null);
            }
            // FullPayment here means a refund was attempted. NotStarted is returned only when the
            // changer could not be opened.
            return GetPaymentResult.FullPayment;
        }

    }
}
