/*
 * UI tests that open screens through WindowManager.OpenWindow, as the main menu does, inside
 * Ui.InTabWindow. Each test enters data through the screens' private fields and checks the results
 * on screen or through BAL reads. All tests share the fixed date Dated for the login, the vouchers
 * they save and the date ranges they query, so those always agree. Parties and products come from
 * the StockTests helpers. SavePayment enters a cash payment on the payment window and returns its
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.ConfigurationForms;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Forms.AccountForms;
using RenneLia.ReportForms;
using RenneLia.ReportForms.Ledgers;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Utility.ImportExcelData;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Screens opened from the menu (WindowManager.OpenWindow as frmMainEntryMenu opens a row) that
    /// otherwise get their voucher type or account from the screen that opens them: the voucher list,
    /// the account ledger, voucher renumbering and the two voucher print settings; and the import
    /// window's buttons.
    /// </summary>
    [Collection("program database")]
    public class MenuRouteTests
    {
        /// <summary>
        /// One date for the session, the saved vouchers and the renumbering range, so every
        /// date-range query finds the vouchers the tests entered.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 10, 27);

        public MenuRouteTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Opens the screen as the menu does, lets its start-up messages run, then casts it. The
        /// cast throws if the menu opens a different type.
        /// </summary>
        private static T OpenFromMenu<T>(WindowManager.WindowInstances instance)
        {
            object screen = WindowManager.OpenWindow(instance, true, true);
            Application.DoEvents();
            return (T)screen;
        }

        /// <summary>
        /// A cash payment to the party saved on the payment window, as AccountVoucherTests enters one.
        /// </summary>
        private static Guid SavePayment(Guid partyId, string amount)
        {
            // The first cash-type account among the cash and bank accounts. First throws if the
            // company has none.
            Guid cash = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashBankAccounts()
                .First(a => a.AccountTypeId == (short)Enums.AccountTypeEnum.Cash).AccountId;
            var form = new frmVoucher(Enums.VoucherTypeEnum.Payment, WindowManager.WindowInstances.Payment);
            form.Show();
            var control = Ui.Field<ctlVoucher>(form, "ctlVoucher1");
            Ui.Field<DateTimePicker>(control, "dtpDated").Value = Dated;
            Ui.Field<ComboBox>(control, "cboCashBank").SelectedValue = cash;
            var grid = Ui.Field<DataGridView>(control, "gridLines");
            // With more than one row the first row is filled. Otherwise a row is added and used,
            // so the payment always has one line.
            DataGridViewRow row = grid.Rows.Count > 1 ? grid.Rows[0] : grid.Rows[grid.Rows.Add()];
            row.Cells[Ui.Field<DataGridViewColumn>(control, "colAccount").Index].Value = partyId;
            // The amount is given as text, as it would be typed into the cell.
            row.Cells[Ui.Field<DataGridViewColumn>(control, "colAmount").Index].Value = amount;
            Ui.Field<Button>(control, "btnSave").PerformClick();
            // The voucher id goes through its string form, so that form must parse as a Guid.
            Guid id = Guid.Parse(form.Id.Id.ToString());
            // Closed once its id has been read, so only the screens opened later stay in the tab
            // window.
            form.Close();
            return id;
        }

        [Fact]
        public void TheVoucherListOpenedFromTheMenuListsTheSavedPayments()
        {
            // A name used by no other test, so the party and its payment can be picked out.
            Guid party = StockTests.AddParty("Menu List Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            Ui.InTabWindow(() =>
            {
                Guid paymentId = SavePayment(party, "315.00");

                var list = OpenFromMenu<frmVoucherList>(WindowManager.WindowInstances.Voucher_List);
                var listView = Ui.Field<ctlCustomObjectListViewControl>(list, "listControl").OLVListControl;
                // Re-reads the list's rows on every call, so the wait below also sees rows that
                // arrive after the list has opened.
                Func<IEnumerable<AccountVoucherReportListEntity>> shown = () => listView.Items.OfType<OLVListItem>().Select(i => i.RowObject).OfType<AccountVoucherReportListEntity>();
                Ui.WaitFor(() => shown().Any(v => v.VoucherId == paymentId));
                // The "315.00" entered on the payment window comes back as the decimal amount 315.
                Assert.Equal(315m, shown().Single(v => v.VoucherId == paymentId).Amount);
            });
        }

        [Fact]
        public void TheAccountLedgerOpenedFromTheMenuOffersTheAccountsAndShowsTheOneChosen()
        {
            Guid party = StockTests.AddParty("Menu Ledger Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            // A picker another test's tab window left open is not reused.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SelectAccount);
            Ui.InTabWindow(() =>
            {
                SavePayment(party, "120.00");

                var ledger = OpenFromMenu<frmAccountLedgerReport>(WindowManager.WindowInstances.Account_Ledger);
                // The ledger asks for its account in a separate picker tab. The test waits for
                // that tab before using it.
                Ui.WaitFor(() => UI.UIGlobalVariables.Window.Tabs.Any(t => t.Content is frmSelectAccount));
                var picker = (frmSelectAccount)UI.UIGlobalVariables.Window.Tabs.First(t => t.Content is frmSelectAccount).Content;
                var accounts = Ui.Field<ListView>(picker, "listViewAccount");
                // The row whose Tag is the party's id is selected. First throws if the picker does
                // not list the new party.
                ListViewItem item = accounts.Items.Cast<ListViewItem>().First(i => (Guid)i.Tag == party);
                item.Selected = true;
                Ui.Field<Button>(picker, "btnSelect").PerformClick();

                // The ledger fills lstLedger only after an account has been chosen.
                Ui.WaitFor(() => Ui.Field<List<Reports.Entities.LedgerReportDetailEntity>>(ledger, "lstLedger") != null);
                Assert.Equal(party, Ui.Field<Guid?>(ledger, "accountId"));
                // The only entry for the new party is the 120.00 payment, so its debits add up to
                // 120.
                Assert.Equal(120m, Ui.Field<List<Reports.Entities.LedgerReportDetailEntity>>(ledger, "lstLedger").Sum(r => r.DebitAmount));
            });
        }

        [Fact]
        public void RenumberingThePurchasesRenumbersThemAndKeepsTheSuppliersBillNumber()
        {
            Guid supplier = StockTests.AddParty("Menu Renumber Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Menu Renumber Lamp", 0, 80, out batchId, out godownId);
            // The first purchase voucher type. Its Prefix and Sufix frame the expected renumbered
            // number.
            VoucherTypeEntity purchaseType = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucherTypes(Enums.VoucherTypeEnum.Purchase)[0];
            // Two items at 80 give the 160 used for the amount, the taxable value and the purchase
            // total below.
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId,
                Quantity = 2, PurchaseRate = 80, Amount = 160, TotalAmount = 160, TaxableValue = 160, Discount1 = 0, Tax = 0
            };
            // As ctlPurchase.Save hands the purchase to the BAL, with the supplier's bill number.
            new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, purchaseType.VoucherTypeId, 0, Dated, "MS-101", null, string.Empty, supplier, string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, 160, 0, 0, string.Empty, false, false, 160, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
            // Reads vouchers by type and date, to check the purchase after renumbering.
            var vouchers = new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            Ui.InTabWindow(() =>
            {
                // From the menu the screen is set to the payments.
                var fromMenu = OpenFromMenu<frmVoucherRenumbering>(WindowManager.WindowInstances.VoucherRenumbering);
                // Opened from the menu with nothing else to go on, the renumbering screen shows
                // Payment.
                Assert.Equal("Payment", Ui.Field<Label>(Ui.Field<ctlVoucherRenumbering>(fromMenu, "voucherRenumberingControl"), "lblVoucherTypeName").Text);

                // The purchase voucher screen's Voucher Renumbering, for this day's purchases from 7.
                var purchaseVoucher = OpenFromMenu<frmVoucher>(WindowManager.WindowInstances.Purchase_AccountOnly);
                // The control is then read from the window opened from the menu. The test expects
                // this button to switch that same open window to purchases rather than open a
                // second one.
                Ui.Field<ToolStripItem>(purchaseVoucher, "tsbVoucherRenumbering").PerformClick();
                var control = Ui.Field<ctlVoucherRenumbering>(fromMenu, "voucherRenumberingControl");
                Ui.Field<DateTimePicker>(control, "dtpFrom").Value = Dated;
                Ui.Field<DateTimePicker>(control, "dtpTo").Value = Dated;
                Ui.Field<TextBox>(control, "txtStartNumber").Text = "7";
                // Renumbers the purchases dated Dated, starting from 7.
                Ui.Field<Button>(control, "btnSave").PerformClick();
            });

            // Assert.Single needs this to be the only purchase of this type on Dated.
            VoucherCustomEntity renumbered = Assert.Single(vouchers.GetVoucherListByDateRange(purchaseType.VoucherTypeId, Dated, Dated));
            // Starting at 7, the single purchase becomes Prefix + "7" + Sufix.
            Assert.Equal(purchaseType.Prefix + "7" + purchaseType.Sufix, renumbered.VoucherNumber);
            // The supplier's bill number saved as "MS-101" survives the renumbering.
            Assert.Equal("MS-101", renumbered.ManualNumber);
        }

        [Fact]
        public void ThePrintSettingsOpenedFromTheMenuAreSavedUnderTheirVoucherTypesAndShownAgain()
        {
            Ui.InTabWindow(() =>
            {
                var account = OpenFromMenu<frmAccVoucherPrintConfig>(WindowManager.WindowInstances.AccVoucherPrintConfig);
                // The print control is read as object and its text box as Control.
                Ui.Field<Control>(Ui.Field<object>(account, "voucherPrintControl"), "txtHeaderNote").Text = "Menu payment note";
                Ui.Field<Button>(Ui.Field<object>(account, "voucherPrintControl"), "btnSave").PerformClick();
                // Saving closes the window. The test waits for that before opening the next one.
                Ui.WaitFor(() => account.IsDisposed);

                var inventory = OpenFromMenu<frmInvVoucherPrintConfig>(WindowManager.WindowInstances.InvVoucherPrintConfig);
                Ui.Field<Control>(Ui.Field<object>(inventory, "voucherPrintControl"), "txtHeaderNote").Text = "Menu sales note";
                Ui.Field<Button>(Ui.Field<object>(inventory, "voucherPrintControl"), "btnSave").PerformClick();
                Ui.WaitFor(() => inventory.IsDisposed);

                // Opening the account print settings again from the menu shows the note saved a
                // moment ago.
                var reopened = OpenFromMenu<frmAccVoucherPrintConfig>(WindowManager.WindowInstances.AccVoucherPrintConfig);
                Assert.Equal("Menu payment note", Ui.Field<Control>(Ui.Field<object>(reopened, "voucherPrintControl"), "txtHeaderNote").Text);
            });

            var printConfigurations = new PrintConfigurationOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The account settings opened from the menu were saved under Payment, and the
            // inventory settings under Sales.
            Assert.Equal("Menu payment note", printConfigurations.GetVoucherPrintConfiguration((short)Enums.VoucherTypeEnum.Payment).HeaderExtraNote);
            Assert.Equal("Menu sales note", printConfigurations.GetVoucherPrintConfiguration((short)Enums.VoucherTypeEnum.Sales).HeaderExtraNote);
        }

        [Fact]
        public void TheImportWindowsButtonsLieInsideIt()
        {
            Ui.Run(() =>
            {
                using (var import = new frmImportMain(GlobalVariables.BusinessName))
                {
                    import.Show();
                    // Lets the window finish laying out its controls before their positions are
                    // measured.
                    Application.DoEvents();
                    foreach (string name in new[] { "btnPreview", "btnImport", "btnClose" })
                    {
                        Button button = Ui.Field<Button>(import, name);
                        // Both rectangles are converted to screen coordinates because a button's
                        // Bounds are relative to its own parent, which may sit inside other
                        // panels.
                        Assert.True(button.Parent.RectangleToScreen(button.Bounds).Right <= import.RectangleToScreen(import.ClientRectangle).Right, name + " lies outside the window");
                    }
                    import.Close();
                }
            });
        }
    }
}
