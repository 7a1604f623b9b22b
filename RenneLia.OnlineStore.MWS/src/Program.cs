using System;
using System.Windows.Forms;
using RenneLia.OnlineStore.MWS.Forms;

namespace RenneLia.OnlineStore.MWS
{
    static class Program
    {
        /// <summary>
        /// The home screen starts this program with six quoted arguments (user, year and business
        /// ids, year start and end, business name). frmMain takes none: the business, and with it the
        /// default user and year, is chosen from its own drop-down, so the arguments are not used.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
