/*
 * Drives one card payment over a serial port from a Windows Forms test window. The button starts
 * NayaxOp on a worker task, which steps through pairing, reader enable, session start, vend
 * request, vend result and vend success, printing each step into the text box. Port_DataReceived
 * runs on the serial port's event thread: it cuts incoming bytes into frames, parses them and
 * queues the messages in received_messages. The wait methods take messages from that queue and
 * drop the ones they do not want. Each send is stamped with the address bytes that pairing
 * records, so pairing has to come before the other exchanges.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.Loging;

namespace TostOtomatv1.PaymentSystem
{
    public class NayaxTest : Form
    {
        /// <summary>
        /// Created by OpenComPort, written to by SendNayaxMessage and closed at the end of NayaxOp.
        /// </summary>
        SerialPort port;
        /// <summary>
        /// Receive buffer. cmd_buffer_pos counts the valid bytes at its start, and only
        /// Port_DataReceived changes either field.
        /// </summary>
        byte[] cmd_buffer = new byte[1024];
        int cmd_buffer_pos = 0;

        /// <summary>
        /// Filled by Port_DataReceived and drained by the wait methods. The constructor creates it
        /// before any click can start a run.
        /// </summary>
        BlockingCollection<NayaxMessage> received_messages;

        /// <summary>
        /// The next id to stamp on an outgoing message. Byte arithmetic is unchecked by default, so
        /// it wraps from 255 back to 0.
        /// </summary>
        byte msg_id = 0;
        /// <summary>
        /// These four address bytes go on every outgoing message. NayaxPairing overwrites all of
        /// them from the CONFIGURATION message, so the initial values apply only to sends made
        /// before that.
        /// </summary>
        byte source = 0;
        byte dest = 0;
        byte dest_lsb = 0;
        byte source_lsb = 51;
        /// <summary>
        /// Set only when a vend is approved, in currency units: the reported integer divided by
        /// 10^decimal_place.
        /// </summary>
        decimal vend_amount = 0;
        /// <summary>
        /// In milliseconds. It is the length of each wait in the two long waits, and a keep-alive
        /// is sent after every wait that ends without the expected message. Pairing replaces it
        /// with the configured value.
        /// </summary>
        int keep_alive_interval = 1000;
        /// <summary>
        /// Pairing fails on any value other than 2, so prices are always scaled by 100 after a
        /// successful pairing.
        /// </summary>
        byte decimal_place = 2;

        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private RichTextBox richTextBox1;

        /// <summary>
        /// Each step runs only if the one before it succeeded, so the first failure skips straight
        /// to closing the port. The text box is only touched inside UIThreadWait lambdas, because
        /// this method runs on a thread-pool thread.
        /// </summary>
        private void NayaxOp()
        {
            // VendRequest scales this to 1 at two decimal places.
            decimal test_vend_price = 0.01M;
            if (OpenComPort()) {
                this.UIThreadWait(() => { this.richTextBox1.Text += "Port open\n"; });
                if (NayaxPairing())
                {
                    this.UIThreadWait(() => { this.richTextBox1.Text += "Pairing OK\n"; });
                    if (ReaderEnable())
                    {
                        this.UIThreadWait(() => { this.richTextBox1.Text += "Reader Enabled\n"; });
                        if (WaitBeginSession(30000))
                        {
                            this.UIThreadWait(() => { this.richTextBox1.Text += "Session begin\n"; });
                            if (VendRequest(test_vend_price, 1))
                            {
                                this.UIThreadWait(() => { this.richTextBox1.Text += "Vend request\n"; });
                                // Returns -1 on timeout, on RESET or on a session cancel. -1
                                // matches neither approval code, so it takes the denied branch and
                                // prints retVal=-1.
                                var result = WaitVendingResult(60000);
                                if (result == (byte)NayaxMDB.VEND_APPROVED)
                                {
                                    this.UIThreadWait(() => { this.richTextBox1.Text += $"Vend approved , vend amount ={this.vend_amount}\n"; });
                                    if (VendSuccess())
                                    {
                                        this.UIThreadWait(() => { this.richTextBox1.Text += $"Vend success sent.\n"; });
                                    }
                                }
                                else
                                {
                                    this.UIThreadWait(() => { this.richTextBox1.Text += $"Vend denied. retVal={result}\n"; });
                                }
                            }
                        }
                    }
                }
                // Reached whether the steps succeeded or not, but only when the port actually
                // opened.
                this.UIThreadWait(() => { this.richTextBox1.Text += "Port close\n"; });
                port.Close();
            }
        }

        /// <summary>
        /// Any exception from a setting or from Open is logged and turns into false. With both
        /// timeouts at -1, reads and writes block with no time limit. A ReceivedBytesThreshold of 1
        /// raises DataReceived as soon as a single byte is buffered. The handler is attached before
        /// Open so that it is in place when data starts to arrive.
        /// </summary>
        bool OpenComPort() {
            try {
                port = new SerialPort("COM10", 115200, Parity.None, 8);
                port.StopBits = StopBits.One;
                port.WriteTimeout = -1;
                port.ReadTimeout = -1;
                port.WriteBufferSize = 16;
                port.ReadBufferSize = 16;
                port.Encoding = Encoding.GetEncoding(28591);
                port.ReceivedBytesThreshold = 1;
                port.DataReceived += Port_DataReceived;
                port.Open();
                Log.Info("NayaxSystem", "Port Opened.");
            }
            catch (Exception ex)
            {
                Log.Error("OpenComPort", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expects the device to send RESET within 2 s and answers it with firmware info. It then
        /// waits 2 s for CONFIGURATION. A timeout, an exception or a decimal place other than 2
        /// gives false.
        /// </summary>
        bool NayaxPairing()
        {
            try
            {
                Log.Info("NayaxSystem", "Waiting for reset.");
                var msg = WaitNayaxMessage((byte)NayaxFN.RESET, 2000);
                if (msg != null)
                {
                    Log.Info("NayaxSystem", "Reset OK.");

                    Log.Info("NayaxSystem", "Sending firmware info.");
                    NayaxMessage firmwareInfo = NayaxMessage.FirmwareInfo("123456");
                    SendNayaxMessage(firmwareInfo);

                    Log.Info("NayaxSystem", "Waiting config.");
                    msg = WaitNayaxMessage((byte)NayaxFN.CONFIGURATION, 2000);
                    if (msg != null)
                    {
                        Log.Info("NayaxSystem", "Configuration received.");

                        // Source and destination are swapped, so later sends are addressed back to
                        // whoever sent the configuration.
                        source = msg.dest;
                        source_lsb = msg.dest_lsb;
                        dest = msg.source;
                        dest_lsb = msg.source_lsb;
                        keep_alive_interval = msg.keepalive_interval_ms;
                        decimal_place = msg.decimal_place;
                        // VendRequest and WaitVendingResult scale amounts by decimal_place. Only 2
                        // is accepted here.
                        if (decimal_place != 2)
                        {
                            Log.Error("NayaxSystem", "Config error decimal place :" + decimal_place);
                            return false;
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("NayaxPairing", ex.Message);
            }
            return false;
        }

        bool ReaderEnable()
        {
            Log.Info("NayaxSystem", "Reader enabling.");
            NayaxMessage msg = NayaxMessage.ReaderEnable();
            SendNayaxMessage(msg);
            // msg.id is read after the send because SendNayaxMessage stamps the id on this same
            // object. The wait only accepts a FUNCTION_RESPONSE that carries that id.
            msg = WaitNayaxMessage((byte)NayaxFN.FUNCTION_RESPONSE, 2000, msg.id);
            if (msg != null)
            {
                Log.Info("NayaxSystem", "Reader enabled.");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each loop turn waits one keep-alive interval for an MDB_TRANSACTION. If the message is
        /// BEGIN_SESSION, it is acknowledged when the message asks for a response and the method
        /// returns true. Otherwise a keep-alive is sent. The deadline is checked only after a turn
        /// ends, so the wait can overrun timeout by about one turn. With an interval of 1000 and a
        /// timeout of 30000, that is roughly 30 turns.
        /// </summary>
        bool WaitBeginSession(int timeout)
        {
            bool retVal = false;
            // A zero interval would make each TryTake return at once, and the loop would send
            // keep-alives without pause.
            if (keep_alive_interval == 0) keep_alive_interval = 1000;
            Log.Info("NayaxSystem", "Waiting Session.");
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Restart();
            while (!retVal)
            {
                var msg = WaitNayaxMessage((byte)NayaxFN.MDB_TRANSACTION, keep_alive_interval);
                if (msg != null && msg.mdb_command == (byte)NayaxMDB.BEGIN_SESSION)
                {
                    if (msg.ResponseRequired) SendNayaxMessage(NayaxMessage.Responce(msg.id));
                    Log.Info("NayaxSystem", "Session started.");
                    retVal = true;
                    break;
                }
                else
                {
                    // A keep-alive is also sent when an MDB_TRANSACTION with some other command
                    // arrives, and that message is dropped.
                    SendNayaxMessage(NayaxMessage.KeepAlive());
                }

                if (sw.ElapsedMilliseconds > timeout) break;
            }
            sw.Stop();
            return retVal;
        }

        bool VendRequest(decimal price, UInt16 product_code)
        {
            Log.Info("NayaxSystem", "Vend request sending.");
            // Converts the price to integer minor units: 0.01 × 10² = 1, and 2.50 becomes 250. The
            // explicit conversion from decimal to UInt16 truncates any fraction. Above 655.35 it
            // throws OverflowException, and nothing in this method catches it.
            UInt16 nayaxPrice = (UInt16)(price * (decimal)Math.Pow(10, (double)decimal_place));
            NayaxMessage msg = NayaxMessage.VendRequest(nayaxPrice, product_code);
            SendNayaxMessage(msg);
            msg = WaitNayaxMessage((byte)NayaxFN.FUNCTION_RESPONSE, 2000, msg.id);
            if (msg != null)
            {
                Log.Info("NayaxSystem", "Vend request sent. Price=" + nayaxPrice);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes messages directly from the queue because it has to react to several message kinds.
        /// It returns the VEND_APPROVED or VEND_DENIED command byte, or -1 when RESET,
        /// SESSION_CANCEL_REQUEST or the deadline ends the loop. VAS_EVENT_STATE messages are
        /// acknowledged and their transfer data logged. Any other message is dropped.
        /// </summary>
        int WaitVendingResult(int timeout)
        {
            int retVal = -1;
            if (keep_alive_interval == 0) keep_alive_interval = 1000;
            Log.Info("NayaxSystem", "Waiting VendingResult");
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Restart();
            NayaxMessage msg = null;

            bool control = false;

            while (!control)
            {
                // An empty wait of one interval leads to the keep-alive below.
                if (received_messages.TryTake(out msg, keep_alive_interval))
                {
                    switch (msg.func_code) {
                        case (byte)NayaxFN.RESET:
                            control=true;
                            break;
                        case (byte)NayaxFN.VAS_EVENT_STATE:
                            if (msg.ResponseRequired) SendNayaxMessage(NayaxMessage.Responce(msg.id));
                            foreach (var item in msg.GetTransferData())
                            {
                                Log.Info("NayaxSystem", "Transfer Data", item.Key, Log.HexDump(item.Value));
                            }
                            break;
                        case (byte)NayaxFN.MDB_TRANSACTION:
                            switch (msg.mdb_command)
                            {
                                case (byte)NayaxMDB.VEND_APPROVED:
                                    // Divides the reported amount by 10^decimal_place, e.g. 1
                                    // with 2 places gives 0.01.
                                    vend_amount = (decimal)msg.vend_amount / (decimal)Math.Pow(10, decimal_place);
                                    retVal = msg.mdb_command;
                                    control = true;
                                    break;
                                case (byte)NayaxMDB.VEND_DENIED:
                                    retVal = msg.mdb_command;
                                    control = true;
                                    break;
                                case (byte)NayaxMDB.SESSION_CANCEL_REQUEST:
                                    control = true;
                                    break;
                            }
                            break;
                    }
                }
                else {
                    SendNayaxMessage(NayaxMessage.KeepAlive());
                }
                // Checked after each message or empty wait, so a steady stream of messages cannot
                // keep the loop going past the deadline.
                if (sw.ElapsedMilliseconds > timeout) break;
            }
            sw.Stop();
            return retVal;
        }

        bool VendSuccess()
        {
            Log.Info("NayaxSystem", "Vend Success sending.");
            NayaxMessage msg = NayaxMessage.VendSuccess(1);
            SendNayaxMessage(msg);
            msg = WaitNayaxMessage((byte)NayaxFN.FUNCTION_RESPONSE, 2000, msg.id);
            if (msg != null)
            {
                Log.Info("NayaxSystem", "Vend Success sent.");
                return true;
            }
            return false;
        }

        bool SessionComplete()
        {
            Log.Info("NayaxSystem", "Session Complete sending.");
            NayaxMessage msg = NayaxMessage.SessionComplete();
            SendNayaxMessage(msg);
            msg = WaitNayaxMessage((byte)NayaxFN.MDB_TRANSACTION, 2000, msg.id);
            if (msg != null && msg.mdb_command == (byte)NayaxMDB.END_SESSION)
            {
                Log.Info("NayaxSystem", "Session Completed.");
                return true;
            }
            return false;
        }

        bool ReaderDisable()
        {
            Log.Info("NayaxSystem", "Reader disabling.");
            NayaxMessage msg = NayaxMessage.ReaderDisable();
            SendNayaxMessage(msg);
            msg = WaitNayaxMessage((byte)NayaxFN.FUNCTION_RESPONSE, 2000, msg.id);
            if (msg != null)
            {
                Log.Info("NayaxSystem", "Reader disabled.");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only messages with a nonzero function code get a new id; the others keep the id they
        /// were built with. Every exception, including a failed port write, is logged and
        /// swallowed, so callers only notice a failed send when the reply wait times out.
        /// </summary>
        void SendNayaxMessage(NayaxMessage message)
        {
            try
            {
                if (message.func_code != 0)
                {
                    // Post-increment: the first stamped message gets 0, the next gets 1, and so
                    // on.
                    message.id = msg_id++;
                }
                message.source = source;
                message.source_lsb = source_lsb;
                message.dest = dest;
                message.dest_lsb = dest_lsb;

                var data = message.ToByteArray();
                port.Write(data, 0, data.Length);
                if (message.func_code == (byte)NayaxFN.MDB_TRANSACTION)
                {
                    Log.Info("TX", "ID:" + message.id, "MDB:" + message.mdb_command, Log.HexDump(data));
                }
                else
                {
                    Log.Info("TX", "ID:" + message.id, "FN:" + message.func_code, Log.HexDump(data));
                }
            }
            catch (Exception ex)
            {
                Log.Error("NayaxSystem", ex.Message);
            }
        }

        /// <summary>
        /// Takes messages until one has function code func and, when id is nonzero, the same id.
        /// Every other message it takes is discarded. timeout applies to each TryTake as well as to
        /// the total, so a non-matching message arriving at 1999 ms of a 2000 ms wait starts
        /// another wait of up to 2000 ms.
        /// </summary>
        NayaxMessage WaitNayaxMessage(byte func, int timeout, byte id = 0)
        {
            NayaxMessage msg = null;
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Restart();
            bool control=false;
            while (!control && received_messages.TryTake(out msg, timeout))
            {
                if (msg.func_code == func)
                {
                    // An id of 0 means any id, so a request stamped 0 accepts a reply carrying any
                    // id.
                    control = (id == 0 || msg.id == id);
                }
                if (sw.ElapsedMilliseconds > timeout) break;
            }
            sw.Stop();
            if (control) return msg;
            return null;
        }

        /// <summary>
        /// A frame starts with a 2-byte little-endian length that excludes itself. Bytes are
        /// gathered until length + 2 have arrived, then parsed, and the bytes after the frame move
        /// to the start of the buffer, so every frame of one read is parsed.
        /// </summary>
        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port_in = (SerialPort)sender;
            // Only the bytes already buffered are read, so one frame may span several events.
            int readSize = port_in.BytesToRead;

            if (readSize <= 0) { return; }
            // Reads are capped at the room left in the buffer.
            if (readSize > cmd_buffer.Length - cmd_buffer_pos) readSize = cmd_buffer.Length - cmd_buffer_pos;
            int res = port_in.Read(cmd_buffer, cmd_buffer_pos, readSize);

            cmd_buffer_pos += res;
            // The 2-byte length is read only once more than 2 bytes are held. For example, with 10
            // bytes held and a length of 5, a 7-byte frame is parsed and 3 bytes move to the
            // front.
            while (cmd_buffer_pos > 2)
            {
                ushort dataSize = BitConverter.ToUInt16(cmd_buffer, 0);
                // A partial frame stays in the buffer until a later event completes it.
                if (cmd_buffer_pos < dataSize + 2) { return; }
                // Used only for the hex dumps in the log.
                var rawdata = new ArraySegment<byte>(cmd_buffer, 0, dataSize + 2);
                NayaxMessage msg = NayaxMessage.ParsePacket(cmd_buffer);
                if (msg != null)
                {
                    if (msg.func_code == (byte)NayaxFN.MDB_TRANSACTION)
                    {
                        Log.Info("RX", "ID:" + msg.id, "MDB:" + msg.mdb_command, Log.HexDump(rawdata.ToArray()));
                    }
                    else
                    {
                        Log.Info("RX", "ID:" + msg.id, "FN:" + msg.func_code, Log.HexDump(rawdata.ToArray()));
                    }
                    // The collection was created without a bound, so this add does not wait.
                    received_messages.TryAdd(msg);
                }
                else
                {
                    Log.Error("RX", "Parser error", Log.HexDump(rawdata.ToArray()));
                }
                // Done on both success and parse error, so one bad frame does not corrupt the next.
                cmd_buffer_pos -= dataSize + 2;
                // Array.Copy handles overlapping source and destination ranges, so shifting the
                // rest of the buffer down within the same array is sound.
                Array.Copy(cmd_buffer, dataSize + 2, cmd_buffer, 0, cmd_buffer_pos);
            }
        }

        /// <summary>
        /// Runs NayaxOp on the thread pool so the window stays responsive during waits of up to 60
        /// s. Every click starts another run.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Task.Run(() => { NayaxOp(); });
        }

        public NayaxTest()
        {
            InitializeComponent();
            received_messages = new BlockingCollection<NayaxMessage>();
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose rather than from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two controls and wires button1's Click event to button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(39, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(189, 23);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(487, 96);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // NayaxTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button1);
            this.Name = "NayaxTest";
            this.Text = "NayaxTest";
            this.ResumeLayout(false);
        }
    }
}
