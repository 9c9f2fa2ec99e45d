/*
 * Drives a bill acceptor over a serial SSP link from a BackgroundWorker. The worker connects
 * through TryConnectToValidator, then polls about every 250 ms and turns poll results into
 * Escrowed and Stacked events, setting BillValue first. Connecting sets the port, negotiates keys,
 * picks the highest protocol version the unit accepts, checks the unit type and enables
 * acceptance. A failed poll triggers up to ten reconnect attempts 3 s apart while the loop keeps
 * running. StartPoll and StopPoll start and cancel the worker, and the port is closed when the
 * poll loop exits.
 */
using TostOtomatv1.Loging;
using System;
using System.ComponentModel;

namespace TostOtomatv1.NV9USB
{
    public class NV9USB_BillAcceptor
    {
        public delegate void EscrowedEventHandler(object sender, EventArgs e);
        public delegate void StackedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Both events are raised on the worker's thread-pool thread, so handlers that touch UI
        /// must marshal themselves. Read BillValue inside the handler, because the next result
        /// overwrites it.
        /// </summary>
        public event EscrowedEventHandler HandleEscrowedEvent;
        public event StackedEventHandler HandleStackedEvent;
        BackgroundWorker worker;
        CValidator Validator;
        /// <summary>
        /// Value from the latest escrow or stack result: the note value divided by 100, so 500
        /// gives 5.
        /// </summary>
        public double BillValue;
        /// <summary>
        /// Written by the worker after each connect or reconnect round, and set false as soon as a
        /// poll fails.
        /// </summary>
        public bool Connected = false;

        public NV9USB_BillAcceptor()
        {
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            worker.WorkerSupportsCancellation = true;
            Validator = new CValidator();
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Log.Info("NV9USB_BillAcceptor", "Poll stoped.");
        }

        protected virtual void OnStacked(EventArgs e)
        {
            if (HandleStackedEvent != null)
                HandleStackedEvent(this, e);
        }

        protected virtual void OnEscrowed(EventArgs e)
        {
            if (HandleEscrowedEvent != null)
                HandleEscrowedEvent(this, e);
        }

        /// <summary>
        /// Forwards to Validator.Reject. Unlike DisableValidator, it has no exception handling of
        /// its own.
        /// </summary>
        public void EscrowReturn()
        {
            Validator.Reject();
        }

