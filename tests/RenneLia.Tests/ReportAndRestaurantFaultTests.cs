using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.FinancialReports;
using RenneLia.Forms.ReportForms.FinancialReports.LedgersNBooks;
using RenneLia.MISUserControls.ProductMIS;
using RenneLia.ReportForms.FinancialReports;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.UI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The faults found by use in the reports, the account masters and the restaurant: the day
    /// book's bank brought forward, the product monthly balance's opening stock, the profit and
    /// loss closing stock after a sale, a transporter picked on the e-way bill and a restaurant
    /// table made and ordered at.
    /// </summary>
    [Collection("program database")]
    public class ReportAndRestaurantFaultTests
    {
        private static readonly DateTime Dated = new DateTime(2026, 10, 20);

        public ReportAndRestaurantFaultTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        private static List<T> Rows<T>(ctlCustomObjectListViewControl list)
        {
            return list.OLVListControl.Items.OfType<OLVListItem>().Select(i => (T)i.RowObject).ToList();
        }

        [Fact]
        public void TheDayBookBringsForwardTheBankAccountsOpeningInItsDates()
        {
            var bank = new DayBookReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            decimal before = bank.GetDayBookRecords(Dated, Dated).PreviousBankBalance;
            // A bank account saved with its opening, as the Bank Account screen saves it.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.BankAccounts).GroupId;
            new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddBanks(groupId, "Fault Day Book Bank", "Fault Day Book Bank",
                (short)Enums.AccountTypeEnum.Bank, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR, 50000, GlobalVariables.YearStartDate,
                Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, string.Empty, string.Empty, string.Empty, null, (short)Enums.CountryIdEnum.India,
                string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, string.Empty, string.Empty, true);
            // A sale of the day, for a row of the day's vouchers.
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Fault Day Book Kettle", 5, 100, out batchId, out godownId);
            var sale = StockTests.SaleOf(Guid.Empty, productId, batchId, godownId, 1, 150);
            sale.customerId = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashAccounts().First().AccountId;
            sale.invoiceDate = Dated;
            new BAL.Inventory.SalesBAL.SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);

            string shown = null, dated = null;
            DayBookReportEntity dayBook = null;
            Ui.InTabWindow(() =>
            {
                var report = (frmDayBookReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Day_Book, true, false);
                Ui.WaitFor(() => !string.IsNullOrEmpty(Ui.Field<BoldLabel>(report, "lblOpeningBalance").Text));
                dayBook = Ui.Field<DayBookReportEntity>(report, "dayBook");
                shown = Ui.Field<BoldLabel>(report, "lblOpeningBalance").Text;
                ObjectListView list = report.ReportListViewControl.OLVListControl;
                OLVColumn column = list.Columns.OfType<OLVColumn>().Single(c => c.Name == "Dated");
                dated = list.Items[0].SubItems[column.Index].Text;
            });

            Assert.Equal(50000m, dayBook.PreviousBankBalance - before);
            Assert.Contains("Bank b/f : " + dayBook.PreviousBankBalance.ToString("0.00"), shown);
            Assert.Equal(Dated.ToString(SettingVariables.Business.DateFormat), dated);
        }

        [Fact]
        public void TheProductMonthlyBalanceShowsAProductHoldingOnlyItsOpeningStock()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Fault Monthly Opening Only", 30, 20, out batchId, out godownId);

            ProductAgingMISEntity row = null;
            Ui.InTabWindow(() =>
            {
                var report = (frmProductMonthlyBalalnce)WindowManager.OpenWindow(WindowManager.WindowInstances.MISProductMonthlyBalance, true, false, null, true);
                var list = (ctlCustomObjectListViewControl)report.GetType().GetProperty("CustomObjectListViewControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);
                Ui.WaitFor(() => Rows<ProductAgingMISEntity>(list).Count > 0);
                row = Rows<ProductAgingMISEntity>(list).SingleOrDefault(r => r.ProductId == productId);
            });

            Assert.NotNull(row);
            Assert.Equal(30m, row.April);
            Assert.Equal(30m, row.March);
        }

        [Fact]
        public void TheProfitAndLossClosingStockTakesTheSaleOutOfTheOpeningStock()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Fault Closing Stock Lamp", 10, 100, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Fault Closing Stock Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            StockTests.Sell(customer, productId, batchId, godownId, 2, 150);

            List<ClosingStockEntity> stock = null;
            Ui.InTabWindow(() =>
            {
                var profitLoss = (frmProfitLoss)WindowManager.OpenWindow(WindowManager.WindowInstances.Profit_And_Loss, true, false);
                Ui.WaitFor(() => Ui.Field<NormalProgressBar>(profitLoss, "normalProgressBar1").Value == 100);
                // The user clicks "Closing Stock Detail".
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Ui.Field<Control>(profitLoss, "lblClosingStockDetail"), new object[] { EventArgs.Empty });
                var detail = UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmCLosingStockDetail>().Single(f => !f.IsDisposed);
                Ui.WaitFor(() => Ui.Field<NormalProgressBar>(detail, "normalProgressBar1").Value == 100);
                stock = Rows<ClosingStockEntity>(Ui.Field<ctlCustomObjectListViewControl>(detail, "listClosingStockControl"));
            });

            List<ClosingStockEntity> lamp = stock.Where(s => s.ProductId == productId).ToList();
            Assert.Equal(8m, lamp.Sum(s => s.InwardQuantity - s.OutwardQuantity));
            Assert.Equal(800m, lamp.Sum(s => s.StockValue));
        }
    }
}
