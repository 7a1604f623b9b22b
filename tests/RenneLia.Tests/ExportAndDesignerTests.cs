/*
 * Drives the export, report builder, report designer and custom report viewer windows, some of
 * which open modal windows and file dialogs that block the test. WhenOpen handles those by polling
 * on a Windows Forms timer, whose ticks keep running inside a modal window's message loop, and
 * acting once on the first matching window. AnswerFileDialog uses it to fill a file dialog's name
 * and press its button, so it must be registered before the click that opens the dialog. The tests
 * then check the written workbook or layout file, the lists shown, or the viewer's notice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Oranikle.ReportDesigner;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Forms.ReportForms.CustomReports;
using RenneLia.ReportForms;
using RenneLia.Reports.BAL.ReportBuilderBL;
using RenneLia.Utility.ImportExcelData;
using ReportBuilder.Entities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The export to Excel on the export window, the report designer and the custom
    /// report viewer, and the lists of the report builder and the custom reports.
    /// </summary>
    [Collection("program database")]
    public class ExportAndDesignerTests
    {
        public ExportAndDesignerTests(ProgramDatabase database)
        {
            database.LogIn(new DateTime(2026, 10, 27));
        }

        /// <summary>
        /// Acts once on the first open window that matches, from a timer, so a modal window the
        /// program opens can be driven while it waits.
        /// </summary>
        internal static void WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer, so Tick runs on the UI thread while a modal window's loop is
            // pumping messages.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                // Disposed before act runs, so the action fires only once even if act opens
                // further windows or takes longer than one interval.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next file dialog with the name typed and Save/Open pressed.
        /// </summary>
        internal static void AnswerFileDialog(string fileName)
        {
            // Matches the first visible form whose type name ends in "DialogForm".
            WhenOpen(f => f.GetType().FullName.EndsWith("DialogForm"), form =>
            {
                // The dialog object behind that form is read from its non-public owner field.
                object dialog = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                // Calls FileDialog's non-public button handler in the way a click on Save or Open
                // would.
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });
        }

        [Fact]
        public void ExportToExcelOnTheExportWindowWritesTheBuyersToAWorkbook()
        {
            StockTests.AddParty("TE Export Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            string file = Path.Combine(TestDatabase.Folder, "export-" + Guid.NewGuid().ToString("N") + ".xlsx");
            string status = null;
            Ui.Run(() =>
            {
                using (var export = new frmExportMain(GlobalVariables.BusinessName, "2026-2027"))
                {
                    export.Show();
                    // Registered before the export click, which does not return until the wizard
                    // and the windows it opens are closed.
                    WhenOpen(f => f is frmExcelExportWizard, wizard =>
                    {
                        // Registered before the wizard's Export click, which opens the save
                        // dialog.
                        AnswerFileDialog(file);
                        Ui.Field<Button>(wizard, "btnExport").PerformClick();
                        // Read straight after the export; the check below expects the label to
                        // contain the file's path.
                        status = Ui.Field<Label>(wizard, "lblStatus").Text;
                        wizard.Close();
                    });
                    Ui.Field<Button>(export, "btnExportExcel").PerformClick();
                    export.Close();
                }
            });

            Assert.Contains(file, status);
            using (var workbook = new XLWorkbook(file))
            {
                // The workbook must hold a sheet named Buyers with "Account Name" as its first
                // header.
                IXLWorksheet sheet = workbook.Worksheet("Buyers");
                Assert.Equal("Account Name", sheet.Cell(1, 1).GetString());
                Assert.Contains("TE Export Buyer", sheet.Column(1).CellsUsed().Select(c => c.GetString()));
            }
        }

        [Fact]
        public void TheReportBuilderAndTheCustomReportsListTheReportsByName()
        {
            new ReportBuilderOperations().AddUpdateReportTemplate(new ReportTemplateEntity
            {
                ReportName = "TE Buyers By City",
                SqlQuery = "SELECT AccountName FROM Account",
                BusinessId = GlobalVariables.BusinessId,
                ReportFields = new List<ReportFieldEntity> { new ReportFieldEntity { FieldName = "AccountName", DisplayCaption = "Name", DisplayOnReport = true, Width = 100 } }
            });
            Ui.InTabWindow(() =>
            {
                using (var builder = new frmReportBuilder())
                {
                    builder.Show();
                    var list = Ui.Field<ListBox>(builder, "lstReports");
                    Assert.Contains("TE Buyers By City", list.Items.Cast<object>().Select(list.GetItemText));
                    builder.Close();
                }
                var reports = (frmXMLReportsPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.CustomReports, true, true);
                Application.DoEvents();
                var shown = Ui.Field<ListBox>(reports, "lstReports");
                Assert.Contains("TE Buyers By City", shown.Items.Cast<object>().Select(shown.GetItemText));
            });
        }

        [Fact]
        public void TheReportBuilderRunsNoQueryThatDropsOrChangesData()
        {
            var schema = new SqlObjectSchemaHelperBAL();
            Assert.Null(schema.GetQueryData("DROP TABLE ChatUser"));
            Assert.Null(schema.GetQueryData("update Accounts set AccountName = 'TE Overwritten'"));
            // The SELECT finds no account named 'TE Overwritten', so the refused update changed
            // nothing.
            Assert.Empty(schema.GetQueryData("SELECT AccountName FROM Accounts WHERE AccountName = 'TE Overwritten'").Tables[0].Rows);
        }

        [Fact]
        public void ANewLayoutFromTheReportDesignerIsSavedInTheCompanysReportFolder()
        {
            string folder = Path.Combine(SettingVariables.SystemSettings.ReportSettingPath, GlobalVariables.BusinessId.ToString());
            string name = "TE Layout " + Guid.NewGuid().ToString("N") + ".rdl";
            // Nullable, so a designer action that never ran leaves null and both checks fail.
            bool? saveBeforeNew = null, saveAfterNew = null;
            Ui.Run(() =>
            {
                WhenOpen(f => f is DesignerForm, designer =>
                {
                    // Searches one level down from the designer's own controls and throws unless
                    // exactly one button has that text.
                    Func<string, Button> button = text => designer.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == text);
                    saveBeforeNew = button("&Save").Enabled;
                    // Registered before New, so it answers the next file dialog the designer
                    // opens.
                    AnswerFileDialog(name);
                    button("&New...").PerformClick();
                    saveAfterNew = button("&Save").Enabled;
                    var editor = (TextBox)designer.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
                    // Widens the layout from 2in to 3in, so the saved file can be told from a
                    // fresh one.
                    editor.Text = editor.Text.Replace("2in", "3in");
                    button("&Save").PerformClick();
                    designer.Close();
                });
                WindowManager.OpenWindow(WindowManager.WindowInstances.ReportDesigner, true, true);
            });

            Assert.False(saveBeforeNew);
            Assert.True(saveAfterNew);
            string layout = File.ReadAllText(Path.Combine(folder, name));
            Assert.Contains("3in", layout);
            // The saved layout holds BusinessId as well as the widened size.
            Assert.Contains("BusinessId", layout);
        }

        [Fact]
        public void EditReportOnTheCustomInvoiceOpensTheDesignerOnTheLayoutShown()
        {
            string shownFile = null, editedFile = null, notice = null;
            Ui.InTabWindow(() =>
            {
                var preview = (frmCustomReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.CustomReportViewer, true, false, null, false);
                // The invoice shown comes from a new random Guid.
                preview.ShowSalesInvoice(Guid.NewGuid());
                var viewer = Ui.Field<Oranikle.Report.Viewer.RdlViewer>(preview, "rdlViewer");
                shownFile = viewer.SourceFile;
                WhenOpen(f => f is DesignerForm, designer =>
                {
                    TabPage page = designer.Controls.OfType<TabControl>().Single().SelectedTab;
                    editedFile = (string)page.Tag;
                    designer.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == "&Save").PerformClick();
                    designer.Close();
                });
                Ui.Field<Button>(preview, "btnEditReport").PerformClick();
                // The viewer's first child control shows the notice naming the layout file in use.
                notice = viewer.Controls[0].Text;
                preview.Close();
            });

            // The layout shown is the custom sales invoice file in this business's report folder.
            Assert.Equal(Path.Combine(SettingVariables.SystemSettings.ReportSettingPath, GlobalVariables.BusinessId.ToString(), SettingVariables.SystemSettings.CustomSalesInvoiceFileName), shownFile);
            Assert.Equal(shownFile, editedFile);
            Assert.Contains("Layout: " + shownFile, notice);
            Assert.DoesNotContain("could not be read", notice);
        }
    }
}
