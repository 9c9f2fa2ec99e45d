/*
 * Runs one card payment on a Nayax reader over a serial port and reports the outcome through the
 * payment view model. GetPayment goes through these steps in order: open the port, pair, start the
 * sender, enable the reader, wait for a card session, request the vend, wait for its result and
 * confirm success. It records the stage reached so each failure gets its own message.
 * Port_DataReceived rebuilds incoming frames into received_messages, which the wait methods drain.
 * Outgoing frames pass through sending_messages to a background worker, which also sends
 * keep-alives when idle.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// Holds one serial session at a time. The port, worker, queues and receive buffer are fields
    /// reused by each GetPayment call, so frames left in received_messages by an earlier call are
    /// still queued when the next one starts. The waits drop them if they don't match.
    /// </summary>
    public class NayaxSystem : PaymentSystem
    {
        public const string TAG = "NayaxSystem";
        
        /// <summary>
        /// Read from the NayaxDebug setting at the start of each GetPayment. It only gates the RX
        /// hex dumps in Port_DataReceived; every sent frame is logged either way.
        /// </summary>
        private bool DebugMode = false;

        /// <summary>
        /// Receive buffer for frame rebuilding. cmd_buffer_pos counts the bytes held, which always
        /// start at index 0 because Port_DataReceived shifts leftovers down after each frame. One
        /// read adds at most 1024 bytes.
        /// </summary>
        private int cmd_buffer_pos = 0;
        private byte[] cmd_buffer = new byte[4096];

        /// <summary>
        /// Filled with parsed frames by Port_DataReceived on the serial event thread. Drained by
        /// WaitNayaxMessage and WaitVendingResult, each of which discards any frame it takes and
        /// doesn't need.
        /// </summary>
        BlockingCollection<NayaxMessage> received_messages = new BlockingCollection<NayaxMessage>();
        /// <summary>
        /// Filled by AddMessageToSend and emptied by the communicator worker, which writes each
        /// frame to the port.
        /// </summary>
        BlockingCollection<NayaxMessage> sending_messages = new BlockingCollection<NayaxMessage>();
                       
        /// <summary>
        /// Initial value only; NayaxPairing replaces it with the configuration frame's dest_lsb.
        /// </summary>
        private byte source_lsb = 51;

        private const int MSG_PORT_ERROR = 0;
        
        /// <summary>
        /// Id given to each outgoing frame that is not a response; as a byte it wraps from 255 back
        /// to 0.
        /// </summary>
        private byte msg_id = 0;
        /// <summary>
        /// source and dest, with their lsb bytes, are set by NayaxPairing from the configuration
        /// frame with the addresses swapped: the reader's dest becomes our source and its source
        /// becomes our dest. SendNayaxMessage stamps them on every outgoing frame.
        /// </summary>
        private byte source = 0;
        
        private byte dest = 0;
        private byte dest_lsb = 0;

        private SerialPort port;
        BackgroundWorker communicator;

        /// <summary>
        /// Defaults to 1000 ms and is replaced by the configuration frame's value. The worker waits
        /// half of it for a queued frame before sending a keep-alive, so 1000 gives a keep-alive
        /// about every 500 ms when nothing else is sent.
        /// </summary>
        private int keep_alive_interval = 1000;

        /// <summary>
        /// Amount the reader approved, in currency units after dividing by 10^decimal_place.
        /// GetPayment reports this as PayedCashless, not the requested amount.
        /// </summary>
        private decimal vend_amount = 0;
        /// <summary>
        /// Number of decimals in the reader's integer amounts. Pairing fails unless the
        /// configuration gives 2, so amounts travel in hundredths.
        /// </summary>
        private byte decimal_place = 2;

        /// <summary>
        /// Card details taken from TRANSFER_DATA frames during WaitVendingResult and copied to the
        /// model after an approved vend. They are not cleared between payments, so a field the
        /// reader doesn't send keeps the value from an earlier payment.
        /// </summary>
        public int info_SwipeType = 0;
        public int info_CardType = 0;
        public string info_Last4Digits = "";
        public string info_CardBin = "";
        public ulong info_TransactionID = 0;

        public NayaxSystem(PaymentViewModel model) : base(model)
        {

        }
        /// <summary>
        /// Runs on the BackgroundWorker until it is cancelled. Each round waits up to half the
        /// keep-alive interval for a queued frame and sends it, or sends a keep-alive if none
        /// arrived. Cancellation is checked after every wait, so after CancelAsync at most one more
        /// wait passes before the loop exits.
        /// </summary>
        private void Communicator_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                
                // With zero, every take would return at once, so a zero interval falls back to 500
                // ms, which means 250 ms waits.
                if (keep_alive_interval == 0)
                {
                    keep_alive_interval = 500;
                }
                while (!communicator.CancellationPending)
                {
                    NayaxMessage message_to_send;
                    if (sending_messages.TryTake(out message_to_send, keep_alive_interval / 2))
                    {
                        // A frame taken after cancellation is dropped rather than sent.
                        if(communicator.CancellationPending)
                        {
                            break;
                        }
                        SendNayaxMessage(message_to_send);
                    }
                    else
                    {
                        if (communicator.CancellationPending)
                        {
                            break;
                        }
                        SendNayaxMessage(NayaxMessage.KeepAlive());
                    }
                }
            }
            catch (Exception ex)
            {

                // An exception that reaches this handler ends the worker, after which queued
                // frames and keep-alives are no longer sent.
                Loging.Log.Error(TAG, "Commnunicator", ex.Message);
            }
        }

        /// <summary>
        /// Returns FullPayment only when the vend was approved and the reader acknowledged the
        /// success frame. Otherwise it returns Canceled if cancellation was requested, or
        /// NotStarted with a message chosen by stage. stage is the last step reached: 0 port
        /// failed, 1 pairing failed, 2 reader enable failed, 3 no session in time, 4 vend request
        /// unacknowledged, 5 approved but success unacknowledged, 6 paid, 7 denied, 8 result
        /// neither approved nor denied.
        /// </summary>
        public async override System.Threading.Tasks.Task<GetPaymentResult> GetPayment(decimal amount)
        {
            int stage = 0;

            bool payment_ok = false;

            DebugMode = Properties.Settings.Default.NayaxDebug;

            paymentModel.CurrentUIMode = UIModes.CreditPage;
            paymentModel.CreditBusy = true;
            paymentModel.CreditMessage = "Lütfen bekleyin ve kartınızı TAKMAYIN. Cihaz hazırlanıyor.";
            // Cancel is offered only while waiting for the card (stage 3); it stays disabled
            // during pairing and vending.
            paymentModel.CanCancel = false;

            // GetPayment runs on the UI context, so these awaits let the screen update while the
            // short blocking serial steps below hold the thread. The two long waits run on a pool
            // thread.
            await System.Threading.Tasks.Task.Delay(500);
            if (OpenComPort())
            {
                stage = 1;
                if (NayaxPairing())
                {
                    // The worker starts only after pairing. Pairing writes its frame directly and
                    // sets the addresses and keep-alive interval that the worker uses.
                    communicator = new BackgroundWorker();
                    communicator.DoWork += Communicator_DoWork;
                    communicator.WorkerSupportsCancellation = true;
                    communicator.RunWorkerAsync();
                    stage = 2;

                    
                    if(ReaderEnable())
                    {
                        stage = 3;
                        paymentModel.CanCancel = true;
                        paymentModel.CreditBusy = false;
                        paymentModel.CreditMessage = "Kredi kartı cihazı 'Kartı Okutun' dediğinde kartınızı takabilirsiniz.\n\n Çekilecek Tutar : " + amount.ToString("0.##") + " ₺";
                        // The 60 s timer shown to the user is shorter than the 100 s limit passed
                        // to WaitBeginSession.
                        paymentModel.StartTimer(60);
                        // Waits on a pool thread for up to 100 s, or until cancelled, while the card
                        // is presented, so the cancel button and the timer still respond.
                        if (await System.Threading.Tasks.Task.Run(() => WaitBeginSession(100000)))
                        {
                            stage = 4;
                            paymentModel.StopTimer();
                            paymentModel.CanCancel = false;
                            paymentModel.CreditBusy = true;
                            paymentModel.CreditMessage = "Lütfen bekleyin. İşleminizi yapıyorum.";
                            // The amount is sent with product code 1; VendRequest turns the amount
                            // into an integer count of hundredths.
                            if (VendRequest(amount,1))
                            {
                                stage = 5;
                                // WaitVendingResult returns MDB_VEND_APPROVED or MDB_VEND_DENIED.
                                // It returns -1 on timeout, reset, cancelled session or user
                                // cancellation, and -1 falls to the default case.
                                switch(await System.Threading.Tasks.Task.Run(() => WaitVendingResult(60000)))
                                {
                                    case NayaxMessage.MDB_VEND_APPROVED:
                                        {
                                            // An approval counts as paid only once the reader
                                            // acknowledges the VendSuccess frame; if it doesn't,
                                            // stage stays 5.
                                            if (VendSuccess())
                                            {
                                                
                                                paymentModel.CardBin = info_CardBin;
                                                paymentModel.CardType = info_CardType;
                                                paymentModel.LastDigits = info_Last4Digits;
                                                paymentModel.SwipeType = info_SwipeType;
                                                paymentModel.TransactionID = info_TransactionID.ToString();
                                                paymentModel.PayedCashless = vend_amount;

                                                stage = 6;
                                                payment_ok = true;                                                
                                            }
                                            break;
                                        }
                                    case NayaxMessage.MDB_VEND_DENIED:
                                        {
                                            stage = 7;
                                            break;
                                        }
                                    default:
                                        {
                                            stage = 8;
                                            break;
                                        }
                                }
                            }

                        }
                    }
                }
            }
            
            
            // Teardown runs on every path. communicator is null only if no pairing has yet
            // succeeded on this instance; if pairing failed this time, it still refers to the
            // worker from an earlier call.
            communicator?.CancelAsync();
            paymentModel.CreditBusy = false;
            paymentModel.StopTimer();
            // The pause gives the worker time to see the cancellation before its port is closed.
            // The worker checks after each wait of half the keep-alive interval.
            await System.Threading.Tasks.Task.Delay(500);
            ClosePort();

            if (payment_ok)
            {
                paymentModel.CreditMessage = "Ödeme tamamlandı. Teşekkür ederiz.";
                await System.Threading.Tasks.Task.Delay(2000);
                return GetPaymentResult.FullPayment;
            }
            else  //Odeme yapilamadi !!!!
            {
                // Cancellation is checked before the stage, so a cancel at any step returns
                // Canceled instead of a failure message.
                if (CancelSource.IsCancellationRequested)
                {
                    paymentModel.CreditMessage = "İşlem iptal edildi.";
                    await System.Threading.Tasks.Task.Delay(1000);
                    return GetPaymentResult.Canceled;
                }
                else
                {
                    // Only failures before the reader was enabled are reported by mail; later ones
                    // only show a message. Stage 5 shares the connection-error text with stage 4.
                    if (stage < 3)
                    {
                        await MailSystem.MailRecorder.WriteAsync("NAYAX ERROR", TAG, "Cihaz aktive edilemedi.");
                        paymentModel.CreditMessage = "Bağlantı sağlanamadı. Lütfen başka bir ödeme yöntemi seçin veya daha sonra tekrar deneyin.";
                    }
                    if (stage == 3)
                    {
                        paymentModel.CreditMessage = "İşlem, verilen süre içinde tamamlanmadı.";
                    }
                    if(stage == 4 || stage == 5)
                    {
                        paymentModel.CreditMessage = "Bağlantı hatası. Lütfen başka bir ödeme yöntemi seçin veya daha sonra tekrar deneyin.";
                    }
                    if (stage == 7)
                    {
                        paymentModel.CreditMessage = "Onay alınamadı. Özür dileriz.";
                    }
                    if (stage == 8)
                    {
                        paymentModel.CreditMessage = "İşlem tamamlanmadı. Özür dileriz.";
                    }

                    try { 

                        
                        // Cancellation requested during this pause ends it early. The exception
                        // that raises is swallowed and NotStarted is still returned.
                        await System.Threading.Tasks.Task.Delay(4000, CancelSource.Token);
                    }
                    catch(Exception)
                    {

                    }

                    return GetPaymentResult.NotStarted;

                }
                

            }
        }
        /// <summary>
        /// Exceptions are logged rather than thrown, so GetPayment's teardown always goes on to
        /// return a result.
        /// </summary>
        void ClosePort()
        {
            try
            {
                if (port.IsOpen)
                {
                    port.Close();                    
                }
            }
            catch (Exception ex)
            {

                Loging.Log.Error(TAG, "Closing Port", ex.Message);
            }
        }
        /// <summary>
        /// Each call creates a new SerialPort from the NayaxPort setting at 115200 baud, 8 data
        /// bits, no parity and one stop bit, with Port_DataReceived attached before Open. Returns
        /// false, leaving stage at 0, when construction or Open throws.
        /// </summary>
        bool OpenComPort()
        {
            try
            {                
                port = new SerialPort(Properties.Settings.Default.NayaxPort, 115200, Parity.None, 8);
                port.StopBits = StopBits.One;
                // With infinite timeouts, a write in SendNayaxMessage waits until it completes.
                // Reads only take BytesToRead bytes, so they don't wait.
                port.WriteTimeout = -1;
                port.ReadTimeout = -1;
                port.WriteBufferSize = 16;
                port.ReadBufferSize = 16;
                port.Encoding = Encoding.GetEncoding(28591);
                // DataReceived is raised as soon as one byte is available; Port_DataReceived holds
                // partial frames until they are complete.
                port.ReceivedBytesThreshold = 1;
                port.DataReceived += Port_DataReceived;
                port.Open();
                Loging.Log.Info(TAG, "Port Opened.");
            }
            catch (Exception ex)
            {

                Loging.Log.Error(TAG, "OpenComPort", ex.Message);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Handshake: wait up to 2 s for the reader's reset frame, answer with a firmware info
        /// frame, then wait up to 1 s for the configuration frame and take its addresses,
        /// keep-alive interval and decimal place. WaitNayaxMessage drops any other frames that
        /// arrive meanwhile. Returns false on timeout, on exception, or when the decimal place is
        /// not 2.
        /// </summary>
        private bool NayaxPairing()
        {
            try
            {
                Loging.Log.Info(TAG, "Waiting for reset.");
                var msg = WaitNayaxMessage(NayaxMessage.RESET_MESSAGE, 2000);
                if (msg != null)
                {
                    Loging.Log.Info(TAG, "Reset OK.");          
                    
                    Loging.Log.Info(TAG, "Sending firmware info.");
                    var commandToSend = NayaxMessage.FirmwareInfo("123456");
                    // Written directly, not queued, because the worker isn't running yet. Its
                    // addresses are whatever the fields hold now: the initial values or those from
                    // an earlier pairing.
                    SendNayaxMessage(commandToSend);

                    Loging.Log.Info(TAG, "Waiting config.");
                    msg = WaitNayaxMessage(NayaxMessage.CONFIG_MESSAGE, 1000);
                    if (msg != null)
                    {

                        Loging.Log.Info(TAG, "Configuration received.");
                        source = msg.dest;
                        source_lsb = msg.dest_lsb;

                        dest = msg.source;
                        dest_lsb = msg.source_lsb;

                        keep_alive_interval = msg.keepalive_interval_ms;

                        decimal_place = msg.decimal_place;
                        if(decimal_place != 2)
                        {
                            Loging.Log.Error(TAG, "Config error decimal place :" + decimal_place.ToString());
                           return false;
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {

                Loging.Log.Error(TAG, "NayaxPairing", ex.Message);

            }
            return false;
        }
        /// <summary>
        /// Queues the enable frame and waits up to 1 s for a response whose id matches the one the
        /// worker assigns when sending it. true means the reader acknowledged.
        /// </summary>
        private bool ReaderEnable()
        {
            Loging.Log.Info(TAG, "Reader enabling.");
            NayaxMessage commandToSend = NayaxMessage.ReaderEnable();
            AddMessageToSend(commandToSend);
            commandToSend = WaitNayaxMessage(NayaxMessage.RESPONSE_MESSAGE, 1000, commandToSend);
            if (commandToSend != null)
            {
                Loging.Log.Info(TAG, "Reader enabled.");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Polls for an MDB begin-session frame in rounds of WaitNayaxMessage limited to 1 s,
        /// dropping every other frame, other MDB commands included. The overall timeout and
        /// cancellation are checked after each round, so either can be noticed up to about two
        /// seconds late. If the reader asks for a response, one carrying its frame id is queued
        /// before returning true.
        /// </summary>
        private bool WaitBeginSession(int timeout)
        {
            bool result = false;
            Loging.Log.Info(TAG, "Waiting Session.");
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Restart();
            while (!result)
            {
                var message = WaitNayaxMessage(NayaxMessage.MDB_MESSAGE, 1000);
                if (message != null)
                {
                    if (message.mdb_command == NayaxMessage.MDB_BEGIN_SESSION)
                    {
                        if (message.ResponseRequired)
                        {
                            AddMessageToSend(NayaxMessage.Responce(message.id));
                        }
                        Loging.Log.Info(TAG, "Session started.");
                        result = true;
                        break;
                    }
                }
                if (watch.ElapsedMilliseconds >= timeout || CancelSource.IsCancellationRequested)
                {
                    break;
                }
            }
            watch.Stop();
            return result;
        }
        /// <summary>
        /// Converts the amount to the reader's integer units: 12.50 with decimal_place 2 becomes
        /// 1250. The cast drops any further fraction (12.345 gives 1234) and throws
        /// OverflowException above 655.35, the ushort limit. The request is queued and the method
        /// waits up to 1 s for the matching response.
        /// </summary>
        private bool VendRequest(decimal price, ushort product_code)
        {
            Loging.Log.Info(TAG, "Vend request sending.");
            ushort price_int = (ushort)(price * (decimal)Math.Pow(10, decimal_place));
            NayaxMessage commandToSend = NayaxMessage.VendRequest(price_int, product_code);
            AddMessageToSend(commandToSend);
            commandToSend = WaitNayaxMessage(NayaxMessage.RESPONSE_MESSAGE, 1000, commandToSend);
            
            if (commandToSend != null)
            {
                Loging.Log.Info(TAG, "Vend request sent. PriceInt=" + price_int.ToString());
                return true;
            }
            return false;
        }
        /// <summary>
        /// Drains received_messages directly, in takes of up to 2 s, until an outcome arrives. A
        /// reset or cancelled session ends with -1; an approval or denial returns that MDB command.
        /// TRANSFER_DATA frames are acknowledged when required and their fields stored; other
        /// frames are dropped. Timeout and cancellation are checked after each take, so with 60000
        /// the wait ends within about 62 s.
        /// </summary>
        private int WaitVendingResult(int timeout)
        {
            int result = -1;
            Loging.Log.Info(TAG, "Waiting VendingResult");
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Restart();
            NayaxMessage message = null;
            bool run = true;
            while (run)
            {
                if (received_messages.TryTake(out message, 2000))
                {
                    switch (message.func_code)
                    {
                        case NayaxMessage.RESET_MESSAGE:
                            {
                                Loging.Log.Error(TAG, "Reset received");
                                run = false;
                                break;
                            }
                        case NayaxMessage.TRANSFER_DATA:
                            {
                                if (message.ResponseRequired)
                                {
                                    AddMessageToSend(NayaxMessage.Responce(message.id));
                                }
                                // Each entry is parsed in its own try, so a bad value only loses
                                // that field. Examples are an empty array for the one-byte fields,
                                // or fewer than eight bytes for transaction_id. Unknown keys are
                                // ignored.
                                foreach (var data in message.GetTransferData())
                                {
                                    try
                                    {
                                        Loging.Log.Info(TAG, "Transfer Data", data.Key, Loging.Log.HexDump(data.Value));
                                        switch (data.Key)
                                        {
                                            case "card_entry_mode":
                                                {
                                                    info_SwipeType = data.Value[0];
                                                    break;
                                                }
                                            case "card_type":
                                                {
                                                    info_CardType = data.Value[0];
                                                    break;
                                                }
                                            case "data_card_bin":
                                                {
                                                    info_CardBin = Encoding.ASCII.GetString(data.Value);
                                                    break;
                                                }
                                            case "cc_last_4_digits":
                                                {
                                                    // Stored as the hex dump of the raw bytes, not
                                                    // decoded as text.
                                                    info_Last4Digits = Loging.Log.HexDump(data.Value);
                                                    break;
                                                }
                                            case "transaction_id":
                                                {
                                                    // Read from the first eight bytes in the machine's
                                                    // byte order.
                                                    info_TransactionID = BitConverter.ToUInt64(data.Value, 0);
                                                    break;
                                                }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Loging.Log.Error(TAG, "TRANSFER_DATA", ex.Message);
                                    }
                                }
                                break;
                            }
                        case NayaxMessage.MDB_MESSAGE:
                            {
                                switch (message.mdb_command)
                                {
                                    case NayaxMessage.MDB_VEND_APPROVED:
                                        {
                                            // Converts back from integer units: 1250 with
                                            // decimal_place 2 gives 12.50.
                                            vend_amount = (decimal)message.vend_amount / (decimal)Math.Pow(10, decimal_place);
                                            result = message.mdb_command;
                                            run = false;
                                            Loging.Log.Info(TAG, "Vend approved","Amount:" + vend_amount.ToString());
                                            break;
                                        }
                                    case NayaxMessage.MDB_VEND_DENIED:
                                        {
                                            Loging.Log.Info(TAG, "Vend Denied");
                                            result = message.mdb_command;
                                            run = false;
                                            break;
                                        }
                                    // A cancelled session leaves result at -1, so GetPayment
                                    // handles it in its default case (stage 8).
                                    case NayaxMessage.MDB_CANCEL_SESSION:
                                        {
                                            Loging.Log.Info(TAG, "Vend Canceled");
                                            run = false;
                                            break;
                                        }
                                }
                                break;
                            }
                        default:
                            {
                               
                                break;
                            }
                    }
                }
                if (watch.ElapsedMilliseconds >= timeout || CancelSource.IsCancellationRequested)
                {                    
                    break;
                }
            }

            watch.Stop();
            return result;
        }
        /// <summary>
        /// Confirms the approved vend for item 1 and waits up to 2 s for the matching response.
        /// GetPayment reports a payment only when this returns true.
        /// </summary>
        private bool VendSuccess()
        {
            Loging.Log.Info(TAG, "Vend Success sending.");
            NayaxMessage commandToSend = NayaxMessage.VendSuccess(1);
            AddMessageToSend(commandToSend);
            commandToSend = WaitNayaxMessage(NayaxMessage.RESPONSE_MESSAGE, 2000, commandToSend);

            if (commandToSend != null)
            {
                Loging.Log.Info(TAG, "Vend Success sent.");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stamps the frame with the current addresses and, unless it is a response, the next
        /// msg_id, then writes and logs it. The worker calls it for queued frames, and NayaxPairing
        /// calls it directly before the worker starts. A write failure is only logged, so the
        /// caller's wait for a response times out instead.
        /// </summary>
        void SendNayaxMessage(NayaxMessage message)
        {
            try
            {
                // Responses keep the id they were built with, so a reply made by
                // Responce(message.id) carries the id of the frame it answers.
                if (message.func_code != NayaxMessage.RESPONSE_MESSAGE)
                {
                    message.id = msg_id;
                    msg_id++;
                }
                message.source = source;
                message.source_lsb = source_lsb;

                message.dest = dest;
                message.dest_lsb = dest_lsb;

                byte[] cmd = message.ToByteArray();
                port.Write(cmd, 0, cmd.Length);
                if(message.func_code == NayaxMessage.MDB_MESSAGE)
                {
                    Loging.Log.Info(TAG, "TX", "ID:" + message.id.ToString(), "MDB:" + message.mdb_command.ToString(), Loging.Log.HexDump(cmd));
                }
                else
                {
                    Loging.Log.Info(TAG, "TX", "ID:" + message.id.ToString(), "FN:" + message.func_code.ToString(), Loging.Log.HexDump(cmd));
                }
                
            }
            catch (Exception ex)
            {
                Loging.Log.Error(TAG, "SendNayaxMessage", ex.Message);
            }
        }

        /// <summary>
        /// The frame's id is assigned only later, when the worker sends it.
        /// </summary>
        void AddMessageToSend(NayaxMessage message)
        {
            sending_messages.Add(message);
        }
        /// <summary>
        /// Takes messages until one has function func and, when sent is given, the id of that sent
        /// message. Without sent any id is accepted. The id is read as each message is compared, as
        /// the worker assigns it only when it sends the message. Non-matching messages are dropped.
        /// timeout limits each take and also the whole wait, so it can end early with null.
        /// </summary>
        NayaxMessage WaitNayaxMessage(byte func, int timeout, NayaxMessage sent = null)
        {
            NayaxMessage result = null;
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Restart();
            bool found = false;
            // The loop condition checks found before TryTake, so once a match is found no
            // further message is consumed.
            while (!found && received_messages.TryTake(out result, timeout))
            {
                if (result.func_code == func)
                {
                    if (sent == null)
                    {
                        found = true;
                    }
                    else
                    {
                        found = result.id == sent.id;
                    }
                }
                // Checked after each message, so a stream of non-matching frames can't keep the
                // wait open. One take can still start just before the limit: with 1000, a
                // non-matching frame at 900 ms lets another take of up to 1000 ms begin, so the
                // wait can last about 1900 ms.
                if (watch.ElapsedMilliseconds >= timeout)
                {
                    break;
                }
            }
            watch.Stop();
            if (found)
                return result;

            return null;
        }
        /// <summary>
        /// Runs on the SerialPort's event thread when bytes arrive. It appends up to 1024 bytes to
        /// cmd_buffer, then takes complete frames off the front, parsing each one and queuing it to
        /// received_messages.
        /// </summary>
        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort port = (SerialPort)sender;
                int can_read = port.BytesToRead;
                if (can_read > 0)
                {
                    if (can_read > 1024)
                    {
                        can_read = 1024;
                    }
                    var readed = port.Read(cmd_buffer, cmd_buffer_pos, can_read);
                    cmd_buffer_pos += readed;
                    // The frame starts with a 2-byte length that counts the bytes after itself.
                    // Every complete frame in the buffer is handled, as one read can hold several.
                    while (cmd_buffer_pos > 2)
                    {
                        // At least three bytes must be held before the length is read. It is read
                        // in the machine's byte order: on a little-endian host, bytes 0x0A 0x00
                        // give 10, so the frame is complete once 12 bytes are held.
                        UInt16 needed = BitConverter.ToUInt16(cmd_buffer, 0);
                        if (cmd_buffer_pos >= needed + 2)
                        {
                            ArraySegment<byte> rec_bytes = new ArraySegment<byte>(cmd_buffer, 0, needed + 2);
                            // ParsePacket is given the whole buffer, starting at the frame;
                            // rec_bytes is used only for logging.
                            var message = NayaxMessage.ParsePacket(cmd_buffer);
                            if (message != null)
                            {
                                if (DebugMode)
                                {
                                    if (message.func_code == NayaxMessage.MDB_MESSAGE)
                                    {
                                        Loging.Log.Info(TAG, "RX", "ID:"+message.id.ToString(), "MDB:" + message.mdb_command.ToString(), Loging.Log.HexDump(rec_bytes.ToArray()));
                                    }
                                    else
                                    {
                                        Loging.Log.Info(TAG, "RX", "ID:" + message.id.ToString(), "FN:" + message.func_code.ToString(), Loging.Log.HexDump(rec_bytes.ToArray()));
                                    }
                                }


                                received_messages.TryAdd(message);

                            }
                            else
                            {
                                Loging.Log.Error(TAG, "RX", "Parser error", Loging.Log.HexDump(rec_bytes.ToArray()));
                            }
                            // The bytes after every complete frame, parsed or not, move to the
                            // start of the buffer.
                            cmd_buffer_pos -= needed + 2;
                            // With 20 bytes held and a 12-byte frame, bytes 12 to 19 move to 0 to
                            // 7 and cmd_buffer_pos becomes 8.
                            Array.Copy(cmd_buffer, needed + 2, cmd_buffer, 0, cmd_buffer_pos);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                Loging.Log.Error(TAG, "Port_DataReceived", ex.Message);
            }
        }
    }
}
