using System;
using System.Windows.Forms;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.Menu;
using RenneLia.UI;

namespace RenneLia
{
    /// <summary>
    /// The program's start: the main window (tabs, or the dock window on Windows XP) and in it
    /// the home screen, which leads on to the database configuration, the company, the login
    /// and the main menu.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MapEntities();
            Application.ThreadException += ReportError;

            // Grid cells are edited in the program's own text box.
            SourceGrid.Cells.Editors.TextBox.ControlFactory = () => new RenneLia.CustomControls.ctlGistTextBox();

            // The data classes read the saved connection; without one the home screen offers the
            // database configuration.
            DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();
            if (connection != null && !string.IsNullOrEmpty(connection.DatabaseName))
            {
                BaseClass.ConnectionStringInfo = new ConnectionInfo
                {
                    DatabaseProvider = (short)connection.DatabaseProvider,
                    ConnectionString = RegistryOperations.GetConnectionString()
                };
            }

            OperatingSystem os = Environment.OSVersion;
            WindowManager.IsWindowsXPOS = os.Platform == PlatformID.Win32NT && os.Version.Major < 6;

            Form mainWindow;
            if (WindowManager.IsWindowsXPOS)
            {
                WindowManager.MainMDI = new frmMainMDI();
                mainWindow = WindowManager.MainMDI;
            }
            else
            {
                UIGlobalVariables.Window = new TabWindow();
                clsUIGlobalVariables.Window = UIGlobalVariables.Window;
                mainWindow = UIGlobalVariables.Window;
            }

            WindowManager.OpenWindow(WindowManager.WindowInstances.MainMenu, true);
            // The company's business, groups, accounts and ledger sums go to the sync service on a timer.
            new BackgroundThread().RunTimer();
            // The queued e-mail and WhatsApp alerts are sent every IntervalMinutes.
            new System.Threading.Thread(new RenneLia.Alerts.AlertLibrary.AlertMessagePublisher().Start) { IsBackground = true }.Start();
            Run(mainWindow);
        }

        /// <summary>
        /// The main window's message loop. Mono hands a key to the controls (a button's mnemonic,
        /// Return on a button) outside the handler that raises Application.ThreadException: an error
        /// the key's action throws ends the loop; it is reported as a click's is, and the loop goes
        /// on with the same window and its tabs.
        /// </summary>
        public static void Run(Form mainWindow)
        {
            while (true)
            {
                try
                {
                    Application.Run(mainWindow);
                    return;
                }
                catch (Exception ex) when (!mainWindow.IsDisposed)
                {
                    Application.OnThreadException(ex);
                }
            }
        }

        /// <summary>
        /// What Windows Forms does with an exception that leaves an event handler: the action stops,
        /// its message is shown and the program goes on.
        /// </summary>
        public static void ReportError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The inventory screens' permission check has shown its refusal already.
            if (e.Exception.Message != RenneLia.Common.Resources.GistResource.UnAuthorisedMsg)
                new RenneLia.CoreControls.MsgBox.ctlMessageYesNo().Show(e.Exception.Message, RenneLia.Common.Resources.GistResource.ErrorTitle);
        }

        /// <summary>
        /// The data classes' mapping settings (names, formats and other fields taken from related
        /// rows), registered once before any data is read.
        /// </summary>
        public static void MapEntities()
        {
            RenneLia.BAL.EntityMappingOperations.MapEntityOperations.MapEntities();
            RenneLia.BAL.EntityMappingOperations.ReportMapEntityOperations.MapEntities();
            RenneLia.BAL.Inventory.SalesBAL.SalesOperationsBAL.MapEntities();
            RenneLia.BAL.Inventory.Vouchers.PurchaseOperationsBAL.MapEntities();
            RenneLia.BAL.Master.ProductBAL.ProductOperationsBAL.MapEntities();
            RenneLia.BAL.OrderVouchers.OrderConfigOperationsBAL.MapEntities();
            RenneLia.BusinessLayer.FinancialManagement.Vouchers.VoucherOperationsBAL.MapEntities();
        }
    }
}
