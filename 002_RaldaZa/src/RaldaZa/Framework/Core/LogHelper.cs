/*
 * Sends messages either to the Windows debug output through a kernel32 call or to SimpleLog at
 * Error or Info severity; the format overloads build the text with string.Format, then share one
 * path that swallows SimpleLog exceptions.
 */
using System;
using System.Runtime.InteropServices;
using SimpleLogger;

namespace RaldaZa.Framework.Core
{
    public static class LogHelper
    {
        /// <summary>
        /// Microsoft debug获取日志工具
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern void OutputDebugString(string message);

        public static void LogInDebugView(string msg)
        {
            OutputDebugString(msg);
        }

        /// <summary>
        /// Any exception, including a failed cast of msg to string, is caught and dropped, so
        /// logging never throws.
        /// </summary>
        private static void Log(SimpleLog.Severity severity, object msg)
        {
            try
            {
                SimpleLog.Log((string) msg, severity, true);
            }
            catch
            {
            }
        }

        private static void Log(SimpleLog.Severity severity, object msg, params object[] args)
        {
            // Formatting runs before the try, so a malformed format string throws to the caller.
            Log(severity, string.Format((string) msg, args));
        }

        public static void LogError(string msg, params object[] args)
        {
            Log(SimpleLog.Severity.Error, msg, args);
        }

        /// <summary>
        /// With no args this overload wins over the params one, so braces in msg are logged
        /// unformatted.
        /// </summary>
        public static void LogError(string msg)
        {
            Log(SimpleLog.Severity.Error, msg);
        }

        public static void LogError(Exception e)
        {
            // Only the message is logged; the stack trace is lost.
            LogError(e.Message);
        }

        public static void LogInfo(string msg)
        {
            Log(SimpleLog.Severity.Info, msg);
        }

        public static void LogInfo(string msg, params object[] args)
        {
            Log(SimpleLog.Severity.Info, msg, args);
        }
    }
}
