/*
 * Checks the financial reports by first posting trades through the same BAL calls the entry
 * screens use, then opening each report through the window manager inside the tab window, as the
 * menu does. Trade adds a product with opening stock, a supplier and a customer, then a purchase
 * of 10 at 50 and a credit sale of 4 at 100. Receive posts a cash receipt, optionally adjusted
 * against the sale bill. Open waits for a report's progress bar to reach 100 before Rows reads
 * each list item's model and displayed text. DoubleClick, or a click raised by reflection, opens
 * drill-down screens that Tab then finds among the open tabs. Because every test shares one
 * database, figures are checked per party or as differences before and after a trade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Reports;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.FinancialReports;
using RenneLia.ReportForms.FinancialReports;
using RenneLia.ReportForms.FinancialReports.BillingReports;
using RenneLia.ReportForms.Ledgers;
using RenneLia.ReportForms.LedgersNBooks;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Reports.Entities.ReportListviewEntity;
using RenneLia.UI;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The financial reports opened as the menu opens them (trial balance, profit and loss with its
    /// closing stock, balance sheet, pending bills, debtor and creditor balance lists and an
    /// account's ledger), read from the rows their lists show after the test's own purchase, credit
    /// sale and receipt.
    /// </summary>
    [Collection("program database")]
    public class FinancialReportTests
    {
        /// <summary>
        /// The login date. Purchases, sales and receipts are dated on it, and the pending-bill test
        /// moves its sale ten days earlier.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2027, 1, 18);

        public FinancialReportTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// An untaxed purchase of one line, with the arguments ctlPurchase.Save hands the BAL.
        /// </summary>
        private static void Purchase(Guid supplierId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate)
        {
            // For the trades here, 10 at 50 gives 500, which is used as the line amount, the
            // taxable value and the bill total.
            decimal amount = quantity * rate;
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(),
                SerialNumber = 1,
                ProductId = productId,
                BatchId = batchId,
                GodownId = godownId,
                Quantity = quantity,
                PurchaseRate = rate,
                Amount = amount,
                TotalAmount = amount,
                TaxableValue = amount,
                Discount1 = 0,
                Tax = 0
            };
            // The purchase is saved under the first purchase voucher type that the system returns.
            short voucherTypeId = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucherTypes(Enums.VoucherTypeEnum.Purchase)[0].VoucherTypeId;
            // A bill number made from a new Guid keeps repeated runs distinct. The same amount is
            // passed as the bill's gross and net total, with zero tax and discount, and empty
            // expense and adjustment collections.
            new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, voucherTypeId, 0, Dated, "FIN-" + Guid.NewGuid().ToString("N").Substring(0, 6), null, string.Empty, supplierId, string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, amount, 0, 0, string.Empty, false, false, amount, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
        }

        /// <summary>
        /// A cash receipt from the customer, built as ctlVoucher builds one (the cash line first,
        /// the customer's line against it) and saved through the voucher BAL it calls; with a bill,
        /// the customer's line is adjusted against it as a bill-wise receipt is.
        /// </summary>
        private static void Receive(Guid customerId, decimal amount, Guid? pendingBillId)
        {
            // The first account of cash type is used as the receiving account.
            Guid cash = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashBankAccounts()
                .First(a => a.AccountTypeId == (short)Enums.AccountTypeEnum.Cash).AccountId;
            var adjustments = new List<VoucherBillAdjustmentCustomEntity>();
            // Without a bill, the receipt stays on account. With one, the whole amount is adjusted
            // against that bill, which is what reduces its pending balance.
            if (pendingBillId.HasValue)
            {
                adjustments.Add(new VoucherBillAdjustmentCustomEntity
                {
                    PendingBillId = pendingBillId,
                    AdjustedAmount = amount,
                    AdjustTypeId = (short)Enums.BillAdjustmentTypeEnum.AgainstBill,
                    IsDebit = false
                });
            }
            // The same generated number serves as both the manual and the voucher number.
            string number = "FIN-R-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Cash is debited and the customer is credited. Each line names the other account as
            // its particular, which is why the customer's ledger shows Cash against the receipt.
            new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .AddUpdateVoucher(new VoucherCustomEntity
                {
                    VoucherTypeId = (short)Enums.VoucherTypeEnum.Receipt,
                    ParentVchTypeId = (short)Enums.VoucherTypeEnum.Receipt,
                    Dated = Dated,
                    ManualNumber = number,
                    VoucherNumber = number,
                    TotalAmount = amount,
                    BusinessId = GlobalVariables.BusinessId,
                    YearId = GlobalVariables.YearId,
                    UserId = GlobalVariables.UserId,
                    DateFormat = SettingVariables.Business.DateFormat,
                    AmountFormat = SettingVariables.Business.AmountFormat,
                    VoucherLineItems = new List<VoucherLineItemCustomEntity>
                    {
                        Line(cash, customerId, amount, Enums.AmountTypeEnum.Debit, 1, new List<VoucherBillAdjustmentCustomEntity>()),
                        Line(customerId, cash, amount, Enums.AmountTypeEnum.Credit, 2, adjustments)
                    }
                });
        }

        /// <summary>
        /// DrCr is stored as the enum member's name, taken from the given side.
        /// </summary>
        private static VoucherLineItemCustomEntity Line(Guid account, Guid particular, decimal amount, Enums.AmountTypeEnum side, long serial, List<VoucherBillAdjustmentCustomEntity> adjustments)
        {
            return new VoucherLineItemCustomEntity
            {
                Id = Guid.NewGuid(),
                AccountId = account,
                ParticularAccountId = particular,
                Amount = amount,
                DrCr = side.ToString(),
                SerialNumber = serial,
                BusinessId = GlobalVariables.BusinessId,
                YearId = GlobalVariables.YearId,
                UserId = GlobalVariables.UserId,
                VoucherBillAdjustments = adjustments,
                TaxAdvanceAdjustments = new List<AdvanceAdjustmentEntity>()
            };
        }

        /// <summary>
        /// A product with an opening of 5 at 50, bought 10 more at 50 from a new supplier and sold 4
        /// at 100 on credit to a new customer (the bill dated the given days back); the sale's id.
        /// </summary>
        private static Guid Trade(string name, out Guid customer, out Guid supplier, int billDaysBack = 0)
        {
            Guid batchId, godownId;
            // The opening stock is 5 at 50, which is 250 and shows in the Opening Stock row of the
            // profit and loss.
            Guid productId = StockTests.AddProduct(name + " Item", 5, 50, out batchId, out godownId);
            supplier = StockTests.AddParty(name + " Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            customer = StockTests.AddParty(name + " Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // The purchase of 10 at 50 credits the supplier with 500, the Cr balance the creditor
            // list is expected to show.
            Purchase(supplier, productId, batchId, godownId, 10, 50);
            // The sale of 4 at 100 debits the customer with 400. Inward stock comes to 5 + 10 = 15
            // and outward to 4.
            SalesSaveEntity sale = StockTests.SaleOf(customer, productId, batchId, godownId, 4, 100);
            // A positive billDaysBack dates the invoice that many days before the login date; the
            // default of 0 keeps it on the login date.
            sale.invoiceDate = Dated.AddDays(-billDaysBack);
            return new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);
        }

        /// <summary>
        /// Opens the menu row's screen and waits until its report has loaded.
        /// </summary>
        private static T Open<T>(WindowManager.WindowInstances instance) where T : Form
        {
            // The report loads in the background, so reading rows before Loaded returns could see
            // an empty list.
            var form = (T)WindowManager.OpenWindow(instance, true, false);
            Loaded(form);
            return form;
        }

        private static void Loaded(Form form)
        {
            var progress = Ui.Field<NormalProgressBar>(form, "normalProgressBar1");
            // The form's progress bar reaching 100 is taken as the sign that the report's data is
            // in place.
            Ui.WaitFor(() => progress.Value == 100);
        }

        /// <summary>
        /// The rows a report list shows: its model and the text of each column.
        /// </summary>
        private static List<KeyValuePair<T, Dictionary<string, string>>> Rows<T>(Form form, string listField)
        {
            // Each column's displayed text is taken by its index in the item's subitems and keyed
            // by the column name, which the assertions use.
            ObjectListView list = Ui.Field<ctlCustomObjectListViewControl>(form, listField).OLVListControl;
            return list.Items.OfType<OLVListItem>().Select(i => new KeyValuePair<T, Dictionary<string, string>>((T)i.RowObject,
                list.Columns.ToDictionary(c => c.Name, c => i.SubItems[c.Index].Text))).ToList();
        }

        /// <summary>
        /// The user double-clicks the row of the list.
        /// </summary>
        private static void DoubleClick(Form form, string listField, Func<OLVListItem, bool> row)
        {
            ObjectListView list = Ui.Field<ctlCustomObjectListViewControl>(form, listField).OLVListControl;
            list.SelectedItem = list.Items.OfType<OLVListItem>().First(row);
            // OnDoubleClick is protected on Control, so it is invoked by reflection to raise the
            // list's double-click with the chosen row selected.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The screen of this type open in the tab window.
        /// </summary>
        private static T Tab<T>() where T : Form
        {
            // Single fails if two undisposed screens of the same type are open, so drill-down
            // screens are closed, or opened only once, within a tab-window run.
            return UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<T>().Single(f => !f.IsDisposed);
        }

        private static string Amount(decimal amount)
        {
            // Expected amounts are formatted with the business amount format, so they compare
            // equal to the label and cell text.
            return amount.ToString(SettingVariables.Business.AmountFormat);
        }

        [Fact]
        public void TheTrialBalanceAgreesAndItsGroupRowsListThePartiesBalances()
        {
            Guid customer, supplier;
            // The customer ends with 400 debit from the sale and 150 credit from the receipt,
            // which is 250 Dr. The supplier ends with 500 Cr.
            Trade("Fin Trial", out customer, out supplier);
            Receive(customer, 150, null);

            List<KeyValuePair<TrialBalanceDisplayEntity, Dictionary<string, string>>> rows = null;
            List<KeyValuePair<AccountLedgerSummaryEntity, Dictionary<string, string>>> debtors = null, creditors = null;
            string debitTotal = null, creditTotal = null, debtorsTitle = null;
            Ui.InTabWindow(() =>
            {
                var trial = Open<frmTrialBalance>(WindowManager.WindowInstances.Trial_Balance);
                rows = Rows<TrialBalanceDisplayEntity>(trial, "listControl");
                debitTotal = Ui.Field<Label>(trial, "lblDebitTotal").Text;
                creditTotal = Ui.Field<Label>(trial, "lblCreditTotal").Text;

                // A double click on the Sundry Debtors row lists the group's accounts and balances.
                DoubleClick(trial, "listControl", i => ((TrialBalanceDisplayEntity)i.RowObject).GroupName.Trim() == "Sundry Debtors");
                var debtorList = Tab<frmAccountBalanceListReport>();
                Loaded(debtorList);
                debtorsTitle = debtorList.Title;
                debtors = Rows<AccountLedgerSummaryEntity>(debtorList, "accountLedgerListviewControl");
                debtorList.Close();

                creditors = Rows<AccountLedgerSummaryEntity>(Open<frmAccountBalanceListReport>(WindowManager.WindowInstances.Creditor_Balance_List), "accountLedgerListviewControl");
            });

            // The opening stock of every product is balanced by the opening difference row.
            Assert.Equal(rows.Sum(r => r.Key.Debit), rows.Sum(r => r.Key.Credit));
            // The debit total label must show the summed debit column in the business amount
            // format.
            Assert.Equal(Amount(rows.Sum(r => r.Key.Debit)), debitTotal);
            Assert.Equal(debitTotal, creditTotal);
            // The trial balance by account, which its Print prints, agrees as well.
            var printed = new TrialBalanceReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetTrialBalanceByAccount(GlobalVariables.YearStartDate, GlobalVariables.YearEndDate);
            Assert.Equal(printed.Sum(r => r.DebitAmount), printed.Sum(r => r.CreditAmount));
            // ParentGroupName is read from the displayed text, not the model, to check what the
            // user sees.
            Assert.Equal("Current Assets", rows.Single(r => r.Key.GroupName.Trim() == "Sundry Debtors").Value["ParentGroupName"]);
            Assert.Equal("Current Liabilities", rows.Single(r => r.Key.GroupName.Trim() == "Sundry Creditors").Value["ParentGroupName"]);

            // Only the end of the title is fixed, so the drill-down list is checked to be for the
            // group that was double-clicked.
            Assert.EndsWith(" Sundry Debtors", debtorsTitle);
            Dictionary<string, string> customerRow = debtors.Single(r => r.Key.AccountId == customer).Value;
            Assert.Equal("Fin Trial Customer", customerRow["AccountName"]);
            Assert.Equal(Amount(400), customerRow["TotalDebit"]);
            Assert.Equal(Amount(150), customerRow["TotalCredit"]);
            Assert.Equal(Amount(250) + " Dr", customerRow["Balance"]);
            // The supplier is a creditor and must not appear among the group's debtors.
            Assert.DoesNotContain(debtors, r => r.Key.AccountId == supplier);
            Assert.Equal(Amount(500) + " Cr", creditors.Single(r => r.Key.AccountId == supplier).Value["Balance"]);
        }

        /// <summary>
        /// The profit and loss rows by group (expense and income sides together), its closing stock
        /// detail and the two side totals.
        /// </summary>
        private static Dictionary<string, decimal> ProfitAndLoss(out List<KeyValuePair<ClosingStockEntity, Dictionary<string, string>>> closingStock, out string expenseTotal, out string incomeTotal)
        {
            // Out parameters cannot be used inside a lambda, so the UI run fills these locals,
            // which are copied out afterwards.
            Dictionary<string, decimal> shown = null;
            List<KeyValuePair<ClosingStockEntity, Dictionary<string, string>>> detail = null;
            string expenses = null, income = null;
            Ui.InTabWindow(() =>
            {
                var profitLoss = Open<frmProfitLoss>(WindowManager.WindowInstances.Profit_And_Loss);
                var rows = Rows<ProfitLossDisplayEntity>(profitLoss, "listExpenseControl");
                // Expense rows carry non-negative balances and income rows negative ones, so
                // debits are positive and credits negative in the models.
                Assert.All(rows, r => Assert.True(r.Key.Balance >= 0));
                var incomeRows = Rows<ProfitLossDisplayEntity>(profitLoss, "listIncomeControl");
                Assert.All(incomeRows, r => Assert.True(r.Key.Balance < 0));
                // Each side shows its amounts without sign.
                Assert.All(rows.Concat(incomeRows), r => Assert.Equal(Amount(Math.Abs(r.Key.Balance)), r.Value["Balance"]));
                // Both sides are merged into one map keyed by the trimmed group name; a name that
                // appeared on both sides would make ToDictionary throw.
                shown = rows.Concat(incomeRows).ToDictionary(r => r.Key.GroupName.Trim(), r => r.Key.Balance);
                expenses = Ui.Field<Label>(profitLoss, "lblExpTotal").Text;
                income = Ui.Field<Label>(profitLoss, "lblIncomeTotal").Text;

                // The user clicks "Closing Stock Detail".
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Ui.Field<Control>(profitLoss, "lblClosingStockDetail"), new object[] { EventArgs.Empty });
                // The click opens the closing stock detail as a new tab, which is found by type
                // and waited on like any other report.
                var stockDetail = Tab<frmCLosingStockDetail>();
                Loaded(stockDetail);
                detail = Rows<ClosingStockEntity>(stockDetail, "listClosingStockControl");
            });
            closingStock = detail;
            expenseTotal = expenses;
            incomeTotal = income;
            return shown;
        }

        [Fact]
        public void TheProfitAndLossShowsTheSaleAndPurchaseAndAProfitThatTakesInTheClosingStock()
        {
            List<KeyValuePair<ClosingStockEntity, Dictionary<string, string>>> stockBefore, stock;
            string expenseTotal, incomeTotal;
            // Taking a snapshot before the trade lets the test compare differences, because
            // earlier tests leave their own figures in the shared database.
            Dictionary<string, decimal> before = ProfitAndLoss(out stockBefore, out expenseTotal, out incomeTotal);
            Guid customer, supplier;
            Trade("Fin Profit", out customer, out supplier);
            Dictionary<string, decimal> after = ProfitAndLoss(out stock, out expenseTotal, out incomeTotal);

            // A group that has no row counts as 0, so a first-time row still gives the right
            // difference.
            Func<Dictionary<string, decimal>, string, decimal> row = (rows, name) => rows.ContainsKey(name) ? rows[name] : 0;
            // A sale of 4 at 100 adds 400 on the credit side, which shows as -400 in the model.
            Assert.Equal(-400m, row(after, "Sales Accounts") - row(before, "Sales Accounts"));
            // The purchase adds 10 × 50 = 500 and the opening stock 5 × 50 = 250, both as debits.
            Assert.Equal(500m, row(after, "Purchase Accounts") - row(before, "Purchase Accounts"));
            Assert.Equal(250m, row(after, "Opening Stock") - row(before, "Opening Stock"));

            // The closing stock row is the total of the closing stock detail, where the product's
            // opening and purchase came in and its sale went out.
            Assert.Equal(-stock.Sum(s => s.Key.StockValue), row(after, "Closing Stock"));
            List<ClosingStockEntity> item = stock.Select(s => s.Key).Where(s => s.ProductName == "Fin Profit Item").ToList();
            // For this product the inward total is the opening 5 plus the purchase 10, which is
            // 15; the outward total is the sale of 4.
            Assert.Equal(15m, item.Sum(s => s.InwardQuantity));
            Assert.Equal(4m, item.Sum(s => s.OutwardQuantity));

            // The result is income less expenses, closing stock included, and evens the two sides.
            string result = after.ContainsKey("Profit") ? "Profit" : "Loss";
            // The Profit or Loss row holds the balancing figure, so it equals the negated sum of
            // all other rows.
            decimal profit = after[result];
            Assert.Equal(-after.Where(r => r.Key != result).Sum(r => r.Value), profit);
            decimal profitBefore = before.ContainsKey("Profit") ? before["Profit"] : before["Loss"];
            // Closing stock is negative in the model, so subtracting after from before gives its
            // growth as a positive number. For example, if it grows by 550, the profit changes by
            // 400 - 500 - 250 + 550 = 200.
            decimal closingChange = row(before, "Closing Stock") - row(after, "Closing Stock");
            Assert.Equal(400m - 500m - 250m + closingChange, profit - profitBefore);
            // Once the result row is included, the two side totals show the same text.
            Assert.Equal(expenseTotal, incomeTotal);
        }

        [Fact]
        public void TheBalanceSheetBalancesWithTheProfitClosingStockAndOpeningDifference()
        {
            Guid customer, supplier;
            Trade("Fin Sheet", out customer, out supplier);
            Receive(customer, 150, null);

            List<KeyValuePair<BalanceSheetDisplayEntity, Dictionary<string, string>>> liabilities = null, assets = null;
            string liabilityTotal = null, assetTotal = null;
            Ui.InTabWindow(() =>
            {
                var sheet = Open<frmBalanceSheet>(WindowManager.WindowInstances.Balance_Sheet);
                liabilities = Rows<BalanceSheetDisplayEntity>(sheet, "listLiabilitesControl");
                assets = Rows<BalanceSheetDisplayEntity>(sheet, "listAssetControl");
                liabilityTotal = Ui.Field<Label>(sheet, "lblLiabilityTotal").Text;
                assetTotal = Ui.Field<Label>(sheet, "lblAssetTotal").Text;
            });

            // Liabilities carry negative balances, so negating their sum must give the assets'
            // sum.
            Assert.Equal(assets.Sum(r => r.Key.Balance), -liabilities.Sum(r => r.Key.Balance));
            Assert.Equal(Amount(assets.Sum(r => r.Key.Balance)), assetTotal);
            Assert.Equal(assetTotal, liabilityTotal);
            // Each group is on the side of its balance; the products' opening stock, a debit with
            // no credit, is met by the opening difference.
            List<string> groups = assets.Concat(liabilities).Select(r => r.Key.GroupName.Trim()).ToList();
            // Each of these groups is expected on one side or the other, because this trade and
            // the shared data give them non-zero balances.
            foreach (string group in new[] { "Sundry Debtors", "Sundry Creditors", "Cash-in-Hand", "Closing Stock", "Opening Diff." })
            {
                Assert.Contains(group, groups);
            }
            Assert.True(groups.Contains("Profit") || groups.Contains("Loss"));
            // No liability row may carry a zero or positive balance, which confirms each group
            // sits on the side of its sign.
            Assert.DoesNotContain(liabilities, r => r.Key.Balance >= 0);
        }

        [Fact]
        public void ACreditSaleIsAPendingBillUntilReceiptsAdjustedAgainstItClearIt()
        {
            Guid customer, supplier;
            // The sale is dated ten days before the login date, which the due-date report shows as
            // 10 credit days.
            Guid salesId = Trade("Fin Pending", out customer, out supplier, 10);
            string billNumber = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetSale(salesId).InvoiceNumber;

            List<Dictionary<string, string>> bills = null, billsByDueDays = null;
            // Reopens both pending-bill reports each time it is called and keeps only this
            // customer's rows, because other tests' bills share the database.
            Action read = () => Ui.InTabWindow(() =>
            {
                bills = Rows<PendingBillsReportEntity>(Open<frmPendingBills>(WindowManager.WindowInstances.PendingBills), "pendingBillsControl")
                    .Where(r => r.Key.AccountId == customer).Select(r => r.Value).ToList();
                billsByDueDays = Rows<PendingOverdueReportEntity>(Open<frmPendingBillsByDueDays>(WindowManager.WindowInstances.PendingBillsByDueDate), "pendingBillsControl")
                    .Where(r => r.Key.AccountId == customer).Select(r => r.Value).ToList();
            });
            read();
            Dictionary<string, string> bill = Assert.Single(bills);
            Dictionary<string, string> billByDueDays = Assert.Single(billsByDueDays);

            // 150 adjusted against the 400 bill leaves 250 pending, and the bill stays in both
            // reports.
            Receive(customer, 150, salesId);
            read();
            List<Dictionary<string, string>> partlyPaid = bills;
            Assert.Single(billsByDueDays);

            // A further 250 brings the adjusted total to 400, so the bill drops out of both
            // reports.
            Receive(customer, 250, salesId);
            read();
            List<Dictionary<string, string>> paid = bills;

            Assert.Equal("Sales", bill["VoucherTypeName"]);
            Assert.Equal(billNumber, bill["BillNumber"]);
            Assert.Equal(Dated.AddDays(-10).ToString(SettingVariables.Business.DateFormat), bill["Dated"]);
            Assert.Equal(Amount(400), bill["Balance"]);
            // A customer with no credit days is due on the bill's date, ten days before today.
            Assert.Equal(Dated.AddDays(-10).ToString(SettingVariables.Business.DateFormat), billByDueDays["DueDate"]);
            // For a bill dated ten days before the login date, this column shows 10.
            Assert.Equal("10", billByDueDays["CreditDays"]);
            Assert.Equal(Amount(250), Assert.Single(partlyPaid)["Balance"]);
            // The paid and billsByDueDays lists are the ones read after the second receipt.
            Assert.Empty(paid);
            Assert.Empty(billsByDueDays);
        }

        [Fact]
        public void TheDebtorsListOpensTheCustomersLedgerWithTheSaleAndReceiptAndARunningBalance()
        {
            Guid customer, supplier;
            Trade("Fin Ledger", out customer, out supplier);
            Receive(customer, 150, null);

            List<KeyValuePair<LedgerReportDetailEntity, Dictionary<string, string>>> rows = null;
            string title = null, totals = null;
            Ui.InTabWindow(() =>
            {
                var debtors = Open<frmAccountBalanceListReport>(WindowManager.WindowInstances.Debtor_Balance_List);
                // Double-clicking the customer's row in the debtor list opens that account's
                // ledger as a new tab.
                DoubleClick(debtors, "accountLedgerListviewControl", i => ((AccountLedgerSummaryEntity)i.RowObject).AccountId == customer);
                var ledger = Tab<frmAccountLedgerReport>();
                Loaded(ledger);
                title = ledger.Title;
                rows = Rows<LedgerReportDetailEntity>(ledger, "reportListViewControl");
                // The label named lblOpeningBalance carries the closing balance text that the last
                // assertion checks.
                totals = Ui.Field<BoldLabel>(ledger, "lblOpeningBalance").Text;
            });

            Assert.Equal("Account Ledger : Fin Ledger Customer", title);
            Dictionary<string, string> sale = rows.Single(r => r.Key.VoucherTypeId == (short)Enums.VoucherTypeEnum.Sales).Value;
            Dictionary<string, string> receipt = rows.Single(r => r.Key.VoucherTypeId == (short)Enums.VoucherTypeEnum.Receipt).Value;
            Assert.Equal(Dated.ToString(SettingVariables.Business.DateFormat), sale["Dated"]);
            // The debit and credit columns are parsed as numbers rather than matched against the
            // amount format; the running balance is compared as text with Dr.
            Assert.Equal(400m, decimal.Parse(sale["DebitAmount"]));
            Assert.Equal(Amount(400) + " Dr", sale["Balance"]);
            Assert.Equal(150m, decimal.Parse(receipt["CreditAmount"]));
            Assert.Equal("Cash", receipt["Particulars"]);
            // The running balance after the receipt is 400 - 150 = 250 Dr.
            Assert.Equal(Amount(250) + " Dr", receipt["Balance"]);
            // The sale must be listed before the receipt, so that the running balance goes from
            // 400 Dr to 250 Dr.
            Assert.True(rows.IndexOf(rows.Single(r => r.Value == sale)) < rows.IndexOf(rows.Single(r => r.Value == receipt)));
            Assert.EndsWith("Closing Balance : " + Amount(250) + " Dr", totals);
        }
    }
}
