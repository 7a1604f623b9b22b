/*
 * Shows voucher lines in a grid, one row for each BankReconcileEntity, with that entity kept in
 * the row's Tag. The user types or double-clicks a bank date into the one editable column.
 * BindEntries reloads the rows from the BAL whenever the reconciled checkbox changes or the input
 * is cleared. Save reads every tagged row back and checks each typed date. It writes only those
 * that differ from the stored date, calling the BAL once per row, and tells the host how many rows
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;
using RenneLia.BusinessLayer.AccountManagement.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.AccountControls
{
    /// <summary>
    /// Bank reconciliation: lists the voucher lines that carry a cheque date, pending or already
    /// reconciled, and saves the bank (reconcile) date typed against each line through the bank
    /// reconcile BAL. Clearing the date of a reconciled line moves it back to the pending list.
    /// </summary>
    public partial class ctlBankReconcile : AccountControlsBase
    {
        private BankReconcileOperationsBAL bankReconcileBAL;
        /// <summary>
        /// This holds the last set loaded by BindEntries, and each row's Tag points to one of its
        /// items.
        /// </summary>
        private ReadOnlyCollection<BankReconcileEntity> entries;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        public ctlBankReconcile()
        {
            InitializeComponent();
            bankReconcileBAL = new BankReconcileOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The grid is filled at construction, using the checkbox's initial state.
            BindEntries();
        }

        /// <summary>
        /// Reloads the lines for the chosen view, dropping any dates typed but not saved.
        /// </summary>
        public override void ClearInput()
        {
            BindEntries();
            base.ClearInput();
        }

        /// <summary>
        /// Saves the reconcile date of every line whose date was changed, then tells the form.
        /// </summary>
        public override void Save()
        {
            BeforeTransactionSave();
            // Committing the cell being edited makes a date still in its editor count in the loop.
            gridEntries.EndEdit();
            int updated = 0;
            foreach (DataGridViewRow row in gridEntries.Rows)
            {
                BankReconcileEntity entry = row.Tag as BankReconcileEntity;
                // Rows without an entity in Tag are skipped.
                if (entry == null)
                {
                    continue;
                }
                string dateText = Convert.ToString(row.Cells[colReconcileDate.Index].Value, CultureInfo.CurrentCulture);
                DateTime? reconcileDate = null;
                // A blank cell means no reconcile date. If the stored line had one, saving null
                // clears it.
                if (!string.IsNullOrWhiteSpace(dateText))
                {
                    DateTime parsed;
                    // The date must match the business date format exactly. For example, with
                    // dd/MM/yyyy, "05/04/2024" parses but "5-4-2024" fails.
                    if (!DateTime.TryParseExact(dateText, SettingVariables.Business.DateFormat, GlobalVariables.CurrentCulture, DateTimeStyles.None, out parsed))
                    {
                        ShowMessage(gridEntries, "Bank Reconcile", string.Format("The bank date on line {0} is not a date.", row.Index + 1), MessageBoxIcon.Error);
                        // Rows before this one have already been written through the BAL, so a
                        // failure here stops only the rest.
                        return;
                    }
                    // The bank date may not be earlier than the cheque date. A cheque dated 10 Mar
                    // rejects 9 Mar, but 10 Mar itself is allowed.
                    if (entry.ChequeDate.HasValue && parsed.Date < entry.ChequeDate.Value.Date)
                    {
                        ShowMessage(gridEntries, "Bank Reconcile", string.Format("The bank date on line {0} is before the cheque date.", row.Index + 1), MessageBoxIcon.Error);
                        return;
                    }
                    reconcileDate = parsed.Date;
                }
                // The comparison uses dates only. A stored 05 Apr 14:30 equals a typed 05 Apr and
                // is skipped, and two blanks are equal as well.
                if (reconcileDate != (entry.ReconcileDate.HasValue ? entry.ReconcileDate.Value.Date : (DateTime?)null))
                {
                    bankReconcileBAL.UpdateReconcileDate(entry.Id, reconcileDate);
                    updated++;
                }
            }
            // When nothing changed, no event is raised and base.Save is not called.
            if (updated == 0)
            {
                ShowMessage(gridEntries, "Bank Reconcile", "No bank date was changed.", MessageBoxIcon.Information);
                return;
            }
            if (SaveAccountEvent != null)
            {
                // The count of updated lines is sent in Id instead of a key.
                SaveAccountEvent(this, new SaveEventArgs { Id = updated, Form = ParentForm, DialogAnswer = DialogResult.OK });
            }
            base.Save();
        }

        private void BindEntries()
        {
            entries = bankReconcileBAL.GetBankReconcilationEntries(chkShowReconciled.Checked);
            // When no business settings are loaded, the short date pattern "d" and two decimals
            // are used.
            string dateFormat = SettingVariables.Business != null ? SettingVariables.Business.DateFormat : "d";
            string amountFormat = SettingVariables.Business != null ? SettingVariables.Business.AmountFormat : "0.00";
            gridEntries.Rows.Clear();
            foreach (BankReconcileEntity entry in entries)
            {
                // The values are listed in the grid's column order, ending with the editable bank
                // date.
                int index = gridEntries.Rows.Add(
                    entry.Dated.ToString(dateFormat),
                    entry.ManualNumber,
                    entry.AccountName,
                    entry.DrCr,
                    entry.Amount.ToString(amountFormat),
                    entry.ChequeNo,
                    entry.ChequeDate.HasValue ? entry.ChequeDate.Value.ToString(dateFormat) : string.Empty,
                    entry.BankName,
                    entry.Narration,
                    entry.ReconcileDate.HasValue ? entry.ReconcileDate.Value.ToString(dateFormat) : string.Empty);
                // Save relies on this Tag to find the entity behind each row.
                gridEntries.Rows[index].Tag = entry;
            }
        }

        private void chkShowReconciled_CheckedChanged(object sender, EventArgs e)
        {
            BindEntries();
        }

        private void gridEntries_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a pending line's bank date fills in today's date.
            if (e.RowIndex >= 0 && e.ColumnIndex == colReconcileDate.Index && string.IsNullOrWhiteSpace(Convert.ToString(gridEntries.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, CultureInfo.CurrentCulture)))
            {
                // A CurrentDate of DateTime.MinValue is taken as unset, and the system date is
                // used instead.
                DateTime today = GlobalVariables.CurrentDate == DateTime.MinValue ? DateTime.Today : GlobalVariables.CurrentDate;
                gridEntries.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = today.ToString(SettingVariables.Business != null ? SettingVariables.Business.DateFormat : "d");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            btnSave.SetWait();
            // The finally block restores the button even when Save throws. Only
            // UnauthorizedAccessException is caught and shown, and any other exception goes on to
            // the caller.
            try
            {
                Save();
            }
            catch (UnauthorizedAccessException ex)
            {
                ShowMessage(this, "Bank Reconcile", ex.Message, MessageBoxIcon.Error);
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
                // The "as" cast passes null if the host is not a BaseWindow.
                ControlCloseEvent(this, new WindowCloseEventArgs { Form = ParentForm as BaseWindow, Result = DialogResult.Cancel });
            }
        }
    }
}
