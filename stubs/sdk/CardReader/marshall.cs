// Stand-in for the card reader maker's SDK (com.bitmick.marshall.*): only the members that
// NayaxManager and nayax/socket_callbacks_t.cs use. It does not speak the reader's protocol: start()
// opens the link's low-level transport on the configured port, and without a reader the vend layer
// never becomes ready, so sessions do not start.
using System;

namespace com.bitmick.marshall.models
{
    public class vmc_configuration
    {
        public string port_vpos;
        public int port_vpos_baud;
        public string model;
        public string serial;
        public string sw_ver;
        public bool multi_session_support;
        public bool price_not_final_support;
        public bool reader_always_on;
        public bool mag_card_approved_by_vmc_support;
        public bool mifare_approved_by_vmc_support;
        public bool debug;
        public bool dump_packets;
    }
}

namespace com.bitmick.marshall.protocol
{
    using com.bitmick.marshall.models;

    /// <summary>
    /// The transport the link reads and writes; the program hands in its own.
    /// </summary>
    public abstract class lowlevel_t
    {
        public abstract bool open(string port, int baud);
        public abstract void close();
        public abstract int write(byte[] buffer, int size);
        public abstract int read(byte[] buffer, int size);
    }

    public class vmc_link
    {
        public class vpos_config_t
        {
            public int decimal_place = 2;
        }

        internal lowlevel_t lowlevel;
        private readonly vpos_config_t config = new vpos_config_t();

        public void set_lowlevel(lowlevel_t ll)
        {
            lowlevel = ll;
        }

        public vpos_config_t get_config()
        {
            return config;
        }
    }

    public class marshall_t
    {
        public class msg_transfer_data_t
        {
            public int encode_bitmap;
            public byte[] cc_last_4_digits = new byte[0];
            public byte[] transaction_id = new byte[0];
            public byte[] card_bin = new byte[0];
            public int card_type;
            public int card_entry_mode;
        }
    }

    public class vmc_vend_t
    {
        public class vend_callbacks_t
        {
            public virtual void onReady(vmc_link.vpos_config_t config) { }
            public virtual void onSessionBegin(int funds_avail) { }
            public virtual void onSettlement(bool success) { }
            public virtual void onTransferData(marshall_t.msg_transfer_data_t msg) { }
            public virtual bool onVendApproved(vend_session_t session) { return true; }
            public virtual void onVendDenied(vend_session_t session) { }
        }

        public class vend_session_t
        {
            public int product;
            public int quantity;
            public int unit;
            public int total_price;
            public int funds_avail;
            public int session_status;
            public int session_type;
            public ulong transaction_id;

            public vend_session_t(int product, int quantity, int unit, int price)
            {
                this.product = product;
                this.quantity = quantity;
                this.unit = unit;
                total_price = price;
            }
        }

        internal vend_callbacks_t callbacks;
        internal bool ready;

        public void register_callbacks(vend_callbacks_t cb) { callbacks = cb; }
        public bool is_ready() { return ready; }
        public void session_start(int funds) { }
        public void session_cancel() { }
        public void session_close(object reason) { }
        public void vend_request(vend_session_t session) { }
        public void client_gateway_auth(bool approved) { }
    }

    public class vmc_socket_t
    {
        public class socket_callbacks_t
        {
            public virtual void onReady() { }
            public virtual bool onReceive(byte[] buffer, int size) { return true; }
            public virtual void onFTPDone(bool success) { }
            public virtual void onSocketOpened() { }
            public virtual void onSocketClosed() { }
            public virtual void onSocketError() { }
            public virtual void onTimerTick(long ms) { }
            public virtual void onTransmitDone(bool success) { }
        }

        internal socket_callbacks_t callbacks;

        public void register_callbacks(socket_callbacks_t cb) { callbacks = cb; }
    }

    public class vmc_framework
    {
        private static vmc_framework instance;

        public vmc_link link = new vmc_link();
        public vmc_vend_t vend = new vmc_vend_t();
        public vmc_socket_t socket = new vmc_socket_t();
        private vmc_configuration config;

        public static vmc_framework getInstance()
        {
            return instance ?? (instance = new vmc_framework());
        }

        public void configure(vmc_configuration cfg) { config = cfg; }

        /// <summary>
        /// Opens the transport; with no reader answering, the vend layer stays not ready.
        /// </summary>
        public void start()
        {
            vend.ready = false;
            if (link.lowlevel != null && config != null)
                link.lowlevel.open(config.port_vpos, config.port_vpos_baud);
        }

        public void stop()
        {
            vend.ready = false;
            if (link.lowlevel != null)
                link.lowlevel.close();
        }
    }
}
