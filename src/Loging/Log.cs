/*
 * Appends INFO and ERROR lines to one file per day in the Logs folder and hex-formats byte arrays
 * for log text. A lock keeps concurrent writers from mixing their lines, and any failure is
 * swallowed.
 */
using System;
using System.IO;
using System.Linq;

namespace TostOtomatv1.Loging
{
    /// <summary>
    /// Writes timestamped lines to a daily log file beside the program (Logs/yyyy-MM-dd.log).
    /// </summary>
    public static class Log
    {
        private static readonly object fileLock = new object();

        public static string LogDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");

        public static void Info(params string[] parts)
        {
            Write("INFO ", parts);
        }

        public static void Error(params string[] parts)
        {
            Write("ERROR", parts);
        }

        public static string HexDump(byte[] data)
        {
            if (data == null) return "";
            // Example: bytes 0x0A and 0xFF give "0A FF".
            return string.Join(" ", data.Select(b => b.ToString("X2")));
        }

        private static void Write(string level, string[] parts)
        {
            try
            {
                // Parts are joined with " : ", so Info("A", "B") writes "hh:mm:ss.fff INFO  : A :
                // B"-style text with the INFO level padded to ERROR's width.
                string line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + level + " " + string.Join(" : ", parts);
                lock (fileLock)
                {
                    // Runs on every write, so a deleted Logs folder is made again.
                    Directory.CreateDirectory(LogDir);
                    File.AppendAllText(Path.Combine(LogDir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
