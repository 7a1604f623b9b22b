/*
 * Drives the desktop program's start-up the way its entry point does, logs the admin in on the
 * login tab, then opens and closes every screen that the main entry menu lists, one row at a time.
 * Connection details come from the registry and are set on shared static state (selected company
 * and year, connection info, the tab window) before any window opens, because the windows read
 * those statics. A row that fails is recorded with its first non-framework stack line and the loop
 * goes on. The counts are asserted only after the whole run has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.Login;
using RenneLia.Menu;
using RenneLia.UI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The main entry menu: after the admin logs in through the login window beside the home
    /// screen, every screen of the menu opens (as frmMainEntryMenu opens a row) and closes.
    /// </summary>
    [Collection("program database")]
    public class MenuTests
    {
        private readonly ProgramDatabase database;

        public MenuTests(ProgramDatabase database)
        {
            this.database = database;
        }

        [Fact]
        public void EveryMenuRowOpensItsScreen()
        {
            var failures = new List<string>();
            int opened = 0;
            Ui.Run(() =>
            {
                // The start as Program.Main makes it: the home screen in the tab window, which
                // opens the login window beside it.
                GlobalVariables.UserId = Guid.Empty;
                var company = new CompanySqlHelperBAL();
                company.SetSelectedCompany(database.BusinessId, company.GetSelectedYear(database.BusinessId).Item1);
                // Every grid text editor created after this point is a ctlGistTextBox.
                SourceGrid.Cells.Editors.TextBox.ControlFactory = () => new ctlGistTextBox();
                DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();
                BaseClass.ConnectionStringInfo = new ConnectionInfo
                {
                    DatabaseProvider = (short)connection.DatabaseProvider,
                    ConnectionString = RegistryOperations.GetConnectionString()
                };
                UIGlobalVariables.Window = new TabWindow();
                // Both globals point at the same tab window, so screens opened through either one
                // share its tabs.
                clsUIGlobalVariables.Window = UIGlobalVariables.Window;
                var home = (frmHome)WindowManager.OpenWindow(WindowManager.WindowInstances.MainMenu, true);
                UIGlobalVariables.Window.Show();
                Ui.WaitFor(() => UIGlobalVariables.Window.Tabs.Any(t => t.Content is frmLogin));

                // The admin logs in there.
                var login = (frmLogin)UIGlobalVariables.Window.Tabs.First(t => t.Content is frmLogin).Content;
                Ui.Field<ctlGistTextBox>(login, "txtLoginName").Text = ProgramDatabase.AdminLogin;
                Ui.Field<ctlGistTextBox>(login, "txtPassword").Text = ProgramDatabase.AdminPassword;
                Ui.Field<Button>(login, "btnLogin").PerformClick();
                // Both conditions must hold, the login tab disposed and the user id set, so the
                // menu opens as the logged-in admin.
                Ui.WaitFor(() => login.IsDisposed && GlobalVariables.UserId != Guid.Empty);

                // The home screen's Main opens the entry menu (as its btnMain_Click does), which
                // reads its rows.
                var entryMenu = (frmMainEntryMenu)WindowManager.OpenWindow(WindowManager.WindowInstances.MainEntry, true, false);
                // The row list can still be empty when OpenWindow returns, so the test waits for
                // at least one row before copying it.
                Ui.WaitFor(() => Ui.Field<List<SubMenuEntity>>(entryMenu, "subMenus").Count > 0);
                // Rows with no enum value open no screen and would break the cast below, so they
                // are dropped here.
                List<SubMenuEntity> rows = Ui.Field<List<SubMenuEntity>>(entryMenu, "subMenus").Where(r => r.EnumValue.HasValue).ToList();

                // A screen that asks something in a dialog of its own on opening is answered Cancel.
                using (var closeDialogs = new Timer { Interval = 500 })
                {
                    // Every 500 ms any modal form is answered Cancel and closed, so a screen that
                    // blocks in a dialog while opening hands control back to the loop.
                    closeDialogs.Tick += (sender, e) =>
                    {
                        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            dialog.DialogResult = DialogResult.Cancel;
                            dialog.Close();
                        }
                    };
                    closeDialogs.Start();
                    foreach (SubMenuEntity row in rows)
                    {
                        try
                        {
                            object screen = WindowManager.OpenWindow((WindowManager.WindowInstances)row.EnumValue.Value, true, true);
                            // Lets the new screen's pending messages run before it is closed.
                            Application.DoEvents();
                            if (screen is BaseWindow window && !window.IsDisposed)
                            {
                                // Skips the close confirmation that a base window would otherwise
                                // ask for.
                                window.DonotConfirmForClose = true;
                                window.Close();
                            }
                            else if (screen is Form form && !form.IsDisposed)
                            {
                                form.Close();
                            }
                            // A row is counted only when both opening and closing threw nothing. A
                            // throw goes to failures instead, so opened plus failures equals the
                            // rows tried.
                            opened++;
                        }
                        catch (Exception ex)
                        {
                            failures.Add(Failure(row, ex));
                        }
                    }
                }
                UIGlobalVariables.Window.Close();
            });
            Assert.True(failures.Count == 0, failures.Count + " of " + (opened + failures.Count) + " menu screens failed to open:\n" + string.Join("\n", failures));
            // Guards against a run that opened too few rows, such as an empty menu, which would
            // otherwise pass the first assertion with no failures.
            Assert.True(opened > 150, "Only " + opened + " menu screens opened.");
        }

        private static string Failure(SubMenuEntity row, Exception error)
        {
            // Reports the innermost exception, the one the wrapped chain started from.
            Exception cause = error.GetBaseException();
            // The location is the first stack line that does not start with "at System", which is
            // the first frame outside the framework. A null stack trace splits to one empty
            // string, so the location is empty.
            return row.SubMenuName + " (" + (WindowManager.WindowInstances)row.EnumValue.Value + "): " + cause.GetType().Name + ": " + cause.Message
                + " at " + (cause.StackTrace ?? string.Empty).Split('\n').FirstOrDefault(l => !l.TrimStart().StartsWith("at System"));
        }
    }
}
