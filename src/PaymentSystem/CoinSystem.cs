/*
 * Wraps a CF7XXX coin changer from the MEI library: it creates the device, subscribes to its
 * events, opens and closes it on the UI thread, switches acceptance on and off, and dispenses
 * change. Device events arrive asynchronously and report back through shared state. _opened is set
 * when the state becomes Enabled, waitClose is signalled on Disconnected, _dispensed is flagged on
 * each dispense, and paymentModel's PayedCoin and DispensedRefund totals are updated. The expected
 * order is InitCoinAcceptor, then OpenCoinChanger, then Enable; DeInitCoinAcceptor disables and
 * closes the device. The escrow lever cancels the CancelSource given by the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MEI;
using MEI.Coins;
using MEI.CF7000Coin;
using TostOtomatv1.Loging;
using TostOtomatv1.MailSystem;

namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// Handles Coin payments and refund.
    /// using MEI CF7000
    /// </summary>
    public class CoinSystem : PaymentSystem
    {
        /// <summary>
        /// Stays null until InitCoinAcceptor runs. OpenCoinChanger, CloseCoinChanger,
        /// EstimateShortfall and QryTubeStatus assume it has already been created.
        /// </summary>
        private CF7XXX coinChanger = null;
        private bool _opened = false; // check response for opened
        private bool _closed = false; // check response for closed
        /// <summary>
        /// Kept as an int so Interlocked.Exchange can be used on it. DispenseHandler sets it to 1
        /// on each dispense event, and Refund resets it to 0 after each event it waits for.
        /// </summary>
        private int _dispensed;
        /// <summary>
        /// Signalled by StateChangedHandler on Disconnected. CloseCoinChanger blocks on it for up
        /// to 5 seconds.
        /// </summary>
        ManualResetEvent waitClose = new ManualResetEvent(false);

        /// <summary>
        /// Constructor
        /// </summary>
        public CoinSystem(PaymentViewModel model) : base(model)
        {
        }

        /// <summary>
        /// Throws if called. CashSystem drives this class through the public device methods below.
        /// </summary>
        public override Task<GetPaymentResult> GetPayment(decimal amount)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Enable or disable coin payment.
        /// </summary>
        /// <param name="bln"></param>
        /// <returns></returns>
        public bool Enable(bool bln)
        {
            try
            {
                Log.Info("CoinChanger", "Enable", bln.ToString());
                // With no changer, a request to disable returns true and a request to enable
                // returns false.
                if (coinChanger == null)
                {
                    return !bln;
                }

                if (bln)
                {
                    coinChanger.Enable();
                }
                else
                {
                    coinChanger.Disable();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "CoinChangerEnable", ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Initial
        /// </summary>
        /// <returns></returns>
        public bool InitCoinAcceptor()
        {
            try
            {
                if (coinChanger == null)
                {
                    // The changer is created only once, so repeated calls do not subscribe the
                    // handlers twice.
                    coinChanger = new CF7XXX();
                    CoinChanger_DoSubscribe();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "InitCoinAcceptor", ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Open changer
        /// </summary>
        /// <returns></returns>
        public async Task<bool> OpenCoinChanger()
        {
            try
            {
                if (!coinChanger.IsOpen)
                {
                    Log.Info("CoinChanger", "Opening...");
                    // Reset before Open so a true value left from an earlier open does not end the
                    // wait below at once.
                    _opened = false;
                    paymentModel.UIForm.UIThread(() => 
                    {
                        coinChanger.Open();
                    });
                    // Allows up to 10 polls of 500 ms, about 5 seconds, for the Enabled state
                    // event. The result is then taken from IsOpen, not from _opened.
                    int timeout = 10;
                    while (!_opened && timeout-- > 0)
                    {
                        await Task.Delay(500);
                    }
                }

                return coinChanger.IsOpen;
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "OpenCoinChanger", ex.Message);
            }
            return false;
        }


        /// <summary>
        /// Close coin changer
        /// </summary>
        /// <returns></returns>
        public bool CloseCoinChanger()
        {
            try
            {
                Log.Info("CoinChanger", "Closing...");
                if (coinChanger.IsOpen)
                {
                    // Reset before Close so an earlier Disconnected signal cannot satisfy the
                    // wait. WaitOne blocks the calling thread synchronously for up to 5000 ms.
                    waitClose.Reset();
                    paymentModel.UIForm.UIThread(() => 
                    {
                        coinChanger.Close();
                    });
                    waitClose.WaitOne(5000);
                }

                return !coinChanger.IsOpen;
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "OpenCoinChanger", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Subscribe coinchanger events
        /// </summary>
        private void CoinChanger_DoSubscribe()
        {
            coinChanger.OnStateChanged += new AbstractCoinChanger.StateChangedHandler(StateChangedHandler);
            coinChanger.OnCoinAccepted += new AbstractCoinChanger.CoinAcceptedHandler(CreditHandler);
            coinChanger.OnCoinDispensed += new AbstractCoinChanger.CoinDispensedHandler(DispenseHandler);
            coinChanger.OnEscrowLever += new AbstractCoinChanger.EscrowLeverHandler(EscrowHandler);
            coinChanger.OnCoinManual += new AbstractCoinChanger.CoinManualHandler(CoinManualHandler);
            coinChanger.OnFreeVendAccepted += new AbstractCoinChanger.FreeVendAcceptedHandler(FreeVendHandler);
        }

        /// <summary>
        /// Close and deallocate
        /// </summary>
        /// <returns></returns>
        public bool DeInitCoinAcceptor()
        {
            try
            {
                if (coinChanger == null)
                {
                    return true;
                }
                // Acceptance is switched off before closing so no coin is credited during
                // shutdown. coinChanger is not set back to null, so a later InitCoinAcceptor keeps
                // the same object.
                if (coinChanger.IsOpen)
                {
                    Enable(false);
                    CloseCoinChanger();
                }
                Log.Info("CoinChanger", "DeInitCoinAcceptor");
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "DeInitCoinAcceptor", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Make payment change and wait until all done
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public async Task<bool> Refund(decimal amount)
        {
            try
            {
                if (coinChanger == null)
                {
                    return false;
                }
                coinChanger.DispenseChange(amount);

 
                // The outer loop runs until DispensedRefund reaches the amount. Each inner wait
                // allows 50 × 100 ms = 5 s for the next dispense event. For example, a 1.50 refund
                // paid as 1.00 and then 0.50 produces two events, and each one restarts the 5 s
                // wait. If the device stops after 1.00, the method returns false 5 s later.
                while (paymentModel.DispensedRefund < amount)
                {
                    int timeout = 50;
                    while (_dispensed == 0 && timeout-- > 0)
                    {
                        await Task.Delay(100);
                    }
                    if (_dispensed == 0) // no action within timeout. 
                    {
                        return false;
                    }
                    // Clearing the flag makes the next round wait for a new dispense event instead
                    // of reusing the previous one.
                    Interlocked.Exchange(ref _dispensed, 0);
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "Refund", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Check amount. Return true if coin system can give change etc.
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public bool EstimateShortfall(decimal amount)
        {
            try
            {
                // The library returns the shortfall as a decimal; zero means full change for the
                // amount can be paid. An exception gives false, which CheckBillValues in
                // CashSystem turns into a bill type not being accepted.
                return  coinChanger.EstimateShortfall(amount) == Decimal.Zero;
            }
            catch (Exception ex)
            {
                Log.Error("CoinSystem", "EstimateShortfall", ex.Message);
                return false;
            }
        }

        public decimal QryTubeStatus()
        {
            // Has no try block, so exceptions propagate to the caller. ActivateCoinSystem calls it
            // inside its own try.
            return coinChanger.QryTubeTotals();
        }

        #region Machine Events

        private void FreeVendHandler(object sender, EventArgs arg)
        {
            Log.Info("CoinChanger", "FreeVendHandler");
        }


        /// <summary>
        /// If escrow button pressed, signal cancel event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        private void EscrowHandler(object sender, EventArgs arg)
        {
            try
            {
                Log.Info("CoinChanger", "Escrow Button Pressed");
                // Cancels the CancelSource that CashSystem assigned, which ends its payment loop.
                CancelSource.Cancel();
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "EscrowHandler", ex.Message);
            }
        }

        private void StateChangedHandler(object sender, ChangerStateEventArg arg)
        {
            try
            {
                ChangerStatus status = arg.GetChangerState();

                // When the changer reports Enabled, auto escrow, free vend and manual dispensing
                // are switched off, and then _opened is set so the wait in OpenCoinChanger ends.
                if (status == ChangerStatus.Enabled )
                {
                    coinChanger.EnableAutoEscrow = false;
                    coinChanger.DisableFreeVend();
                    coinChanger.DisableManual();
                    _opened = true;
                }

                if(status == ChangerStatus.Disconnected)
                {
                    waitClose.Set();
                }

            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "StateChangedHandler", ex.Message);
            }
        }

        private void CreditHandler(object sender, CurrencyEventArg arg)
        {
            try
            {   
                // Only coins routed to the cashbox or the tubes are credited. Any accepted-coin
                // event still resets the payment timer.
                if (arg.CoinRoute == CoinRoute.Cashbox || arg.CoinRoute == CoinRoute.Tubes)
                {
                    paymentModel.PayedCoin += arg.Value;
                }
                paymentModel.ResetTimer();

                Log.Info("CoinChanger", "CreditHandler", paymentModel.PayedCoin.ToString());
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "CreditHandler", ex.Message);
            }
        }

        private void DispenseHandler(object sender, CurrencyEventArg arg)
        {
            try
            {
                // Adds up change paid out. Refund's outer loop and MakeRefund in CashSystem both
                // compare against this total.
                paymentModel.DispensedRefund += arg.Value;
                Interlocked.Exchange(ref _dispensed, 1);

                Log.Info("CoinChanger", "DispenseHandler", arg.CoinRoute.ToString(), arg.Value.ToString());
            }
            catch (Exception ex)
            {
                Log.Error("CoinChanger", "DispenseHandler", ex.Message);
            }
        }

        private void CoinManualHandler(object sender, EventArgs arg)
        {
            Log.Info("CoinChanger", "CoinManualHandler");
        }
        #endregion 
    }
}
