// Stands in for Hostp.ErrorLogging's ErrorLogger: appends an exception, with its inner
// exceptions and stack traces, to the day's log file in Melrobex.ErrorLogging.ErrorLogger.ErrorPath.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Hostp.ErrorLogging
{
    public static class ErrorLogger
    {
        private static readonly object sync = new object();

        /// <summary>
        /// Appends the error to ErrorPath/Error_yyyy-MM-dd.log. Called from timer and worker
        /// threads, so writes are serialised; a failure to write is swallowed, so logging never
        /// raises a second error.
        /// </summary>
        public static void WriteError(Exception exception)
        {
            if (exception == null)
            {
                return;
            }
            StringBuilder text = new StringBuilder();
            text.AppendLine(new string('-', 80));
            text.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                text.AppendLine(current.GetType().FullName + ": " + current.Message);
                if (!string.IsNullOrEmpty(current.StackTrace))
                {
                    text.AppendLine(current.StackTrace);
                }
            }
            try
            {
                lock (sync)
                {
                    string folder = Melrobex.ErrorLogging.ErrorLogger.ErrorPath;
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "Error_" + DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".log"), text.ToString());
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
