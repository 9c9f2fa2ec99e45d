/*
 * Turns log-style messages into JSON mail records on disk. Write builds a MailRecord from
 * settings, the tag and the message, looks up recipients by tag in TagList.json next to the
 * executable, and writes one file per record into the configured mail directory. The async
 * overloads only run Write on the thread pool, and any failure inside Write is logged instead of
 * thrown. WriteTagList creates a sample tag file that ReadTagList later reads.
 */
using TostOtomatv1.Loging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace TostOtomatv1.MailSystem
{
    /// <summary>
    /// Serialized as is into each mail file. Write fills every property except Attachments, which
    /// stays null in the JSON.
    /// </summary>
    public class MailRecord
    {
        public String FromName { get; set; }
        public String FromMail { get; set; }
        public String MailTo { get; set; }
        public String Subject { get; set; }
        public String Body { get; set; }
        public String[] Attachments { get; set; }
    }

    public class MailRecorder
    {
        /// <summary>
        /// Process-wide counter appended to file names. It starts at 0 on each run, so the first
        /// record gets suffix 1.
        /// </summary>
        static Int32 FileSuffix = 0;

        static string TagListFilePath()
        {

            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TagList.json");
        }

        /// <summary>
        /// Rereads the file on every call, so edits to TagList.json take effect for the next
        /// record. A missing or malformed file throws here, and the exception ends up in Write's
        /// catch.
        /// </summary>
        static Dictionary<string, string> ReadTagList()
        {
            using (StreamReader r = new StreamReader(TagListFilePath()))
            {
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(r.ReadToEnd());
            }
        }

        /// <summary>
        /// Overwrites TagList.json with a fixed four-entry sample map from tag to recipient string.
        /// </summary>
        public static void WriteTagList()
        {
            using (StreamWriter w = new StreamWriter(TagListFilePath()))
            {
                var data = JsonConvert.SerializeObject(new Dictionary<string, string> 
                { 
                    { "TAG1", "<Ornek Kisi>ornek.kisi@mail.example;destek@mail.example" }, 
                    { "TAG2", "STR2" }, 
                    { "TAG3", "STR3" }, 
                    { "TAG4", "STR4" } 
                });
                w.Write(data);
                w.Close();
            }
        }

        /// <summary>
        /// Unknown tags fall back to the "Default" entry. If that key is absent too, the indexer
        /// throws KeyNotFoundException, which Write catches and logs, so no file is written.
        /// </summary>
        private static string GetMailTo(string TAG)
        {
            var TagList = ReadTagList();
            if (TagList.ContainsKey(TAG))
            {
                return TagList[TAG];
            }
            return TagList["Default"];
        }

        private static String GetFileName()
        {
            // Names are the local time to the second plus the counter, so files written in the
            // same second still differ. For example, two records in one second might get suffixes
            // 7 and 8.
            DateTime now = DateTime.Now;
            // The incremented value is taken from Increment itself, so two records written at once
            // never get the same one.
            String filename = now.ToString("yyyyMMdd_HHmmss_") + System.Threading.Interlocked.Increment(ref FileSuffix).ToString() + ".json";
            return System.IO.Path.Combine(Properties.Settings.Default.MailDir, filename);
        }

        public static async void WriteAsync(string TAG, string module, params string[] args)
        {
            await Task.Run(() => Write(TAG, module, args));
        }

        public static async Task WriteAsync(string TAG, string module, string msg)
        {
            await Task.Run(() => Write(TAG, module, msg));
        }

        /// <summary>
        /// Joins the arguments with the same separator used between header lines, so three
        /// arguments become three body lines.
        /// </summary>
        public static void Write(string TAG, string module, params string[] args)
        {
            Write(TAG, module, String.Join("\n\r", args));
        }

        public static void Write(string TAG, string module, string msg)
        {
            try
            {
                // The body starts with the time, machine name, tag and module, each on its own
                // line, followed by a dashed separator and then the message.
                string header = DateTime.Now.ToString() + "\n\r" + Properties.Settings.Default.OtomatName + "\n\r" + TAG + "\n\r" + module + "\n\r-----------------\n\r";
                var record = new MailRecord();
                record.Body = header + msg;
                record.FromName = Properties.Settings.Default.OtomatName;
                record.FromMail = Properties.Settings.Default.MailFrom;
                record.Subject = Properties.Settings.Default.OtomatName + " " + TAG;
                record.MailTo = GetMailTo(TAG);
                using (StreamWriter w = new StreamWriter(GetFileName()))
                {
                    var data = Newtonsoft.Json.JsonConvert.SerializeObject(record);
                    w.Write(data);
                    w.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Error("MailSystem", "Write", ex.Message);
            }
        }
    }

    public class TagList
    {
        public Dictionary<string, string> Tags { get; set; } = null;
    }
}
