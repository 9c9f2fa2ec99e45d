/*
 * Exercises the card reader's packet format and the card payment path. Packets are built with
 * NayaxMessage.ToByteArray and read back with ParsePacket, which returns null for any packet it
 * rejects. The configuration and transfer-data tests lay out bodies byte by byte and check the
 * fields read from them. A pseudo-terminal pair carries reader bytes to the private DataReceived
 * handlers of NayaxSystem and NayaxTest, and the last test selects card payment with a port that
 * does not exist.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TostOtomatv1.PaymentSystem;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// Packets written here as the card reader would send them, and card payment with no reader.
    /// </summary>
    public class NayaxMessageTests
    {
        /// <summary>
        /// Fixed header values, with options 0x01, let the tests check id, the destination fields
        /// and ResponseRequired; an empty body is stored as null so that body-less packets can be
        /// built.
        /// </summary>
        private static byte[] Packet(byte func, params byte[] body)
        {
            var msg = new NayaxMessage { func_code = func, options = 0x01, id = 7, source = 1, source_lsb = 2, dest = 3, dest_lsb = 51, body = body.Length > 0 ? body : null };
            return msg.ToByteArray();
        }

        [Fact]
        public void ReaderPacketRoundTripsThroughToByteArrayAndParsePacket()
        {
            byte[] raw = Packet(NayaxMessage.MDB_MESSAGE, (byte)NayaxMDB.VEND_APPROVED, 0xE2, 0x04);
            // The first two bytes are a little-endian length that does not count themselves.
            Assert.Equal(raw.Length - 2, BitConverter.ToUInt16(raw, 0));

            NayaxMessage msg = NayaxMessage.ParsePacket(raw);
            Assert.Equal(7, msg.id);
            Assert.True(msg.ResponseRequired);
            Assert.Equal(3, msg.dest);
            Assert.Equal(51, msg.dest_lsb);
            Assert.Equal((int)NayaxMDB.VEND_APPROVED, msg.mdb_command);
            // The amount bytes 0xE2, 0x04 read little-endian as 0x04E2 = 1250.
            Assert.Equal(1250, msg.vend_amount);

            msg = NayaxMessage.ParsePacket(Packet(NayaxMessage.MDB_MESSAGE, (byte)NayaxMDB.BEGIN_SESSION, 0x10, 0x27));
            Assert.Equal((int)NayaxMDB.BEGIN_SESSION, msg.mdb_command);
            // The bytes 0x10, 0x27 read little-endian as 0x2710 = 10000 for the default credit.
            Assert.Equal(10000, msg.default_credit);
            Assert.Equal((int)NayaxMDB.VEND_DENIED, NayaxMessage.ParsePacket(Packet(NayaxMessage.MDB_MESSAGE, (byte)NayaxMDB.VEND_DENIED)).mdb_command);
            // An MDB command byte that the parser does not handle gives null.
            Assert.Null(NayaxMessage.ParsePacket(Packet(NayaxMessage.MDB_MESSAGE, 0x13, 0x00)));

            NayaxMessage reset = NayaxMessage.ParsePacket(Packet(NayaxMessage.RESET_MESSAGE));
            Assert.Equal((byte)NayaxFN.RESET, reset.func_code);
            // A reset packet carries no body, so body stays null.
            Assert.Null(reset.body);
        }

        [Fact]
        public void BadPacketsGiveNull()
        {
            byte[] raw = Packet(NayaxMessage.RESPONSE_MESSAGE, 0x00);
            Assert.NotNull(NayaxMessage.ParsePacket(raw));

            byte[] corrupt = (byte[])raw.Clone();
            // Changing a single byte makes an otherwise valid packet fail to parse.
            corrupt[9] ^= 0xFF;
            Assert.Null(NayaxMessage.ParsePacket(corrupt));

            // A packet one byte short is rejected.
            Assert.Null(NayaxMessage.ParsePacket(raw.Take(raw.Length - 1).ToArray()));
            // Also rejected: a response whose body byte is 1, an unknown function code, and a
            // configuration body far shorter than the 33 bytes used below.
            Assert.Null(NayaxMessage.ParsePacket(Packet(NayaxMessage.RESPONSE_MESSAGE, 0x01)));
            Assert.Null(NayaxMessage.ParsePacket(Packet(0x55, 0x00)));
            Assert.Null(NayaxMessage.ParsePacket(Packet(NayaxMessage.CONFIG_MESSAGE, 0x01, 0x00)));
        }

        [Fact]
        public void ConfigurationBodyIsRead()
        {
            // The layout traced by the asserts is byte 0 protocol version, byte 2 source id, bytes
            // 3–6 keepalive as little-endian uint 750, bytes 11–13 currency code, byte 14 decimal
            // places, byte 15 onward serial, and bytes 31–32 maximum message length 512.
            byte[] body = new byte[33];
            body[0] = 2;
            body[2] = 9;
            BitConverter.GetBytes(750u).CopyTo(body, 3);
            body[7] = 1;
            new byte[] { (byte)'T', (byte)'U', (byte)'R' }.CopyTo(body, 11);
            body[14] = 2;
            body[15] = (byte)'S';
            BitConverter.GetBytes((ushort)512).CopyTo(body, 31);

            NayaxMessage msg = NayaxMessage.ParsePacket(Packet(NayaxMessage.CONFIG_MESSAGE, body));
            Assert.Equal((byte)NayaxFN.CONFIGURATION, msg.func_code);
            Assert.Equal(2, msg.prot_ver);
            Assert.Equal(9, msg.dev_src_id);
            Assert.Equal(750, msg.keepalive_interval_ms);
            Assert.Equal("TUR", System.Text.Encoding.ASCII.GetString(msg.currency_code));
            Assert.Equal(2, msg.decimal_place);
            Assert.Equal((byte)'S', msg.vpos_serial[0]);
            Assert.Equal(512, msg.max_msg_len);
        }

        [Fact]
        public void TransferDataIsSplitByTag()
        {
            // Each entry is a tag byte, a length byte and that many value bytes: 3,1,6 gives
            // card_type 6; 4,1,4 gives card_entry_mode 4; 5,6 and six digits give data_card_bin;
            // 13,2 gives the two last-digit bytes; and 1,8 gives an eight-byte little-endian
            // transaction_id of 1.
            byte[] body = { 3, 1, 6, 4, 1, 4, 5, 6, (byte)'4', (byte)'5', (byte)'4', (byte)'3', (byte)'2', (byte)'1', 13, 2, 0x12, 0x34, 1, 8, 1, 0, 0, 0, 0, 0, 0, 0 };
            NayaxMessage msg = NayaxMessage.ParsePacket(Packet(NayaxMessage.TRANSFER_DATA, body));
            Assert.Equal((byte)NayaxFN.VAS_EVENT_STATE, msg.func_code);

            var data = msg.GetTransferData();
            Assert.Equal(new byte[] { 6 }, data["card_type"]);
            Assert.Equal(new byte[] { 4 }, data["card_entry_mode"]);
            Assert.Equal("454321", System.Text.Encoding.ASCII.GetString(data["data_card_bin"]));
            Assert.Equal("12 34", Loging.Log.HexDump(data["cc_last_4_digits"]));
            Assert.Equal(1UL, BitConverter.ToUInt64(data["transaction_id"], 0));
        }

        /// <summary>
        /// The reader's bytes as the serial port's DataReceived hands them to the card payment and
        /// to the reader test form (Mono's port never raises it, so the handler is called here as
        /// the port would call it): a frame split over two reads, the rest of it coming with a
        /// burst of frames larger than one read.
        /// </summary>
        [Fact]
        public void FramesThatArriveTogetherAreEachQueued()
        {
            // Port_DataReceived and received_messages are private instance members, so they are
            // reached through reflection.
            const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
            string dir = Path.Combine(Path.GetTempPath(), "nayax-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // These are the two ends of a pseudo-terminal pair: the reader end is written to and
            // the program end is read from.
            string programEnd = Path.Combine(dir, "program"), readerEnd = Path.Combine(dir, "reader");
            byte[] frame = Packet(NayaxMessage.RESPONSE_MESSAGE, 0x00);
            // Five bytes of one frame go first, and the rest brings that frame's remaining bytes
            // plus 100 whole frames, so 101 frames in total must be queued.
            byte[] rest = frame.Skip(5).Concat(Enumerable.Repeat(frame, 100).SelectMany(f => f)).ToArray();
            using (var procs = new Procs())
            {
                procs.PtyPair(programEnd, readerEnd);
                // The same bytes go both to NayaxSystem and to the NayaxTest form, which is
                // created on the UI thread.
                foreach (object handler in new object[] { new NayaxSystem(null), UI.Run(() => new NayaxTest()) })
                using (var port = new SerialPort(programEnd))
                using (var reader = new SerialPort(readerEnd))
                {
                    port.Open();
                    reader.Open();
                    MethodInfo dataReceived = handler.GetType().GetMethod("Port_DataReceived", any);
                    foreach (byte[] bytes in new[] { frame.Take(5).ToArray(), rest })
                    {
                        reader.Write(bytes, 0, bytes.Length);
                        // All written bytes must be buffered before the handler runs, so the split
                        // falls exactly where intended.
                        Assert.True(SpinWait.SpinUntil(() => port.BytesToRead == bytes.Length, 5000), "bytes not arrived");
                        while (port.BytesToRead > 0) dataReceived.Invoke(handler, new object[] { port, null });
                    }
                    // 101 is the split frame plus the 100 frames that followed it.
                    Assert.Equal(101, ((BlockingCollection<NayaxMessage>)handler.GetType().GetField("received_messages", any).GetValue(handler)).Count);
                    if (handler is Form form) UI.Run(() => form.Dispose());
                }
            }
        }

        [Fact]
        public void CardPaymentWithNoReaderReportsItAndComesBack()
        {
            string dir = PaymentTests.OrderOneAyran(false);
            // Points the reader at a port path that does not exist, so opening it fails.
            Properties.Settings.Default["NayaxPort"] = "/dev/nayax-missing";
            using var run = new PaymentRun(12.5m);
            var shown = new List<string>();
            // The handler is added on the UI thread and records every message shown, in order.
            UI.Run(() => run.Model.CreditMessageChanged += (s, e) => shown.Add(run.Model.CreditMessage));
            run.Select(PaymentViewModel.PaymentTypes.Cashless);
            // Card mode is entered as soon as card payment is selected, and the failure then
            // returns to selection.
            Assert.Equal(UIModes.CreditPage, run.Model.CurrentUIMode);
            run.WaitFor(() => run.Model.CurrentUIMode == UIModes.SelectionPage);

            Assert.Equal(new[] { "Lütfen bekleyin ve kartınızı TAKMAYIN. Cihaz hazırlanıyor.",
                "Bağlantı sağlanamadı. Lütfen başka bir ödeme yöntemi seçin veya daha sonra tekrar deneyin." }, run.Ui(() => shown.ToArray()));
            // The failure is also written as a single mail record carrying the reader's error tag,
            // and no payment is saved.
            Assert.Contains("NAYAX ERROR", File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "mails")).Single()));
            using (var db = new tostdbEntities())
                Assert.Empty(db.Payments);
        }
    }
}
