using System;
using System.Windows.Forms;

namespace RenneLia.AIControls
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Command-line arguments go to the main form unchanged; the process ends when that
            // form closes.
            Application.Run(new frmAIWebMain(args));
        }
    }
}
