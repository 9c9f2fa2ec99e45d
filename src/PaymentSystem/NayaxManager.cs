/*
 * Takes one card payment through the marshall SDK for a set amount. ActivateNayax configures and
 * starts the framework, waits for onReady and opens a vend session. The SDK then calls back on
 * this object. onSessionBegin sends a vend request for Tutar scaled to the reader's decimal
 * places, onTransferData records card details, and onVendApproved or onVendDenied raise SessionEnd
 * with the amount converted back to currency units. Tutar, the card fields and TransactionID are
 * shared state across these callbacks. DeActivateNayax closes the session and stops the framework.
 */
using com.bitmick.marshall.models;
using com.bitmick.marshall.protocol;
using System;
using System.Text;

namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// This instance is the vend callback object: Initialize registers it, so the overrides below
    /// run when the SDK calls back.
    /// </summary>
    public class NayaxManager : com.bitmick.marshall.protocol.vmc_vend_t.vend_callbacks_t
    {
        /// <summary>
        /// Payload for both events. SessionStart always carries Result true, and SessionEnd carries
        /// false for a denied vend.
        /// </summary>
        public class Nayax_EventArgs
        {
            public decimal Amount;
            public bool Result;
            public ulong TransactionID;
        }

        public delegate void NayaxEventHander(object sender, Nayax_EventArgs e);

        public event NayaxEventHander SessionStart;
        public event NayaxEventHander SessionEnd;

        protected virtual void OnSessionStart(Nayax_EventArgs e)
        {
            SessionStart?.Invoke(this, e);
        }

        protected virtual void OnSessionEnd(Nayax_EventArgs e)
        {
            SessionEnd?.Invoke(this, e);
        }


        /// <summary>
        /// Created by Initialize. DeActivateNayax tests it for null, so it can be called before any
        /// activation.
        /// </summary>
        public com.bitmick.marshall.protocol.vmc_framework vmc_instance;
        public com.bitmick.marshall.models.vmc_configuration vmc_config;
        /// <summary>
        /// Nulled before each session start and filled by onSessionBegin with the vend request sent
        /// to the reader.
        /// </summary>
        public vmc_vend_t.vend_session_t session;

        
        public int SwipeType = 0;
        public int CardType = 0;
        public ulong TransactionID = 0;
        /// <summary>
        /// Amount in currency units for the current activation; onSessionBegin scales it to the
        /// reader's integer price.
        /// </summary>
        public decimal Tutar = 0;
        /// <summary>
        /// Filled by onTransferData and cleared at each session start, as are CardBin, CardType and
        /// SwipeType.
        /// </summary>
        public string Last4Digits = "";
        public string CardBin = "";

        /// <summary>
        /// Milliseconds ActivateNayax waits for onReady.
        /// </summary>
        public const int TIMEOUT_FOR_READY = 20000;

        /// <summary>
        /// Set by onReady and reset at each activation, letting ActivateNayax block until the
        /// reader reports ready.
        /// </summary>
        System.Threading.ManualResetEventSlim waitReady = new System.Threading.ManualResetEventSlim(false);


        public bool ActivateNayax(decimal tutar)
        {
            try
            {
                Tutar = tutar;
                // Reset before Initialize, so a signal left from an earlier activation cannot
                // release the wait.
                waitReady.Reset();
                if (!Initialize())
                    return false;

                // The wait's result is not used. If onReady does not come within 20 seconds,
                // EnableCashless finds the reader not ready and returns false, and the framework
                // is stopped.
                waitReady.Wait(TIMEOUT_FOR_READY);
                if (!EnableCashless(true))
                {
                    vmc_instance.stop();                    
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Loging.Log.Error("ActivateNayax", e.Message);
                return false;
            }
        }

        public bool DeActivateNayax()
        {
            try
            {
                // Null only when Initialize never created an instance; nothing is then closed and
                // true is still returned.
                if (vmc_instance != null)
                {
                    vmc_instance.vend.session_close(null);
                    vmc_instance.stop();
                }
                return true;
            }
            catch (Exception e)
            {
                Loging.Log.Error("DeActivateNayax", e.Message);
                return false;
            }
        }


        bool Initialize()
        {
            try
            {
                // An empty NayaxPort setting skips all setup and returns false, so ActivateNayax
                // fails without touching the reader.
                if (Properties.Settings.Default.NayaxPort.Length > 0)
                {
                    vmc_instance = vmc_framework.getInstance();
                    vmc_config = new vmc_configuration();
                    vmc_config.port_vpos = Properties.Settings.Default.NayaxPort;
                    vmc_config.port_vpos_baud = 115200;
                    vmc_config.model = "marshall-cs-sdk";
                    vmc_config.serial = Properties.Settings.Default.NayaxSerial;
                    vmc_config.sw_ver = "0.0.2.5";
                    vmc_config.multi_session_support = false;
                    vmc_config.price_not_final_support = false;
                    vmc_config.reader_always_on = false;
                    vmc_config.mag_card_approved_by_vmc_support = false;
                    vmc_config.mifare_approved_by_vmc_support = false;
                    vmc_config.debug = true;
                    vmc_config.dump_packets = true;

                    // The transport, configuration and callbacks are all set before start(), so
                    // events such as onReady reach this object once the framework runs.
                    vmc_instance.link.set_lowlevel(new nayax.lowlevel_serial());
                    vmc_instance.configure(vmc_config);
                    vmc_instance.vend.register_callbacks(this);
                    vmc_instance.socket.register_callbacks(new nayax.socket_callbacks_t());
                    vmc_instance.start();

                    Loging.Log.Info("Cashless", "InitCashless");

                    return true;
                }
            }
            catch (Exception ex)
            {
                Loging.Log.Error("Cashless", "InitCashless", ex.Message);
            }
            return false;
        }

        bool EnableCashless(bool bln)
        {
            try
            {
                if (bln)
                {
                    // Wipes the previous session's card details, so fields a new read does not
                    // send stay empty.
                    Last4Digits = "";
                    CardBin = "";
                    CardType = 0;
                    SwipeType = 0;

                    if (!vmc_instance.vend.is_ready())
                    {
                        Loging.Log.Info("Cashless", "EnableCashless", "Nayax not ready. Session couldn't start.");
                        return false;
                    }

                    Loging.Log.Info("Cashless", "Enable");
                    session = null;
                    vmc_instance.vend.session_start(0);
                }
                else
                {
                    Loging.Log.Info("Cashless", "Disable");
                    // ActivateNayax only uses the true branch; this branch cancels the open
                    // session.
                    vmc_instance.vend.session_cancel();
                }                
                return true;
            }
            catch (Exception ex)
            {
                Loging.Log.Error("Cashless", "EnableCashless", ex.Message);
            }
            return false;
        }


       public override void onReady(vmc_link.vpos_config_t config)
        {
            Loging.Log.Info("Nayax", "OnReady");
            waitReady.Set();
        }

        /// <summary>
        /// Called by the SDK when a card session opens. It sends a vend request for one unit of
        /// product 1 priced at Tutar and then raises SessionStart. An exception is only logged and
        /// SessionStart is not raised.
        /// </summary>
        public override void onSessionBegin(int funds_avail)
        {
            Loging.Log.Info("Cashless", "onSessionBegin", "session began. requesting product vend");
            Nayax_EventArgs x = new Nayax_EventArgs();
            try
            {
                Loging.Log.Info("Cashless", "onSessionBegin", "funds_avail:" + funds_avail);
                int product = 1;
                int quant = 1;
                // Scales by the reader's decimal places and truncates to int: Tutar 12.50 with
                // decimal_place 2 gives 1250, and 12.505 also gives 1250.
                int price = (int)(Tutar * (decimal)Math.Pow(10d, (double)vmc_instance.link.get_config().decimal_place));
                Loging.Log.Info("Casless", "onSessionBegin", "Price:" + price, "Product:" + product, "Quantity:" + quant);
                session = new vmc_vend_t.vend_session_t(product, quant, 1, price);
                vmc_instance.vend.vend_request(session);


                if (vmc_config.mifare_approved_by_vmc_support || vmc_config.mag_card_approved_by_vmc_support)
                {
                    vmc_instance.vend.client_gateway_auth(true);
                }

                x.Amount = Tutar;
                x.Result = true;
                OnSessionStart(x);
            }
            catch (Exception ex)
            {
                Loging.Log.Error("Cashless", "onSessionBegin", ex.Message);
            }
        }

        /// <summary>
        /// Only logs the result; it changes no state and raises no event.
        /// </summary>
        public override void onSettlement(bool success)
        {
            try
            {
                Loging.Log.Info("Cashless", "onSettlement", string.Format("settlement: {0}", (success ? "success" : "fail")));
            }
            catch (Exception ex)
            {
                Loging.Log.Error("Cashless", "onSettlement", ex.Message);
            }
        }

        /// <summary>
        /// Each encode_bitmap bit marks a field present in the message. A field whose bit is clear
        /// is not read, so its earlier value stays.
        /// </summary>
        public override void onTransferData(marshall_t.msg_transfer_data_t msg)
        {
            try
            {
                if ((msg.encode_bitmap & 1024) != 0)
                {
                    // Stored as the hex dump text of the bytes, not as decoded characters.
                    Last4Digits = Loging.Log.HexDump(msg.cc_last_4_digits);
                   
                    Loging.Log.Info("Cashless", "onTransferData", "received cc last 4 digits: " + Last4Digits);                    
                }
                if ((msg.encode_bitmap & 1) != 0)
                {
                    // The transaction id is only logged here; TransactionID is set in
                    // onVendApproved.
                    Loging.Log.Info("Cashless", "onTransferData", "transaction id: " + Loging.Log.HexDump(msg.transaction_id));
                }
                if ((msg.encode_bitmap & 4) != 0)
                {
                    Loging.Log.Info("Cashless", "onTransferData", string.Format("card type : {0}", msg.card_type));
                    CardType = msg.card_type;
                }
                if ((msg.encode_bitmap & 8) != 0)
                {
                    Loging.Log.Info("Cashless", "onTransferData", string.Format("card entry mode : {0}", msg.card_entry_mode));
                    SwipeType = msg.card_entry_mode;
                }
                if ((msg.encode_bitmap & 16) != 0)
                {
                    // Stores the bytes decoded as ASCII, while the log shows them as hex.
                    CardBin = Encoding.ASCII.GetString(msg.card_bin);
                    Loging.Log.Info("Cashless", "onTransferData", "card bin : " + Loging.Log.HexDump(msg.card_bin));
                }
            }
            catch (Exception ex)
            {
                Loging.Log.Error("Cashless", "onTransferData", ex.Message);
            }
        }

        /// <summary>
        /// Converts the approved integer total back using the same decimal places as
        /// onSessionBegin: 1250 with decimal_place 2 gives 12.50. It returns true even when logging
        /// or the event throws.
        /// </summary>
        public override bool onVendApproved(vmc_vend_t.vend_session_t session)
        {
            try
            {
                Loging.Log.Info("Cashless", "onVendApproved", session.funds_avail + "",
                                                              session.session_status + "",
                                                              session.session_type + "",
                                                              session.transaction_id + "");
                decimal islemTutar = (decimal)session.total_price / (decimal)Math.Pow(10d, (double)(vmc_instance.link.get_config().decimal_place));
                Loging.Log.Info("Cashless", "onVendApproved", "Karttan cekilen :" + islemTutar, "Integer:" + session.total_price);
                // Kept in a field so a later onVendDenied reports it.
                TransactionID = session.transaction_id;
                Nayax_EventArgs x = new Nayax_EventArgs();
                x.Amount = islemTutar;
                x.Result = true;
                x.TransactionID = TransactionID;
                OnSessionEnd(x);
            }
            catch (Exception ex)
            {
                Loging.Log.Error("Cashless", "onVendApproved", ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Raises SessionEnd with Result false and the amount that could not be charged.
        /// </summary>
        public override void onVendDenied(vmc_vend_t.vend_session_t session)
        {
            try
            {
                Loging.Log.Info("Cashless", "onVendDenied", session.funds_avail + "",
                                                            session.session_status + "",
                                                            session.session_type + "",
                                                            session.transaction_id + "");


                decimal islemTutar = (decimal)session.total_price / (decimal)Math.Pow(10d, (double)(vmc_instance.link.get_config().decimal_place));
                Loging.Log.Info("Cashless", "onVendDenied", "Karttan cekilemeyen :" + islemTutar, "Integer:" + session.total_price);
                Nayax_EventArgs x = new Nayax_EventArgs();
                x.Amount = islemTutar;
                x.Result = false;
                // This is the id from the last approval, not the denied session's id. It is 0 if
                // this instance has approved no vend yet.
                x.TransactionID = TransactionID;
                OnSessionEnd(x);
            }
            catch(Exception ex)
            {
                Loging.Log.Error("Cashless", "onVendDenied", ex.Message);
            }
        }
    }
}
