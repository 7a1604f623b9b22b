using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.ReportForms.Ledgers;
using RenneLia.Reports.Entities.AccountReportEntity;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The all-account ledger report's double-click: the row it lists is looked up by its ledger id
    /// (AccountLedgerOperationsBAL over the GistEntities model) to find the voucher or account to open.
    /// </summary>
    [Collection("program database")]
    public class LedgerLookupTests
    {
        private static readonly DateTime Dated = new DateTime(2026, 7, 9);

        public LedgerLookupTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        [Fact]
        public void AListedLedgerRowLeadsToItsVoucherOrItsOpeningAccount()
        {
            Guid supplier = StockTests.AddParty("Ledger Lookup Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            Guid cash = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashBankAccounts()
                .First(a => a.AccountTypeId == (short)Enums.AccountTypeEnum.Cash).AccountId;

            // A payment of 640 to the supplier, saved on the voucher window.
            object voucherId = null;
            List<AllAccountLedgerReportEntity> listed = null;
            Ui.Run(() =>
            {
                var voucher = new frmVoucher(Enums.VoucherTypeEnum.Payment, WindowManager.WindowInstances.Payment);
                voucher.Show();
                var control = Ui.Field<ctlVoucher>(voucher, "ctlVoucher1");
                Ui.Field<ComboBox>(control, "cboCashBank").SelectedValue = cash;
                var grid = Ui.Field<DataGridView>(control, "gridLines");
                DataGridViewRow line = grid.Rows.Count > 1 ? grid.Rows[0] : grid.Rows[grid.Rows.Add()];
                line.Cells[Ui.Field<DataGridViewColumn>(control, "colAccount").Index].Value = supplier;
                line.Cells[Ui.Field<DataGridViewColumn>(control, "colAmount").Index].Value = "640.00";
                Ui.Field<Button>(control, "btnSave").PerformClick();
                voucherId = voucher.Id != null ? voucher.Id.Id : null;
                voucher.Close();

                // The creditors' ledger on the all-account ledger report.
                var report = new frmAllAccountLedgerReport();
                report.Show();
                report.LoadLedger(Enums.AccountTypeEnum.Creditor, GlobalVariables.YearStartDate, GlobalVariables.YearEndDate, "Ledger");
                Ui.WaitFor(() => Ui.Field<List<AllAccountLedgerReportEntity>>(report, "lstLedger") != null);
                listed = Ui.Field<List<AllAccountLedgerReportEntity>>(report, "lstLedger");
                report.Close();
            });
            Assert.NotNull(voucherId);

            // Looked up as the report's double-click looks it up.
            var ledgerBAL = new AccountLedgerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            AllAccountLedgerReportEntity paymentRow = Assert.Single(listed, r => r.AccountId == supplier && r.VoucherTypeId == (short)Enums.VoucherTypeEnum.Payment);
            AccountLedgerCustomEntity payment = ledgerBAL.GetLedgerById(paymentRow.LedgerId);
            Assert.NotNull(payment);
            Assert.Equal(supplier, payment.AccountId);
            Assert.Equal(cash, payment.ParticularAccountId);
            Assert.Equal(640m, payment.DebitAmount);
            Assert.Equal(0m, payment.CreditAmount);
            Assert.Equal(Guid.Parse(voucherId.ToString()), payment.VoucherId);
            Assert.Equal((short)Enums.VoucherTypeEnum.Payment, payment.VoucherTypeId);

            // The supplier's opening row has no voucher, so the screen opens the account instead.
            AllAccountLedgerReportEntity openingRow = Assert.Single(listed, r => r.AccountId == supplier && r.VoucherTypeId == (short)Enums.VoucherTypeEnum.Opening);
            AccountLedgerCustomEntity opening = ledgerBAL.GetLedgerById(openingRow.LedgerId);
            Assert.True(opening.VoucherId == null || opening.VoucherId == Guid.Empty);
            Assert.Equal(supplier, opening.AccountId);

            // An id no row has gives nothing, and the screen opens nothing.
            Assert.Null(ledgerBAL.GetLedgerById(Guid.NewGuid()));
        }
    }
}
