using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using Newtonsoft.Json;
using System;
using System.IO;
using TostOtomatv1.Loging;
using TostOtomatv1.MailSystem;

namespace TostOtomatv1
{
    /// <summary>
    /// Sends each record MailRecorder stored in MailDir as one mail through the SMTP server of the
    /// settings, then removes its file; a record that fails stays for the next call.
    /// </summary>
    public static class clsMailer
    {
        public static void SendReportMail()
        {
            foreach (string file in Directory.GetFiles(Properties.Settings.Default.MailDir, "*.json"))
            {
                try
                {
                    MailRecord record = JsonConvert.DeserializeObject<MailRecord>(File.ReadAllText(file));
                    var message = new MimeMessage();
                    message.From.Add(new MailboxAddress(record.FromName, record.FromMail));
                    foreach (string to in record.MailTo.Split(';'))
                    {
                        // "<Name>addr" as WriteTagList writes it, else "Name<addr>" or a bare address.
                        int end = to.IndexOf('>');
                        if (to.StartsWith("<"))
                            message.To.Add(new MailboxAddress(to.Substring(1, end - 1), to.Substring(end + 1)));
                        else
                            message.To.Add(MailboxAddress.Parse(to));
                    }
                    message.Subject = record.Subject;
                    message.Body = new TextPart("plain") { Text = record.Body };
                    using (var client = new SmtpClient())
                    {
                        client.Connect(Properties.Settings.Default.SmtpHost, Properties.Settings.Default.SmtpPort, SecureSocketOptions.None);
                        client.Send(message);
                        client.Disconnect(true);
                    }
                    File.Delete(file);
                    Log.Info("clsMailer", "SendReportMail", Path.GetFileName(file), record.Subject);
                }
                catch (Exception ex)
                {
                    Log.Error("clsMailer", "SendReportMail", Path.GetFileName(file), ex.Message);
                }
            }
        }
    }
}
