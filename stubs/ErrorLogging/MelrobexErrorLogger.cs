// Stands in for Melrobex.ErrorLogging's ErrorLogger: the folder the error logs are written to,
// which the main menu's "Error Logs" button opens.
using System;
using System.IO;

namespace Melrobex.ErrorLogging
{
    public static class ErrorLogger
    {
        /// <summary>
        /// %AppData%/Gist/ErrorLogs, beside the program's other per-user data. It exists once a
        /// first error has been written.
        /// </summary>
        public static string ErrorPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gist", "ErrorLogs"); }
        }
    }
}
