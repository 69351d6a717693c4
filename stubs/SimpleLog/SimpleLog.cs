// Stand-in for the SimpleLog file logger (namespace SimpleLogger): one file a day, written at once.
using System;
using System.IO;

namespace SimpleLogger
{
    /// <summary>
    /// File logger: one file a day, named prefix + date, in the folder given to SetLogFile.
    /// </summary>
    public static class SimpleLog
    {
        public enum Severity
        {
            Info,
            Error
        }

        private static readonly object sync = new object();
        private static string logDir = AppDomain.CurrentDomain.BaseDirectory;
        private static string prefix = string.Empty;

        public static void SetLogFile(string logDir, string prefix)
        {
            SimpleLog.logDir = logDir;
            SimpleLog.prefix = prefix;
        }

        /// <summary>
        /// Writes at once on the calling thread; background is accepted for the callers' signature.
        /// </summary>
        public static void Log(string message, Severity severity, bool background)
        {
            lock (sync)
            {
                Directory.CreateDirectory(logDir);
                File.AppendAllText(Path.Combine(logDir, prefix + DateTime.Now.ToString("yyyy_MM_dd") + ".log"),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, severity, message, Environment.NewLine));
            }
        }
    }
}
