/*
 * Lists the vouchers of the bound voucher type between two picked dates and assigns them
 * consecutive numbers. BindVoucherType stores the type and range, then BindVouchers fills the grid
 * and proposes a start number. Save checks the input, fetches the list again and gives each
 * voucher the next number through the same voucherBAL. It then rebinds the grid and raises
 * SaveAccountEvent for the host. Both date pickers trigger a rebind, so changing the range also
 * replaces the start number shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.AccountControls
{
    /// <summary>
    /// Renumbers the vouchers of one voucher type within a date range: they are taken in date
    /// and sequence order and numbered on from the highest number used before the range (or from
    /// the number typed), through the voucher BAL, which writes prefix + number + suffix.
    /// </summary>
    public partial class ctlVoucherRenumbering : AccountControlsBase
    {
        /// <summary>
        /// Built once in the constructor from the global user, business and year, and shared by
        /// BindVouchers and Save.
        /// </summary>
        private VoucherOperationsBAL voucherBAL;
        private Enums.VoucherTypeEnum parentVoucherType;
        /// <summary>
        /// Stays 0 until BindVoucherType runs; BindVouchers and Save both return early on 0.
        /// </summary>
        private short voucherTypeId;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        public ctlVoucherRenumbering()
        {
            InitializeComponent();
            voucherBAL = new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Sets the voucher type to renumber and the first date; the range runs to the end of the
        /// financial year and the vouchers in it are listed.
        /// </summary>
        public void BindVoucherType(Enums.VoucherTypeEnum parentVoucherTypeEnum, short selectedVoucherTypeEnum, DateTime startDate)
        {
            parentVoucherType = parentVoucherTypeEnum;
            // Set before the date pickers change, so BindVouchers calls fired by their
            // ValueChanged events already use the new type.
            voucherTypeId = selectedVoucherTypeEnum;
            lblVoucherTypeName.Text = parentVoucherTypeEnum.ToString().Replace("_", " ");
            dtpFrom.Value = startDate.Date;
            // Keeps the range from being reversed. For example, a start date after YearEndDate
            // makes the range a single day, the start date.
            dtpTo.Value = GlobalVariables.YearEndDate > startDate ? GlobalVariables.YearEndDate.Date : startDate.Date;
            BindVouchers();
        }

        /// <summary>
        /// Renumbers the listed vouchers and tells the form.
        /// </summary>
        public override void Save()
        {
            BeforeTransactionSave();
            if (voucherTypeId == 0)
            {
                return;
            }
            long number;
            // Empty text, text that is not a number, "0" and negative values all stop here, and
            // nothing is renumbered.
            if (!long.TryParse(txtStartNumber.Text, out number) || number <= 0)
            {
                ShowMessage(txtStartNumber, "Voucher Renumbering", "Enter a start number above zero.", MessageBoxIcon.Error);
                return;
            }
            if (dtpTo.Value.Date < dtpFrom.Value.Date)
            {
                ShowMessage(dtpTo, "Voucher Renumbering", "The end date is before the start date.", MessageBoxIcon.Error);
                return;
            }
            // The list is fetched again rather than read from the grid, which only displays it.
            // Vouchers added since the last bind are therefore renumbered too.
            List<VoucherCustomEntity> vouchers = voucherBAL.GetVoucherListByDateRange(voucherTypeId, dtpFrom.Value.Date, dtpTo.Value.Date);
            foreach (VoucherCustomEntity voucher in vouchers)
            {
                // Post-increment: starting at 101 with three vouchers gives 101, 102 and 103.
                voucherBAL.SetVoucherNumber(voucher.VoucherId, number++);
            }
            // Shows the new numbers and overwrites the start number box with a freshly computed
            // value.
            BindVouchers();
            if (SaveAccountEvent != null)
            {
                // Id carries the count of renumbered vouchers, not a record id.
                SaveAccountEvent(this, new SaveEventArgs { Id = vouchers.Count, Form = ParentForm, DialogAnswer = DialogResult.OK });
            }
            ShowMessage(gridVouchers, "Voucher Renumbering", string.Format("{0} voucher(s) renumbered.", vouchers.Count), MessageBoxIcon.Information);
            base.Save();
        }

        private void BindVouchers()
        {
            gridVouchers.Rows.Clear();
            if (voucherTypeId == 0)
            {
                return;
            }
            // Proposes one past the value returned for dates before the start date. For example, a
            // returned 57 shows 58. Anything the user typed is replaced.
            txtStartNumber.Text = (voucherBAL.GetVoucherNumberTillDate(voucherTypeId, dtpFrom.Value.Date) + 1).ToString();
            // Without business settings, dates use the short date pattern and amounts use two
            // decimals, so 1234.5 shows as 1234.50.
            string dateFormat = SettingVariables.Business != null ? SettingVariables.Business.DateFormat : "d";
            string amountFormat = SettingVariables.Business != null ? SettingVariables.Business.AmountFormat : "0.00";
            foreach (VoucherCustomEntity voucher in voucherBAL.GetVoucherListByDateRange(voucherTypeId, dtpFrom.Value.Date, dtpTo.Value.Date))
            {
                // Values follow the grid's column order: Dated, Number, Amount, Narration.
                gridVouchers.Rows.Add(voucher.Dated.ToString(dateFormat), voucher.VoucherNumber, voucher.TotalAmount.ToString(amountFormat), voucher.Narration);
            }
        }

        private void dtpRange_ValueChanged(object sender, EventArgs e)
        {
            BindVouchers();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The finally block restores the button on any exception. Only
            // UnauthorizedAccessException is shown as a message; any other exception is passed on.
            btnSave.SetWait();
            try
            {
                Save();
            }
            catch (UnauthorizedAccessException ex)
            {
                ShowMessage(this, "Voucher Renumbering", ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                btnSave.WaitOver();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                // Form is null when the parent form is not a BaseWindow.
                ControlCloseEvent(this, new WindowCloseEventArgs { Form = ParentForm as BaseWindow, Result = DialogResult.Cancel });
            }
        }
    }
}
