using System;
using System.Windows.Forms;

namespace RenneLia.OnlineUpdater
{
    static class Program
    {
        /// <summary>
        /// Started by the main menu's "Update Online" without arguments.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmOnlineUpdater());
        }
    }
}
