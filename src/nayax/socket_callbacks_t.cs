/*
 * Receives socket callbacks from vmc_socket_t and keeps only a running count of received bytes.
 * The count is logged per chunk and reset when an FTP transfer finishes; the other callbacks do
 * nothing.
 */
using com.bitmick.marshall.protocol;
using TostOtomatv1.Loging;
using System;

namespace TostOtomatv1.nayax
{
    public class socket_callbacks_t : vmc_socket_t.socket_callbacks_t
    {
        private Int32 received_bytes = 0;

        public override void onReady()
        {
        }

        public override bool onReceive(Byte[] buffer, Int32 size) 
        {
            // The total grows across chunks until onFTPDone resets it, whatever that transfer's
            // status.
            received_bytes += size;
            Log.Info("--->", $"received: {size} bytes, total: {received_bytes}");
            return true;
        }

        public override void onFTPDone(Boolean success) 
        {
            Log.Info("--->", $"finished FTP reception, status: {(success ? "success" : "fail")}");
            received_bytes = 0;
        }

        public override void onSocketOpened() { }
        public override void onSocketClosed() { }
        public override void onSocketError() { }
        public override void onTimerTick(Int64 ms) { }
        public override void onTransmitDone(Boolean success) { }
    }
}
