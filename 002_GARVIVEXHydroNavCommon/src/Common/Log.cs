/*
 * Writes time-stamped lines to a per-day file in a Log folder beside the program; the shorter
 * overloads fall back to Info and no extra text, and any failure is swallowed.
 */
using System;
using System.IO;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Appends time-stamped lines to Log/yyyyMMdd.log beside the program. Logging never throws.
    /// </summary>
    public static class Log
    {
        private static readonly object _lock = new object();

        public static void WriteLog(string msg)
        {
            WriteLog(LogType.Info, msg);
        }

        public static void WriteLog(LogType type, string msg)
        {
            WriteLog(type, msg, null);
        }

        public static void WriteLog(LogType type, string msg, string extra)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                // Extra text, when given, follows the message after one space.
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, type, msg,
                    string.IsNullOrEmpty(extra) ? "" : " " + extra);
                // The static lock stops threads in this process from interleaving or colliding on
                // the same file.
                lock (_lock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
