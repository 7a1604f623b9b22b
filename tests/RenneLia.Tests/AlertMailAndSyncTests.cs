using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.Alerts.AlertLibrary;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.SalesUserControls;
using RenneLia.Utility.AlertUI;
using RenneLia.Utility.ImportExcelData;
using RenneLia.Web.ServiceBusinessLayer;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// With the local services started (stubs/LocalWebServices, its mail server on 127.0.0.1:2525):
    /// a sale saved with sales alerts on queues its e-mail, which the alert publisher hands to the
    /// mail server; accounts imported from a sheet go with the next web sync.
    /// </summary>
    [Collection("program database")]
    public class AlertMailAndSyncTests : IClassFixture<LocalWebServer>
    {
        private static readonly DateTime Dated = new DateTime(2026, 10, 6);

        public AlertMailAndSyncTests(ProgramDatabase database, LocalWebServer server)
        {
            database.LogIn(Dated);
        }

        [Fact]
        public void ASaleWithSalesAlertsOnIsMailedThroughTheLocalMailServer()
        {
            const string email = "kettle.buyer@example.test";
            Guid batchId, godownId;
            StockTests.AddProduct("Alert Mail Copper Kettle", 10, 300, out batchId, out godownId);
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            Guid customer = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, "Alert Mail Kettle Buyer", "Alert Mail Kettle Buyer", (short)Enums.AccountTypeEnum.Debtor, (short)Enums.DivisionStatusTypeEnum.Active,
                (short)Enums.CurrenciesEnum.INR, 0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "9 Lake Road",
                string.Empty, "Pune", null, (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, email, string.Empty, string.Empty,
                string.Empty, false, 0, 0, 0, true, string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, false, string.Empty, string.Empty, false);

            string number = null;
            Ui.Run(() =>
            {
                // The alert settings point at the local mail server, with alerts on sales.
                var settings = new frmAlertConfig();
                settings.Show();
                Ui.Field<Control>(settings, "txtEmailHost").Text = "127.0.0.1";
                Ui.Field<Control>(settings, "txtEmailPort").Text = "2525";
                Ui.Field<Control>(settings, "txtEmailUserId").Text = "alerts@shreetraders.test";
                Ui.Field<Control>(settings, "txtEmailSenderName").Text = "Shree Traders";
                Ui.Field<ctlGistTextBox>(settings, "txtSalesInvoice").TextBoxBoolean = true;
                Ui.Field<Button>(settings, "btnSave").PerformClick();

                // A bill of two kettles entered in the sales screen.
                var form = new frmSales();
                form.Show();
                var control = Ui.Field<ctlSales>(form, "ctlSales1");
                var customers = Ui.Field<GistListViewWithActionBar>(control, "listViewBuyer");
                Ui.WaitFor(() => customers.Items.Cast<ListViewItem>().Any(i => i.Tag != null && i.Tag.ToString() == customer.ToString()));
                GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                var product = row.Cells["Product"].CellObject;
                Ui.Press(((BaseWindow)form).GetActiveControl(), Keys.Enter);
                product.Focus();
                number = Ui.Field<ctlGistTextBox>(control, "txtInvoiceNumber").Text;
                Ui.TypeInto(product, "Alert Mail Copper");
                Ui.Press(product, Keys.Enter);
                Ui.TypeInto(row.Cells["Quantity"].CellObject, "2");
                Ui.Press(row.Cells["Quantity"].CellObject, Keys.Enter);
                Ui.TypeInto(row.Cells["Sales Rate"].CellObject, "450");
                Ui.Press(row.Cells["Sales Rate"].CellObject, Keys.Enter);
                var txtCustomer = Ui.Field<ctlGistTextBox>(control, "txtCustomer");
                Ui.TypeInto(txtCustomer, "Alert Mail Kettle Bu");
                Ui.Press(txtCustomer, Keys.Enter);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Ui.WaitFor(() => form.Id != null);
                form.DonotConfirmForClose = true;
                form.Close();
            });

            MessageEntity queued = Assert.Single(new MessageOperations().GetUndeliveredMessages(), m => m.Subject == "Sales Invoice# " + number);
            Assert.Equal(email, queued.SendTo);
            Assert.Equal("Dear Customer, thank you for your purchase of 900.00. Items: Alert Mail Copper Kettle Qty:2", queued.MessageBody.Trim());

            // One pass of the publisher the program starts every IntervalMinutes.
            new AlertMessagePublisher().PublishMessages();

            Assert.DoesNotContain(new MessageOperations().GetUndeliveredMessages(), m => m.MessageId == queued.MessageId);
            // Only this run's mails: the server's data folder outlives the test database.
            string mail = Directory.GetFiles(Path.Combine(LocalWebServer.DataFolder, "mail"), "*.eml").Where(f => File.GetLastWriteTime(f) >= queued.AlertDate.AddSeconds(-1)).Select(File.ReadAllText)
                .Single(m => m.Contains("X-Envelope-To: " + email) && m.Contains("Sales Invoice# " + number));
            Assert.Contains("X-Envelope-From: alerts@shreetraders.test", mail);
            Assert.Contains("Alert Mail Copper Kettle Qty:2", mail);
        }

        [Fact]
        public void AnInvoiceEmailedFromTheSalesScreenIsReportedAsInitiated()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Alert Mail Brass Bell", 10, 120, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Alert Mail Bell Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid salesId = StockTests.Sell(customer, productId, batchId, godownId, 1, 150);

            string shown = null;
            Ui.Run(() =>
            {
                var settings = new frmAlertConfig();
                settings.Show();
                Ui.Field<Control>(settings, "txtEmailHost").Text = "127.0.0.1";
                Ui.Field<Control>(settings, "txtEmailPort").Text = "2525";
                Ui.Field<Control>(settings, "txtEmailUserId").Text = "alerts@shreetraders.test";
                Ui.Field<Control>(settings, "txtEmailSenderName").Text = "Shree Traders";
                Ui.Field<Button>(settings, "btnSave").PerformClick();

                // The saved bill on the sales screen, sent by e-mail to the address typed for it.
                var form = new frmSales();
                form.Show();
                form.Id = new IdValue { Id = salesId };
                Ui.Field<EventHandler<EventArguments.PrintEventArgs>>(form, "EmailClickEvent")(form, new EventArguments.PrintEventArgs { Id = "bell.buyer@example.test" });
                shown = Ui.MessageShown(form);
                form.DonotConfirmForClose = true;
                form.Close();
            });

            Assert.Equal("Email initiated.", shown);
        }

        [Fact]
        public void AnAccountImportedFromASheetGoesWithTheNextWebSync()
        {
            var sync = new WebSyncOperations(ConfigurationManager.AppSettings["SyncServiceEndPoint"]);
            // An account saved again as the account screen saves it, and a sync: the service now has a last update.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            Guid edited = StockTests.AddParty("Sync Edited Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).UpdateDebtorsCreditors(
                edited, groupId, "Sync Edited Buyer", "Sync Edited Buyer", (short)Enums.AccountTypeEnum.Debtor, (short)Enums.DivisionStatusTypeEnum.Active,
                (short)Enums.CurrenciesEnum.INR, 0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "2 Mill Road",
                string.Empty, "Pune", null, (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, false, 0, 0, 0, true, string.Empty, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false,
                string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty, null, string.Empty, string.Empty, false);
            sync.SyncAccount(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
            Ui.WaitFor(() => SyncedAccounts().Contains(edited.ToString()), 30);
            System.Threading.Thread.Sleep(50);

            string file = Path.Combine(TestDatabase.Folder, "sync-buyers-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.AddWorksheet("Buyers");
                sheet.Cell(1, 1).Value = "Account Name";
                sheet.Cell(2, 1).Value = "Sync Imported Buyer";
                workbook.SaveAs(file);
            }
            var import = new ImportAccountOperations(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            Assert.Equal(1, import.Import(ImportAccountOperations.ReadAccounts(file, "Buyers", 1, 1), true, GlobalVariables.YearStartDate));
            Guid imported = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountsStartWith(Enums.AccountTypeEnum.Debtor, "Sync Imported Buyer").Single().AccountId;

            sync.SyncAccount(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
            Ui.WaitFor(() => SyncedAccounts().Contains(imported.ToString()), 30);
        }

        /// <summary>
        /// The ids of the business's accounts the sync service holds.
        /// </summary>
        private static string[] SyncedAccounts()
        {
            string file = Path.Combine(LocalWebServer.DataFolder, "SyncService_CreateUpdateAccounts.jsonl");
            if (!File.Exists(file))
                return new string[0];
            return LocalWebServer.FinishedLines(file).SelectMany(l => JArray.Parse(l))
                .Where(a => (string)a["BusinessId"] == GlobalVariables.BusinessId.ToString()).Select(a => (string)a["AccountId"]).ToArray();
        }
    }
}
