/*
 * Tests the mail path in two halves. MailRecorder.Write turns an alert into a JSON record in the
 * MailDir folder and addresses it by looking up its tag in TagList.json. clsMailer.SendReportMail
 * sends those records over SMTP and deletes each one once it is sent. Each test points MailDir,
 * and for sending also the SMTP host and port, at fresh temporary locations through the settings
 * object.
 */
using System;
using System.IO;
using System.Linq;
using MimeKit;
using Newtonsoft.Json;
using TostOtomatv1.MailSystem;
using Xunit;

namespace TostOtomatv1.Tests
{
    public class MailTests
    {
        /// <summary>
        /// A new GUID-named folder for each call keeps each step's records apart from earlier ones.
        /// </summary>
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Sorted by path, so the records come back in a stable order for indexing.
        /// </summary>
        static MailRecord[] Records(string dir) =>
            Directory.GetFiles(dir, "*.json").OrderBy(f => f).Select(f => JsonConvert.DeserializeObject<MailRecord>(File.ReadAllText(f))).ToArray();

        [Fact]
        public void AlertRecordGoesToTagRecipientsOrDefault()
        {
            string mailDir = NewDir();
            Properties.Settings.Default["MailDir"] = mailDir;
            // The shipped TagList.json gives an unknown tag the Default recipients.
            MailRecorder.Write("NAYAX ERROR", "CreditSystem", "Bağlantı sağlanamadı.");
            // With the shipped tag list, an unknown tag falls back to the Default recipients.
            Assert.Equal("<Operator>operator@customer.example", Records(mailDir).Single().MailTo);

            // The shipped tag list is saved here and written back in finally, so later tests see
            // it unchanged even if an assertion fails.
            string tagList = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TagList.json");
            string shipped = File.ReadAllText(tagList);
            try
            {
                // CARD has a named recipient list separated by a semicolon, and every other tag
                // goes to Default.
                File.WriteAllText(tagList, "{\"CARD\":\"<Kart Sorumlusu>kart@x.example;destek@x.example\",\"Default\":\"ops@x.example\"}");
                mailDir = NewDir();
                Properties.Settings.Default["MailDir"] = mailDir;
                MailRecorder.Write("CARD", "NayaxSystem", "a", "b");
                MailRecorder.Write("OTHER", "CashSystem", "c");
                MailRecord[] r = Records(mailDir);
                Assert.Equal("<Kart Sorumlusu>kart@x.example;destek@x.example", r[0].MailTo);
                Assert.Equal("Test CARD", r[0].Subject);
                // The body ends with the tag, the source, a dashed line and each extra line, all
                // joined by \n\r.
                Assert.EndsWith("CARD\n\rNayaxSystem\n\r-----------------\n\ra\n\rb", r[0].Body);
                Assert.Equal("ops@x.example", r[1].MailTo);

                // Without a Default entry an unknown tag writes no record.
                File.WriteAllText(tagList, "{\"CARD\":\"kart@x.example\"}");
                MailRecorder.Write("OTHER", "CashSystem", "d");
                // There are still two records, because the OTHER write added none.
                Assert.Equal(2, Records(mailDir).Length);
            }
            finally
            {
                File.WriteAllText(tagList, shipped);
            }
        }

        [Fact]
        public void ReportMailStaysWhileServerIsDownThenIsSentAndRemoved()
        {
            string mailDir = NewDir(), inbox = Path.Combine(NewDir(), "inbox");
            int port = Procs.FreePort();
            Properties.Settings.Default["MailDir"] = mailDir;
            Properties.Settings.Default["SmtpHost"] = "127.0.0.1";
            Properties.Settings.Default["SmtpPort"] = port;
            File.WriteAllText(Path.Combine(mailDir, "r1.json"), JsonConvert.SerializeObject(new MailRecord
            {
                FromName = "Test", FromMail = "machine@vendor.example", MailTo = "<Kart Sorumlusu>kart@x.example;Destek<destek@x.example>",
                Subject = "Test NAYAX ERROR", Body = "Cihaz aktive edilemedi."
            }));

            // No server listens on the port yet, so sending fails and the record file stays.
            clsMailer.SendReportMail();
            Assert.Single(Directory.GetFiles(mailDir));

            using (var procs = new Procs())
            {
                // The aiosmtpd Mailbox handler stores each received message in a maildir under
                // inbox, and the server runs only within this block.
                procs.Server("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + inbox, port);
                clsMailer.SendReportMail();
            }
            Assert.Empty(Directory.GetFiles(mailDir));
            MimeMessage m = MimeMessage.Load(Directory.GetFiles(Path.Combine(inbox, "new")).Single());
            Assert.Equal("Test NAYAX ERROR", m.Subject);
            Assert.Equal("machine@vendor.example", m.From.Mailboxes.Single().Address);
            // MailTo holds two recipients, one written as <name>address and one as name<address>,
            // and both arrive with the name and address split apart.
            Assert.Equal(new[] { "Kart Sorumlusu kart@x.example", "Destek destek@x.example" }, m.To.Mailboxes.Select(a => a.Name + " " + a.Address));
            Assert.Equal("Cihaz aktive edilemedi.", m.TextBody.Trim());
        }
    }
}