        /// <summary>
        /// Reads the port from settings on every call, so a changed setting is used on the next
        /// connect. Address 0 and the 3000 ms timeout are fixed.
        /// </summary>
        public void SetPorts()
        {
            Validator.CommandStructure.ComPort = clsStatics.GetSettings().BillAcceptorPort;
            Log.Info("NV9USB_BillAcceptor", "ComPort", clsStatics.GetSettings().BillAcceptorPort);
            Validator.CommandStructure.SSPAddress = 0;
            Log.Info("NV9USB_BillAcceptor", "SSPAddress", Validator.CommandStructure.SSPAddress.ToString());
            Validator.CommandStructure.Timeout = 3000;
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Allows up to ten connect attempts 3 s apart, about 30 s at most. Cancellation is
            // checked only after a failed attempt.
            int retry = 10;
            Boolean success = false;
            System.Collections.Generic.List<TostOtomatv1.NV9USB.clsNV9USBResponse> poll_results = new System.Collections.Generic.List<clsNV9USBResponse>(); ;

            Log.Info("NV9USB_BillAcceptor", "Poll started.");
            try
            {
                while (retry-- > 0)
                {
                    success = TryConnectToValidator();
                    if (!success)
                    {
                        if (worker.CancellationPending)
                            return;
                        System.Threading.Thread.Sleep(3000);
                        continue;
                    }
                    break;
                }
            }
            catch (Exception ex)
            {
                Log.Error("NV9USB_BillAcceptor", "worker_DoWork_1", ex.Message);
            }

            // If the first connect phase fails or throws, the worker ends here without entering
            // the poll loop, and StartPoll must be called again to retry.
            Connected = success;
            if (!Connected)
                return;

            // Dongu
            while (!worker.CancellationPending)
            {
                try
                {
                    // DoPoll fills poll_results by reference. A false return is treated as a lost
                    // link.
                    if (!Validator.DoPoll(ref poll_results))
                    {
                        Connected = false;
                        // Leaves the loop, so the port is closed below.
                        if (worker.CancellationPending)
                            break;
                        // Each reconnect round gets a fresh budget of ten attempts. If all of them
                        // fail, Connected stays false but the loop continues, so the next poll
                        // fails and another round starts.
                        retry = 10;
                        while (retry-- > 0)
                        {
                            success = TryConnectToValidator();
                            if (success)
                                break;
                            if (worker.CancellationPending)
                                break;
                            System.Threading.Thread.Sleep(3000);
                            continue;
                        }
                        Connected = success;
                    }
                    else
                    {
                        // Bill aktarımını okumak için
                        foreach (var poll_result in poll_results)
                        {
                            switch (poll_result.command)
                            {
                                case 239:
                                    BillValue = poll_result.noteVal / 100;
                                    OnEscrowed(EventArgs.Empty);
                                    break;
                                case 238:
                                    BillValue = poll_result.noteVal / 100;
                                    OnStacked(EventArgs.Empty);
                                    break;
                            }
                        }
                        // Cleared after each batch so the same entries are not handled twice on
                        // the next pass.
                        poll_results.Clear();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("NV9USB_BillAcceptor", "worker_DoWork_2", ex.Message);
                }
                // Also runs after a caught exception, so repeated errors cannot spin the loop
                // without a pause.
                System.Threading.Thread.Sleep(250);
            }

            // Reached only when cancellation is pending, including the break taken after a failed
            // poll.
            DisconnectValidator();
        }

        public void DisableValidator()
        {
            try
            {
                Validator.DisableValidator();
            }
            catch (Exception ex)
            {
                Log.Error("NV9USB_BillAcceptor", "DisableValidator", ex.Message);
            }
        }

        /// <summary>
        /// With test true, the port is closed again after the unit-type check and acceptance is
        /// never enabled, so the call only confirms that a supported unit answers.
        /// </summary>
        public bool TryConnectToValidator(Boolean test = false)
        {

            SetPorts();
            // Closes any port left open by an earlier attempt before reopening it.
            Validator.SSPComms.CloseComPort();

            // Encryption stays off while the port opens and keys are negotiated, and is switched
            // on only once negotiation succeeds, so the rest of the setup runs with it on.
            Validator.CommandStructure.EncryptionStatus = false;
            if (Validator.OpenComPort() && Validator.NegotiateKeys())
            {
                Validator.CommandStructure.EncryptionStatus = true;
                byte protocol_version = FindMaxProtocolVersion();

                // Requires version 7 or higher. FindMaxProtocolVersion returns 6 when no version
                // up to 20 was rejected and 5 when even 6 was, and both results are refused here.
                if (protocol_version > 6)
                {
                    Validator.SetProtocolVersion(protocol_version);
                    Validator.SetupRequest();

                    if (!IsUnitTypeSupported(Validator.UnitType))
                    {
                        Log.Error("NV9USB_BillAcceptor", "Unsupported unit type, this SDK supports the BV series and the NV series (excluding the NV11)");
                        return false;
                    }

                    if (test)
                    {
                        Validator.SSPComms.CloseComPort();
                        return true;
                    }

                    // SetInhibits runs before EnableValidator, so acceptance starts with the
                    // inhibits already applied.
                    Validator.SetInhibits();
                    Validator.EnableValidator();
                    return true;
                }

                Log.Error("NV9USB_BillAcceptor", "This program does not support units under protocol version 6, update firmware.");
                return false;
            }

            return false;
        }

        public bool DisconnectValidator()
        {
            try
            {
                Validator.SSPComms.CloseComPort();
            }
            catch (Exception ex)
            {
                Log.Error("NV9USB_BillAcceptor", "DisconnectValidator", ex.Message);
            }

            // Returns true even when closing the port threw.
            return true;
        }

        /// <summary>
        /// Also returns true when the worker is already running; in that case nothing new starts.
        /// </summary>
        public bool StartPoll()
        {
            try
            {
                if (worker.IsBusy != true)
                {
                    worker.RunWorkerAsync();
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("NV9USB_BillAcceptor", "StartPoll", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Only requests cancellation. The worker notices at its next check, which can take a poll
        /// plus the 250 ms sleep, or a 3 s reconnect wait, and then closes the port.
        /// </summary>
        public bool StopPoll()
        {
            try
            {
                worker.CancelAsync();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("NV9USB_BillAcceptor", "StopPoll", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Tries versions 6 to 20 in turn and returns the one before the first version the unit
        /// answers with 248. For example, if 11 gets 248, the result is 10. Each probe leaves the
        /// probed version set, so the caller sets the chosen one again.
        /// </summary>
        private byte FindMaxProtocolVersion()
        {
            byte protocol_version = 6;
            while (protocol_version <= 20)
            {
                Validator.SetProtocolVersion(protocol_version);

                if (Validator.CommandStructure.ResponseData[0] == 248)
                {
                    return --protocol_version;
                }

                protocol_version++;
            }
            return 6;
        }

        /// <summary>
        /// Accepts only unit type 0. Any other type makes TryConnectToValidator fail.
        /// </summary>
        private bool IsUnitTypeSupported(char type)
        {
            if (type == 0x00)
            {
                return true;
            }

            return false;
        }

    }
}
