/*
 * Builds and parses framed reader packets, each with a 9-byte header, an optional body and a
 * trailing CRC-16. Static factories fill the header and body of outgoing messages, and ToByteArray
 * frames them and appends the CRC. ParsePacket checks the length and CRC of incoming bytes, then
 * dispatches on the function code. Configuration bodies fill the config fields, and MDB bodies set
 * mdb_command with any amount. Transfer-data bodies are kept raw until GetTransferData splits them
 * into entries keyed by tag name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TostOtomatv1.PaymentSystem
{
    public class NayaxMessage
    {
        /// <summary>
        /// Function codes for the header's func_code byte. ParseBody accepts a body only for
        /// RESPONSE_MESSAGE, CONFIG_MESSAGE, MDB_MESSAGE and TRANSFER_DATA.
        /// </summary>
        public const byte RESPONSE_MESSAGE = 0;        
        public const byte RESET_MESSAGE = 1;
        public const byte FIRMWARE_INFO = 5;
        public const byte CONFIG_MESSAGE = 6;
        public const byte KEEP_ALIVE = 7;
        public const byte MDB_MESSAGE = 128;

        public const byte TRANSFER_DATA = 10;
        /// <summary>
        /// Tag bytes in a TRANSFER_DATA body. Numbering starts at 1 and counts up, so
        /// cc_last_4_digits is 13 and product_price is 15. GetTransferData uses these names as
        /// keys.
        /// </summary>
        public enum TransferDataTags
        {
            transaction_id = 1,
            choose_prod_timeout,
            card_type, // 3 - PIN+SIG, 4 - PIN, 5 - CASH, 6 - CONTACTLESS, 7 - SIG, 0xff - UNKNOWN
            card_entry_mode, // 0 - NONE, 1 - MANUAL, 2 - SWIPE, 3 - CHIP_CONTACT, 4 - CONTACTLESS
            data_card_bin,
            card_bin_hash,
            prop_card_uid,
            vmc_auth_status,
            com_status,
            excel_type,
            create_layout,
            update_layout,
            cc_last_4_digits,
            product_code,
            product_price
        }

        /// <summary>
        /// Echoes the received id with a single 0x00 body byte, the same value ParseBody accepts as
        /// success for an incoming response.
        /// </summary>
        public static NayaxMessage Responce(byte id)
        {
            NayaxMessage msg = new NayaxMessage();
            msg.func_code = NayaxMessage.RESPONSE_MESSAGE;
            msg.id = id;
            msg.options = 0x00;

            var lst = new List<byte>();
            lst.Add(0x00);
            msg.body = lst.ToArray();

            return msg;
        }

        /// <summary>
        /// The body is six fixed bytes followed by model, serial and version. Each of these is
        /// space-padded to 19 ASCII characters and closed by 0x00, 66 bytes in all; id and options
        /// stay 0.
        /// </summary>
        public static NayaxMessage FirmwareInfo(string serial)
        {
            NayaxMessage msg = new NayaxMessage();
            msg.func_code = NayaxMessage.FIRMWARE_INFO;
            
            var lst = new List<byte>();
            lst.Add(0x00);            
            lst.Add(0x07);
            lst.Add(0x00);
            lst.Add(0x01);
            lst.Add(0x00);
            lst.Add(0x00);
            // Unique ID 19 byte
            var model = "marshall-cs-sdk";
            model = model.PadRight(19);
                        
            lst.AddRange(StringHelperClass.GetBytes(model, Encoding.ASCII));
            lst.Add(0x00);

            // The serial is cut to 19 first, because PadRight never shortens and a longer serial
            // would widen its field.
            if (serial.Length > 19)
                serial = serial.Substring(0, 19);
            serial = serial.PadRight(19);
            lst.AddRange(StringHelperClass.GetBytes(serial, Encoding.ASCII));
            lst.Add(0x00);

            var ver = "0.0.2.5";
            ver = ver.PadRight(19);
            lst.AddRange(StringHelperClass.GetBytes(ver, Encoding.ASCII));
            lst.Add(0x00);
            
            msg.body = lst.ToArray();
            return msg;
        }

        /// <summary>
        /// The two body bytes carry the command. mdb_command is only set on the object and is not
        /// written by ToByteArray.
        /// </summary>
        public static NayaxMessage ReaderEnable()
        {
            NayaxMessage msg = new NayaxMessage();
            msg.func_code = MDB_MESSAGE;
            msg.options = 0x01;
            var lst = new List<byte>();
            msg.mdb_command = 1401;
            lst.Add(0x14);
            lst.Add(0x01);
            msg.body = lst.ToArray();
            return msg;
        }

        public static NayaxMessage ReaderDisable()
        {
            NayaxMessage msg = new NayaxMessage();
            msg.func_code = MDB_MESSAGE;
            msg.options = 0x01;
            var lst = new List<byte>();
            msg.mdb_command = 1400;
            lst.Add(0x14);
            lst.Add(0x00);
            msg.body = lst.ToArray();
            return msg;
        }

        public static NayaxMessage KeepAlive()
        {
            NayaxMessage msg = new NayaxMessage();
            msg.func_code = KEEP_ALIVE;            
            // Options bit 0 is what ParsePacket reads as ResponseRequired. With no body the framed
            // packet is 11 bytes.
            msg.options = 0x01;            
            msg.body = null;
            return msg;
        }

        /// <summary>
        /// The body is 0x13 0x00, then price and product as two bytes each in BitConverter's
        /// machine byte order (little-endian on common hardware), six bytes in all. The price must
        /// fit a ushort, at most 65535.
        /// </summary>
        public static NayaxMessage VendRequest(ushort price, ushort product)
        {
            NayaxMessage msg = new NayaxMessage();
            msg.func_code = MDB_MESSAGE;
            msg.options = 0x01;
            var lst = new List<byte>();
            msg.mdb_command = 1300;
            lst.Add(0x13);
            lst.Add(0x00);
            lst.AddRange(BitConverter.GetBytes(price));
            lst.AddRange(BitConverter.GetBytes(product));
            msg.body = lst.ToArray();            
            return msg;
        }

        /// <summary>
        /// Four-byte body: 0x13 0x02 and the product number.
        /// </summary>
        public static NayaxMessage VendSuccess(ushort product)
        {
            NayaxMessage msg = new NayaxMessage();
            msg.func_code = MDB_MESSAGE;
            msg.options = 0x01;
            var lst = new List<byte>();
            msg.mdb_command = 1302;
            lst.Add(0x13);
            lst.Add(0x02);
            lst.AddRange(BitConverter.GetBytes(product));
            msg.body = lst.ToArray();
            return msg;
        }

        public static NayaxMessage SessionComplete()
        {
            NayaxMessage msg = new NayaxMessage();
            msg.func_code = MDB_MESSAGE;
            msg.options = 0x01;
            var lst = new List<byte>();
            msg.mdb_command = 1304;
            lst.Add(0x13);
            lst.Add(0x04);
            msg.body = lst.ToArray();
            return msg;
        }

        /// <summary>
        /// The frame is a 2-byte length, then options, id, source, source_lsb, dest, dest_lsb and
        /// func_code, then the body and a 2-byte CRC. packet_len counts the 9 header bytes plus the
        /// body but not the CRC, so a 2-byte body gives packet_len 11 and a 13-byte array.
        /// </summary>
        public byte[] ToByteArray()
        {
            packet_len = 9;
            if (body != null)
                packet_len += (ushort)body.Length;

            var lst = new List<byte>();
            lst.AddRange(BitConverter.GetBytes(packet_len));
            lst.Add(options);
            lst.Add(id);
            lst.Add(source);
            lst.Add(source_lsb);
            lst.Add(dest);
            lst.Add(dest_lsb);
            lst.Add(func_code);

            if (body != null)
                lst.AddRange(body);
            // Two zero bytes reserve the CRC slots at the final array size. The Count - 2 length
            // below keeps them out of the CRC.
            lst.Add(0x00);
            lst.Add(0x00);

            
            var s1 = lst.ToArray();
            var crc = BitConverter.GetBytes(Calc_CRC_CCITT(s1, 0, lst.Count - 2, SEED_CCITT));
            // Written in BitConverter's byte order, the same order ParsePacket uses to read the
            // CRC back.
            s1[s1.Length - 2] = crc[0];
            s1[s1.Length - 1] = crc[1];

            return s1;
        }

        /// <summary>
        /// Returns null for a buffer shorter than packet_len + 2, a CRC mismatch, or a body
        /// ParseBody rejects. Example: packet_len 11 needs 13 bytes. The CRC covers bytes 0 to 10
        /// and is read from bytes 11 and 12, and the body is bytes 9 and 10.
        /// </summary>
        public static NayaxMessage ParsePacket(byte[] buffer)
        {
            NayaxMessage msg = new NayaxMessage();
            msg.packet_len = BitConverter.ToUInt16(buffer, 0);
            if (buffer.Length < msg.packet_len + 2)
            {                
                Loging.Log.Error("NayaxMessage", "Wrong buffer length");
                return null;
            }

            msg.options = buffer[2];
            msg.ResponseRequired = (msg.options & 0x01) > 0;
            msg.id = buffer[3];
            msg.source = buffer[4];
            msg.source_lsb = buffer[5];
            msg.dest = buffer[6];
            msg.dest_lsb = buffer[7];
            msg.func_code = buffer[8];

            // With packet_len 9 or less there is no body and ParseBody is skipped. So a bodiless
            // KEEP_ALIVE parses, while one with a body is rejected.
            var body_len = msg.packet_len - 9;

            var crc = Calc_CRC_CCITT(buffer, 0, msg.packet_len, SEED_CCITT);
            msg.crc16 = BitConverter.ToUInt16(buffer, msg.packet_len);
            if (msg.crc16 != crc)
            {
                Loging.Log.Error("NayaxMessage", "CRC Error.");
                return null;
            }

            if (body_len > 0)
            {
                ArraySegment<byte> a = new ArraySegment<byte>(buffer, 9, body_len);
                msg.body = a.ToArray();

                if (!msg.ParseBody())
                    return null;
            }
            else
                msg.body = null;

            return msg;
        }

        /// <summary>
        /// Any function code outside these four cases leaves res false.
        /// </summary>
        public bool ParseBody()
        {
            bool res = false;
            switch(func_code)
            {
                case RESPONSE_MESSAGE:
                    if (body[0] == 0)
                        res = true;
                break;
                case CONFIG_MESSAGE:
                    res = ParseConfigBody();
                break;
                case MDB_MESSAGE:
                    res = ParseMDBBody();
                break;
                // Accepted without parsing; GetTransferData splits the body when asked.
                case TRANSFER_DATA:
                    res = true;
                break;
            }
            return res;
        }

        /// <summary>
        /// The fixed offsets need a body of at least 33 bytes, since max_msg_len sits at 31 and 32.
        /// A shorter body throws inside the try and the method returns false.
        /// </summary>
        private bool ParseConfigBody()
        { 
            try
            {
                prot_ver = BitConverter.ToUInt16(body, 0);
                dev_src_id = body[2];
                // Four bytes at offsets 3 to 6, cast to int.
                keepalive_interval_ms = (int)BitConverter.ToUInt32(body, 3);
                language = body[7];

                country_code = new byte[3];
                country_code[0] = body[8];
                country_code[1] = body[9];
                country_code[2] = body[10];

                currency_code = new byte[3];
                currency_code[0] = body[11];
                currency_code[1] = body[12];
                currency_code[2] = body[13];
                decimal_place = body[14];

                vpos_serial = new byte[16];
                Array.Copy(body, 15, vpos_serial, 0, 16);
                max_msg_len = BitConverter.ToUInt16(body, 31);
            }
            catch(Exception ex)
            {
                Loging.Log.Error("NayaxMessage", "ParseConfigBody", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads tag-length-value entries: a tag byte, a length byte, then that many value bytes.
        /// Example: 0D 02 12 34 yields key cc_last_4_digits with value 12 34. Dictionary.Add throws
        /// on an unknown tag (null name) or a repeated one, and Array.Copy throws if a length runs
        /// past the body.
        /// </summary>
        public Dictionary<string, byte[]> GetTransferData()
        {
            Dictionary<string, byte[]> dict = new Dictionary<string, byte[]>(); 
            
            for (int i = 0; i < body.Length; )
            {
                var Tag = body[i++];
                var Length = body[i++];

                string s = Enum.GetName(typeof(TransferDataTags), Tag);
                byte[] value = new byte[Length];
                Array.Copy(body, i, value, 0, Length);
                dict.Add(s, value);

                i += Length;
            }

            return dict;
        }

        /// <summary>
        /// Matches the first body byte against codes 3 to 7. BEGIN_SESSION reads default_credit and
        /// VEND_APPROVED reads vend_amount from bytes 1 and 2. Any other byte returns false, which
        /// makes ParsePacket return null.
        /// </summary>
        private bool ParseMDBBody()
        {
            if (body[0] == MDB_BEGIN_SESSION)
            {
                mdb_command = MDB_BEGIN_SESSION;
                default_credit = BitConverter.ToUInt16(body, 1);
                return true;
            }

            if (body[0] == MDB_CANCEL_SESSION)
            {
                mdb_command = MDB_CANCEL_SESSION;
                return true;
            }

            if (body[0] == MDB_VEND_APPROVED)
            {
                mdb_command = MDB_VEND_APPROVED;
                vend_amount = BitConverter.ToUInt16(body, 1);
                return true;
            }

            if (body[0] == MDB_VEND_DENIED)
            {
                mdb_command = MDB_VEND_DENIED;                
                return true;
            }

            if (body[0] == MDB_END_SESSION)
            {
                mdb_command = MDB_END_SESSION;
                return true;
            }

            return false;
        }


        /// <summary>
        /// One MSB-first CRC-16 step with polynomial 0x1021. The loop computes the table value for
        /// (high CRC byte XOR input), which is XORed with the CRC shifted left by 8; the ushort
        /// cast drops the high bits.
        /// </summary>
        private static ushort CRC_CCITT(ushort Crc, byte _byte)
        {
            ushort PLCrc = 0;
            ushort oldByte = (ushort)(_byte & 0xff);
            ushort CRCOut_L = (ushort)((Crc >> 8) ^ oldByte);
            CRCOut_L <<= 8;

            for (byte i = 0; i < 8; i++)
            {
                if (((PLCrc ^ CRCOut_L) & 0x8000) != 0)
                
                    PLCrc = (ushort)((PLCrc << 1) ^ POLYNOMIAL_CCITT);              
                else
                    PLCrc <<= 1;

                CRCOut_L <<= 1;
            }
            
            return (ushort)((Crc << 8) ^ PLCrc);            
        }

        /// <summary>
        /// Feeds len bytes from start_index through CRC_CCITT, starting from the seed; both callers
        /// pass SEED_CCITT.
        /// </summary>
        private static ushort Calc_CRC_CCITT(byte[] buf, int start_index, int len, ushort seed)
        {
            ushort wCRCWord = seed;
            for(int i=start_index; i < (start_index + len); ++i)
            {
                wCRCWord = CRC_CCITT(wCRCWord, buf[i]);
            }
            return wCRCWord;
        }

        public const ushort POLYNOMIAL_CCITT = 0x1021;	    // CCITT polynomial
        public const ushort SEED_CCITT = 0x0000;
        /// <summary>
        /// Header fields in wire order. ToByteArray recomputes packet_len, and ParsePacket reads it
        /// from the first two bytes.
        /// </summary>
        public ushort packet_len;
        public byte options;
        public bool ResponseRequired;
        public byte id;
        public byte source;
        public byte source_lsb;
        public byte dest;
        public byte dest_lsb;
        public byte func_code;
        public byte[] body;
        public ushort crc16;

            //CONFIGURATION,	
        public ushort prot_ver;
        /// <summary>
        /// Fields through max_msg_len are filled only by ParseConfigBody for CONFIG_MESSAGE
        /// packets.
        /// </summary>
        public byte dev_src_id;
        public int keepalive_interval_ms;
        public byte language;
        public byte[] country_code;
        public byte[] currency_code;
        public byte decimal_place;
        public byte[] vpos_serial;
        public ushort max_msg_len;
            
            //MDB_MESSAGE
        public int mdb_command;
        public const int MDB_BEGIN_SESSION = 3; // Begin Session	Device to Host	Used to inform the VMC about the customer credit can be used for the product purchase
        public const int MDB_CANCEL_SESSION = 4; // Cancel Session	Device to Host	Used to request the VMC to release reserved funds. VMC will send the result back to device via USER_INTERFACE_DATA_HU message
	    public const int MDB_VEND_APPROVED = 5; // Vend Approved	Device to Host	Used to inform the VMC of a vend request approval
	    public const int MDB_VEND_DENIED = 6; // Vend Denied	Device to Host	Used to inform the VMC that the purchase was cancelled (used only for the Cancel Vend requests and NOT for the declining of the Vend request. ‘Vend Denied’ can be sent directly to VMC without a request)
        public const int MDB_END_SESSION = 7; //End Session	Device to Host	Used to deactivate the Cashless Peripheral.
        /// <summary>
        /// Read from body bytes 1 and 2 for BEGIN_SESSION; vend_amount is read the same way for
        /// VEND_APPROVED.
        /// </summary>
        public ushort default_credit;
	    public ushort vend_amount;


    }
}
