/*
 * Carries the card SDK's link over a serial port opened as 8 data bits, no parity and one stop bit
 * at the requested name and baud. A null port stands for the closed state: a failed open leaves it
 * null, and write and read then answer -1.
 */
using System;
using System.IO.Ports;
using com.bitmick.marshall.protocol;
using TostOtomatv1.Loging;

namespace TostOtomatv1.nayax
{
    /// <summary>
    /// The card SDK's transport: the serial port its link writes to and reads from.
    /// </summary>
    public class lowlevel_serial : lowlevel_t
    {
        private SerialPort port;

        public override bool open(string portName, int baud)
        {
            try
            {
                port = new SerialPort(portName, baud, Parity.None, 8, StopBits.One);
                // With this timeout, a read that sees no bytes returns 0 after about 100 ms rather
                // than blocking the caller.
                port.ReadTimeout = 100;
                port.Open();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("lowlevel_serial", "open", ex.Message);
                port = null;
                return false;
            }
        }

        public override void close()
        {
            if (port != null && port.IsOpen)
                port.Close();
            port = null;
        }

        public override int write(byte[] buffer, int size)
        {
            if (port == null) return -1;
            port.Write(buffer, 0, size);
            return size;
        }

        public override int read(byte[] buffer, int size)
        {
            if (port == null) return -1;
            try
            {
                return port.Read(buffer, 0, size);
            }
            catch (TimeoutException)
            {
                return 0;
            }
        }
    }
}
