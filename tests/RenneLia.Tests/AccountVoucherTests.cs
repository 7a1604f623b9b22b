/*
 * Enters payments, receipts and journals on a real frmVoucher, or hands journals straight to
 * VoucherOperationsBAL, then checks the result through the saved voucher, the account ledger table
 * or frmAccountLedgerReport. SaveOnVoucherWindow fills the window's grid from arrays of account,
 * amount and optional Dr/Cr, and returns the saved id or null for a refusal. LedgerOnReport loads
 * a whole-year ledger for one account and copies out its rows and opening balance. Each test adds
 * its own freshly named creditors, so the ledger it reads holds only its own postings beside the
 * account's opening entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.Menu;
using RenneLia.ReportForms.Ledgers;
using RenneLia.Reports.Entities;
using RenneLia.Vouchers.AccountEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Account vouchers entered on frmVoucher (its ctlVoucher and the voucher BAL) and read back
    /// through the account ledger report.
    /// </summary>
    [Collection("program database")]
    public class AccountVoucherTests
    {
        /// <summary>
        /// A single date is used for the login, for every journal built here and for the date
        /// compared on ledger rows.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 6, 15);
        private readonly ProgramDatabase database;

        public AccountVoucherTests(ProgramDatabase database)
        {
            this.database = database;
            database.LogIn(Dated);
        }

        /// <summary>
        /// Returns the new creditor's id, with a zero Dr opening balance in the INR currency.
        /// </summary>
        private static Guid AddSupplier(string name)
        {
            // As ctlAccount saves a new creditor with no opening balance.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryCreditors).GroupId;
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, name, name, (short)Enums.AccountTypeEnum.Creditor, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "1 Mill Road", string.Empty, "Pune", null,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, null, false, string.Empty, string.Empty, false);
        }

        /// <summary>
        /// First throws if the business has no cash-type account.
        /// </summary>
        private static Guid CashAccountId()
        {
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashBankAccounts()
                .First(a => a.AccountTypeId == (short)Enums.AccountTypeEnum.Cash).AccountId;
        }

        /// <summary>
        /// Fills the voucher window's lines (account, amount and, for a journal, Dr/Cr), clicks
        /// Save and gives back the id the window keeps (null when the entry was refused).
        /// </summary>
        private static object SaveOnVoucherWindow(Enums.VoucherTypeEnum type, Guid? cashBankId, params object[][] lines)
        {
            // Same as the overload below with no voucher to load, so a new voucher is entered.
            return SaveOnVoucherWindow(type, null, cashBankId, lines);
        }

        /// <summary>
        /// As above, after loading a saved voucher for alteration (its lines replaced by the given ones).
        /// </summary>
        private static object SaveOnVoucherWindow(Enums.VoucherTypeEnum type, object loadId, Guid? cashBankId, params object[][] lines)
        {
            // Set inside the UI run and returned after it, because the window exists only on the
            // UI thread.
            object id = null;
            Ui.Run(() =>
            {
                // The window is created directly with the requested voucher type; the window
                // instance passed is Payment for every type.
                var form = new frmVoucher(type, WindowManager.WindowInstances.Payment);
                form.Show();
                var control = Ui.Field<ctlVoucher>(form, "ctlVoucher1");
                // The saved voucher is loaded before the lines are written, so the given lines
                // overwrite its rows by position.
                if (loadId != null)
                    control.LoadVoucher(Guid.Parse(loadId.ToString()));
                // A null cashBankId leaves the cash/bank combo untouched, which is how the
                // refused-payment test enters a payment with no cash account.
                if (cashBankId.HasValue)
                    Ui.Field<ComboBox>(control, "cboCashBank").SelectedValue = cashBankId.Value;
                var grid = Ui.Field<DataGridView>(control, "gridLines");
                for (int index = 0; index < lines.Length; index++)
                {
                    object[] line = lines[index];
                    // Every grid row except the last is reused, and each further line gets a row
                    // from Rows.Add. For example, an empty grid with Rows.Count 1 adds a row for
                    // index 0, while a loaded two-line voucher with Rows.Count 3 reuses rows 0 and
                    // 1.
                    DataGridViewRow row = index < grid.Rows.Count - 1 ? grid.Rows[index] : grid.Rows[grid.Rows.Add()];
                    row.Cells[Ui.Field<DataGridViewColumn>(control, "colAccount").Index].Value = line[0];
                    row.Cells[Ui.Field<DataGridViewColumn>(control, "colAmount").Index].Value = line[1];
                    // Only journal lines pass a third element, the Dr/Cr text; payments and
                    // receipts take the side from the voucher type.
                    if (line.Length > 2)
                        row.Cells[Ui.Field<DataGridViewColumn>(control, "colDrCr").Index].Value = line[2];
                }
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // The window's Id is null when Save refused the entry; otherwise its inner Id is
                // the saved voucher's id.
                id = form.Id != null ? form.Id.Id : null;
                form.Close();
            });
            return id;
        }

        /// <summary>
        /// The ledger covers the whole financial year and is read from the report window's private
        /// lstLedger and openingBalance fields.
        /// </summary>
        private static List<LedgerReportDetailEntity> LedgerOnReport(Guid accountId, out decimal opening)
        {
            List<LedgerReportDetailEntity> rows = null;
            decimal openingBalance = 0;
            Ui.Run(() =>
            {
                var report = new frmAccountLedgerReport();
                report.Show();
                report.LoadLedger(accountId, GlobalVariables.YearStartDate, GlobalVariables.YearEndDate, "Ledger", "Account Ledger");
                // LoadLedger fills lstLedger asynchronously, so the rows are read only once the
                // field is set.
                Ui.WaitFor(() => Ui.Field<List<LedgerReportDetailEntity>>(report, "lstLedger") != null);
                rows = Ui.Field<List<LedgerReportDetailEntity>>(report, "lstLedger");
                openingBalance = Ui.Field<decimal>(report, "openingBalance");
                report.Close();
            });
            // An out parameter cannot be assigned inside the lambda, so the value goes through a
            // local and is copied here.
            opening = openingBalance;
            return rows;
        }

        [Fact]
        public void APaymentToASupplierIsPostedAndTheLedgerShowsItsBalance()
        {
            Guid supplier = AddSupplier("Vouchers Payment Supplier");
            Guid cash = CashAccountId();

            // One grid line is enough for a payment: 750 to the supplier, with the chosen cash
            // account as the other side.
            object voucherId = SaveOnVoucherWindow(Enums.VoucherTypeEnum.Payment, cash, new object[] { supplier, "750.00" });
            Assert.NotNull(voucherId);

            VoucherCustomEntity saved = new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucher(Guid.Parse(voucherId.ToString()));
            // The saved voucher holds two lines, one for the supplier and one for the cash account
            // of 750.
            Assert.Equal(2, saved.VoucherLineItems.Count);
            Assert.Contains(saved.VoucherLineItems, l => l.AccountId == cash && l.Amount == 750m);

            decimal opening;
            List<LedgerReportDetailEntity> ledger = LedgerOnReport(supplier, out opening);
            Assert.Equal(0m, opening);
            // The account's zero opening posting comes first, then the payment.
            LedgerReportDetailEntity row = Assert.Single(ledger, r => r.VoucherTypeId == (short)Enums.VoucherTypeEnum.Payment);
            Assert.Equal(750m, row.DebitAmount);
            Assert.Equal(0m, row.CreditAmount);
            Assert.Equal(Dated, row.Dated.Date);
            // The opening balance of 0 plus a 750 debit gives a running balance of 750.00 Dr.
            Assert.Equal("750.00 Dr", row.Balance);
        }

        [Fact]
        public void AReceiptFromTheSameAccountBringsItsLedgerBalanceDown()
        {
            Guid party = AddSupplier("Vouchers Receipt Party");
            Guid cash = CashAccountId();
            // The supplier is first paid 1000, so its ledger stands at 1000 Dr.
            Assert.NotNull(SaveOnVoucherWindow(Enums.VoucherTypeEnum.Payment, cash, new object[] { party, "1000.00" }));
            Assert.NotNull(SaveOnVoucherWindow(Enums.VoucherTypeEnum.Receipt, cash, new object[] { party, "400.00" }));

            decimal opening;
            List<LedgerReportDetailEntity> ledger = LedgerOnReport(party, out opening);
            Assert.Equal(400m, Assert.Single(ledger, r => r.VoucherTypeId == (short)Enums.VoucherTypeEnum.Receipt).CreditAmount);
            // The 400 receipt is a credit, and the last running balance is 1000 − 400 = 600.00 Dr.
            Assert.Equal("600.00 Dr", ledger.Last().Balance);
        }

        [Fact]
        public void AnAlteredPaymentReplacesItsLedgerPostingInsteadOfAddingOne()
        {
            Guid supplier = AddSupplier("Vouchers Altered Supplier");
            Guid cash = CashAccountId();
            object voucherId = SaveOnVoucherWindow(Enums.VoucherTypeEnum.Payment, cash, new object[] { supplier, "300.00" });

            // Altering the voucher must keep its id, and the line of 300 is replaced by one of
            // 450.
            Assert.Equal(voucherId, SaveOnVoucherWindow(Enums.VoucherTypeEnum.Payment, voucherId, null, new object[] { supplier, "450.00" }));

            decimal opening;
            // Assert.Single fails if the old posting of 300 were still there beside the new one.
            LedgerReportDetailEntity row = Assert.Single(LedgerOnReport(supplier, out opening), r => r.VoucherTypeId == (short)Enums.VoucherTypeEnum.Payment);
            Assert.Equal(450m, row.DebitAmount);
        }

        [Fact]
        public void APaymentWithNoCashOrBankAccountIsRefused()
        {
            Guid supplier = AddSupplier("Vouchers No Cash Supplier");

            // With no cash or bank account chosen, the window refuses the payment and its Id stays
            // null.
            Assert.Null(SaveOnVoucherWindow(Enums.VoucherTypeEnum.Payment, null, new object[] { supplier, "200.00" }));

            decimal opening;
            // Only the creditor's opening posting may remain, so nothing from the refused payment
            // was written.
            Assert.All(LedgerOnReport(supplier, out opening), r => Assert.Equal((short)Enums.VoucherTypeEnum.OpeningAccount, r.VoucherTypeId));
        }

        [Fact]
        public void AVoucherWithUnequalDebitAndCreditIsRefused()
        {
            Guid first = AddSupplier("Vouchers Journal Dr");
            Guid second = AddSupplier("Vouchers Journal Cr");

            // The journal screen refuses it before the BAL is called.
            Assert.Null(SaveOnVoucherWindow(Enums.VoucherTypeEnum.Journal, null,
                new object[] { first, "500.00", Enums.AmountTypeEnum.Debit.ToString() },
                new object[] { second, "400.00", Enums.AmountTypeEnum.Credit.ToString() }));

            // And the BAL refuses it when handed one.
            var bal = new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The journal debits 500 and credits 400. Journal gives it a TotalAmount of 500, so
            // the two sides differ by 100.
            var voucher = Journal("VJ-UNEQUAL",
                Line(first, second, 500m, Enums.AmountTypeEnum.Debit, 1),
                Line(second, first, 400m, Enums.AmountTypeEnum.Credit, 2));
            // ThrowsAny accepts any exception type, so the refusal is recognised by its message
            // instead.
            Exception refused = Assert.ThrowsAny<Exception>(() => bal.AddUpdateVoucher(voucher));
            Assert.Contains("not matching", refused.Message);

            // The refused journal's manual number must not be among the saved journals.
            Assert.DoesNotContain(bal.GetVouchers(Enums.VoucherTypeEnum.Journal), v => v.ManualNumber == "VJ-UNEQUAL");
            decimal opening;
            Assert.All(LedgerOnReport(first, out opening), r => Assert.Equal((short)Enums.VoucherTypeEnum.OpeningAccount, r.VoucherTypeId));
        }

        [Fact]
        public void ASavedJournalAlteredWithNewLinesPostsEachLineToTheLedger()
        {
            Guid first = AddSupplier("Vouchers Added Line Dr");
            Guid second = AddSupplier("Vouchers Added Line Cr");
            var bal = new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var voucher = Journal("VJ-ADDED",
                Line(first, second, 500m, Enums.AmountTypeEnum.Debit, 1),
                Line(second, first, 500m, Enums.AmountTypeEnum.Credit, 2));
            // AddUpdateVoucher returns the new voucher's id, which is kept on the entity so the
            // next call alters this voucher.
            voucher.VoucherId = bal.AddUpdateVoucher(voucher);

            // Saved again with two new lines that have no id yet, for the BAL to give them one.
            voucher.VoucherLineItems.Add(Line(first, second, 100m, Enums.AmountTypeEnum.Debit, 3));
            voucher.VoucherLineItems.Add(Line(second, first, 100m, Enums.AmountTypeEnum.Credit, 4));
            // Line gives every line a new Guid, so the two added lines are reset to Guid.Empty to
            // look unsaved.
            voucher.VoucherLineItems[2].Id = voucher.VoucherLineItems[3].Id = Guid.Empty;
            bal.AddUpdateVoucher(voucher);

            // Each of the four lines is posted under its own id.
            var lineIds = bal.GetVoucher(voucher.VoucherId).VoucherLineItems.Select(l => l.Id).OrderBy(i => i).ToList();
            var postedIds = new AccountLedgerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAllAccountLedger()
                .Where(l => l.VoucherId == voucher.VoucherId).Select(l => l.TransactionId).OrderBy(i => i).ToList();
            // Four distinct ids show that the two added lines were given their own ids.
            Assert.Equal(4, lineIds.Distinct().Count());
            // Each ledger posting of the voucher has a TransactionId equal to one line id, one for
            // one.
            Assert.Equal(lineIds, postedIds);
        }

        /// <summary>
        /// A journal of 500 with the given number and lines, as the BAL takes it.
        /// </summary>
        private static VoucherCustomEntity Journal(string number, params VoucherLineItemCustomEntity[] lines)
        {
            // TotalAmount is always 500 whatever the lines hold; the formats are passed as the BAL
            // takes them.
            return new VoucherCustomEntity
            {
                VoucherTypeId = (short)Enums.VoucherTypeEnum.Journal,
                ParentVchTypeId = (short)Enums.VoucherTypeEnum.Journal,
                Dated = Dated,
                ManualNumber = number,
                VoucherNumber = number,
                TotalAmount = 500m,
                BusinessId = GlobalVariables.BusinessId,
                YearId = GlobalVariables.YearId,
                UserId = GlobalVariables.UserId,
                DateFormat = "dd-MM-yyyy",
                AmountFormat = "0.00",
                VoucherLineItems = lines.ToList()
            };
        }

        private static VoucherLineItemCustomEntity Line(Guid account, Guid particular, decimal amount, Enums.AmountTypeEnum side, long serial)
        {
            // Each line gets a new Guid and empty bill and tax adjustment lists, with the other
            // account of the pair as its particular account.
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
                VoucherBillAdjustments = new List<VoucherBillAdjustmentCustomEntity>(),
                TaxAdvanceAdjustments = new List<AdvanceAdjustmentEntity>()
            };
        }
    }
}
