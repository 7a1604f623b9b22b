using System.Diagnostics;

namespace RenneLia.Common
{
    /// <summary>
    /// Writes trace lines of the user's steps to the configured trace listeners.
    /// </summary>
    public class Logger
    {
        public static void LogTrace(string category, string message)
        {
            Trace.WriteLine(message, category);
        }
    }
}
