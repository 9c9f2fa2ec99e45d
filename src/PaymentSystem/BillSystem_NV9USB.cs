/*
 * Drives a note validator over a serial port and turns its poll events into credit on the payment
 * model. Open configures the port, negotiates keys and the protocol version, enables the unit,
 * then starts Worker_DoWork in the background. The loop polls about every 250 ms. It rejects notes
 * over 20 or whose denomination flag on the model is off, and adds credited notes to PayedBill. A
 * failed poll triggers reconnect attempts, and ten failures in a row end the loop. Close cancels
 * the shared token, and the loop then stops and closes the port.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using TostOtomatv1.Loging;
using TostOtomatv1.NV9USB;

namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// Para sistemleri
    /// </summary>
    public class BillSystem_NV9USB : BillSystemBase
    {
        /// <summary>
        /// Poll response codes: on the first a note can still be rejected, on the second its value
        /// is credited.
        /// </summary>
        const byte POLL_READ_NOTE = 0xEF;
        const byte POLL_CREDIT_NOTE = 0xEE;

        CValidator Validator;
        /// <summary>
        /// A new source is made on each successful Open; the worker watches its token and Close
        /// cancels it.
        /// </summary>
        CancellationTokenSource jobCancel_cts;
        CancellationToken jobCancel_token;

        public BillSystem_NV9USB(PaymentViewModel model) : base(model)
        {
        }

        /// <summary>
        /// Runs as async void from Task.Run, so nothing observes its exceptions; the loop body and
        /// the final disconnect catch and log their own.
        /// </summary>
        private async void Worker_DoWork()
        {
            int reconnectionAttempts = 10;
            // Reused across polls: DoPoll fills it by ref, and it is cleared only after a
            // successful poll has been handled.
            List<clsNV9USBResponse> responses = new List<clsNV9USBResponse>();

            Log.Info("BillSystem_NV9USB", "Poll started.");

            while (!jobCancel_token.IsCancellationRequested)
            {
                try
                {
                    if (Validator.DoPoll(ref responses))
                    {
                        foreach (var r in responses)
                        {
                            // Scales the reported value down by 100, so 2000 gives 20 and 500
                            // gives 5; the checks below compare against these whole values.
                            decimal rValue = (decimal)(r.noteVal / 100);
                            switch (r.command)
                            {
                                case POLL_READ_NOTE:
                                    {
                                        paymentModel.ResetTimer();
                                        // A note that passes every check gets no action here; only
                                        // a POLL_CREDIT_NOTE response adds money. A 50, for
                                        // example, fails this first test before any denomination
                                        // flag is checked.
                                        if (rValue > 20)
                                        {
                                            Validator.Reject();
                                            paymentModel.CashErrMsg = "20 TL üzeri kabul edilmiyor.";
                                        }
                                        else if (rValue == 5 && !paymentModel.BILLTYPE_5)
                                        {
                                            Validator.Reject();
                                            paymentModel.CashErrMsg = "Üzgünüm. Şu anda 5 TL kabul edemiyorum.";
                                        }
                                        else if (rValue == 10 && !paymentModel.BILLTYPE_10)
                                        {
                                            Validator.Reject();
                                            paymentModel.CashErrMsg = "Üzgünüm. Şu anda 10 TL kabul edemiyorum.";
                                        }
                                        else if (rValue == 20 && !paymentModel.BILLTYPE_20)
                                        {
                                            Validator.Reject();
                                            paymentModel.CashErrMsg = "Üzgünüm. Şu anda 20 TL kabul edemiyorum.";
                                        }

                                        break;
                                    }
                                case POLL_CREDIT_NOTE:
                                    {
                                        // Credit accumulates across notes, e.g. a 10 then a 20 add
                                        // 30.
                                        paymentModel.PayedBill += rValue;
                                        paymentModel.ResetTimer();
                                        break;
                                    }
                            }
                        }
                        // Clearing after handling keeps already processed responses out of the
                        // list for the next poll.
                        responses.Clear();
                    }
                    else
                    {
                        Log.Error("BillSystem_NV9USB", "Connection lost. Trying to reconnect. Attempts left : " + reconnectionAttempts.ToString());

                        if (TryConnectToValidator() == false)
                        {
                            reconnectionAttempts--;
                            // Ten attempts give nine failed waits of about 3 s each (2750 ms here
                            // plus 250 ms below), roughly 27 s plus connect time, before the tenth
                            // failure breaks out.
                            if (reconnectionAttempts == 0)
                                break;

                            try
                            {
                                // On cancellation Task.Delay throws; the empty catch lets the loop
                                // reach its cancellation check at once.
                                await Task.Delay(2750, jobCancel_token);
                            }
                            catch (Exception ) { }
                        }
                        else
                        {
                            Log.Info("BillSystem_NV9USB", "Connected again.");
                            reconnectionAttempts = 10;
                        }
                    }

                    try
                    {
                        await Task.Delay(250, jobCancel_token);
                    }
                    catch (Exception ) { }
                }
                catch (Exception ex)
                {
                    // A failing pass is logged and the loop goes on; continue skips the 250 ms
                    // delay for that pass.
                    Log.Error("BillSystem_NV9USB", "Worker_DoWork", ex.Message);
                    continue;
                }                
            }  // while


            Log.Info("BillSystem_NV9USB", "Poll stoped.");

            try
            {
                // Runs whether the loop ended by cancellation or by running out of reconnect
                // attempts, so the port is closed in both cases.
                DisconnectValidator();
            }
            catch (Exception ex)
            {
                Log.Error("BillSystem_NV9USB", "DisconnectValidator", ex.Message);
            }
        }

        public override bool Open()
        {
            try
            {
                Log.Info("BillSystem_NV9USB", "Opening...");

                if (Validator == null)
                    Validator = new CValidator();

                // A failed connect can leave the port open, so it is closed here.
                if (TryConnectToValidator() == false)
                {
                    DisconnectValidator();
                    return false;
                }

                jobCancel_cts = new CancellationTokenSource();
                jobCancel_token = jobCancel_cts.Token;                
                // Returns without waiting; polling continues until Close or until reconnecting
                // gives up.
                Task.Run(() => { Worker_DoWork(); });
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("BillSystem_NV9USB", "Open", ex.Message);
                return false;
            }            
        }

        public override bool Close()
        {
            Log.Info("BillSystem_NV9USB", "Closing...");

            // False means no Open has reached the point of starting the worker.
            if (jobCancel_cts != null)
            {
                // Only signals the worker; the port is closed later by the worker on its way out.
                jobCancel_cts.Cancel();
                return true;
            }
            else
                return false;  
        }

        /// <summary>
        /// Always returns true; a failure to close is only logged.
        /// </summary>
        private bool DisconnectValidator()
        {
            try
            {
                Log.Info("BillSystem_NV9USB", "Disconnecting...");
                Validator.SSPComms.CloseComPort();
            }
            catch (Exception ex)
            {
                Log.Error("BillSystem_NV9USB", "DisconnectValidator", ex.Message);
            }
            return true;
        }

        private void SetPorts()
        {
            Validator.CommandStructure.ComPort = clsStatics.GetSettings().BillAcceptorPort;
            Log.Info("BillSystem_NV9USB", "ComPort", clsStatics.GetSettings().BillAcceptorPort);
            Validator.CommandStructure.SSPAddress = 0;            
            Log.Info("BillSystem_NV9USB", "SSPAddress", Validator.CommandStructure.SSPAddress.ToString());
            Validator.CommandStructure.Timeout = 3000;
        }

        /// <summary>
        /// True only when the port opens, keys are negotiated, the protocol version is above 6 and
        /// the unit type passes. With test set, the port is closed again after the checks and the
        /// unit is not enabled.
        /// </summary>
        private bool TryConnectToValidator(bool test = false)
        {
            SetPorts();
            // Closing first lets a reconnect start from a closed port.
            Validator.SSPComms.CloseComPort();
            // Keys are negotiated unencrypted; encryption is switched on once they exist.
            Validator.CommandStructure.EncryptionStatus = false;
            if (Validator.OpenComPort() && Validator.NegotiateKeys())
            {
                Validator.CommandStructure.EncryptionStatus = true;
                // Probing leaves the unit at the last version it tried, so the chosen one is set
                // again below.
                byte maxPVersion = FindMaxProtocolVersion();
                if (maxPVersion > 6)
                {
                    Validator.SetProtocolVersion(maxPVersion);
                    Validator.SetupRequest();
                    if (!IsUnitTypeSupported(Validator.UnitType))
                    {
                        Log.Error("BillSystem_NV9USB", "Unsupported unit type, this SDK supports the BV series and the NV series (excluding the NV11)");
                        return false;
                    }
                    else
                    {
                        if (test)
                        {
                            Validator.SSPComms.CloseComPort();
                            return true;
                        }
                        else
                        {
                            Validator.SetInhibits();
                            Validator.EnableValidator();
                            return true;
                        }
                    }
                }
                else
                {
                    Log.Error("BillSystem_NV9USB", "This program does not support units under protocol version 6, update firmware.");
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks up from 6 and stops at the first version the unit rejects with 0xF8, returning the
        /// one below. A unit at 7 accepts 6 and 7, rejects 8, and 7 is returned. A rejected 6 gives
        /// 5, and no rejection up to 20 gives 6. TryConnectToValidator refuses both of these
        /// results.
        /// </summary>
        private byte FindMaxProtocolVersion()
        {
            byte pVers = 6; //Device will usually fail to respond on higher than actual PID 
            do
            {
                Validator.SetProtocolVersion(pVers);
                if (Validator.CommandStructure.ResponseData[0] == (byte)0xF8)
                {//Too high
                    pVers--;
                    return  pVers;
                }
                pVers++;
            } while (pVers <= 20);  //no device has a PID higher than 20, going higher than this will cause an error in the actual PID itself  
            return 6;   //default reset version
        }

        /// <summary>
        /// Only unit type 0x00 passes; any other makes TryConnectToValidator fail.
        /// </summary>
        private bool IsUnitTypeSupported(char type)
        {
            if (type == 0x00)
                return true;
            return false;
        }
    }
}
