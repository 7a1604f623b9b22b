/*
 * Lists the products still awaiting repair in a checkbox list and marks the ticked ones repaired.
 * The list is rebuilt from the repair operations at construction (only when a business is set), on
 * Refresh and after each save. Each item keeps its pending entity in Tag, and both selection and
 * saving read it back from there. Selecting a row preloads the quantity and charges inputs. The
 * Repaired button turns every ticked row into a line item that shares the entered date, charges
 * and remark, sends all lines in one call, then resets the inputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.StockVouchers
{
    /// <summary>
    /// The products received for repair and not yet repaired. The ticked ones are marked
    /// repaired with the quantity, charges and remark entered below the list.
    /// </summary>
    public partial class ctlRepairePending : InventoryControlBase
    {
        public ctlRepairePending()
        {
            InitializeComponent();
            // With no business id there is nothing to list, so the list stays empty until Refresh.
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                BindPendingList();
            }
        }

        /// <summary>
        /// A new operations object is built on every call from the current global user, business
        /// and year, so a later change to these is picked up.
        /// </summary>
        private RepaireOperationsBAL CreateRepaireOperations()
        {
            return new RepaireOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        private void BindPendingList()
        {
            // Clearing first keeps Refresh and the rebind after a save from duplicating rows.
            lvPending.Items.Clear();
            foreach (PendingRepaireEntity pending in CreateRepaireOperations().GetPendingRepaireProducts())
            {
                // Selection and save cast Tag back to PendingRepaireEntity, so every item must
                // carry one.
                var item = new ListViewItem(pending.ReferenceNumber) { Tag = pending };
                item.SubItems.Add(pending.ReceiveDate.ToShortDateString());
                item.SubItems.Add(pending.BuyerName);
                item.SubItems.Add(pending.ProductName);
                item.SubItems.Add(pending.ReceiveQuantity.ToString());
                item.SubItems.Add(pending.DueDate.ToShortDateString());
                item.SubItems.Add(pending.Remark);
                // A row is overdue only when its due date is before today, so one due today stays
                // in the default colour.
                if (pending.DueDate.Date < DateTime.Today)
                {
                    item.ForeColor = System.Drawing.Color.Red;
                }
                lvPending.Items.Add(item);
            }
        }

        private void lvPending_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPending.SelectedItems.Count == 0)
            {
                return;
            }
            var pending = (PendingRepaireEntity)lvPending.SelectedItems[0].Tag;
            // This prefers a repair quantity already recorded and falls back to the received
            // quantity. Math.Min caps it at the input's maximum of 100000000, because setting
            // Value above Maximum throws.
            nudRepaireQuantity.Value = Math.Min(nudRepaireQuantity.Maximum, pending.RepaireQuantity ?? pending.ReceiveQuantity);
            // Charges default to 0 when none are recorded.
            nudRepaireCharges.Value = Math.Min(nudRepaireCharges.Maximum, pending.RepaireCharges ?? 0);
        }

        /// <summary>
        /// Because this hides the base Focus, only calls made through this type move focus to the
        /// list.
        /// </summary>
        public new void Focus()
        {
            lvPending.Focus();
        }

        private void btnMarkRepaired_Click(object sender, EventArgs e)
        {
            var lines = new List<RepaireLineItemEntity>();
            // Only ticked rows are saved; the highlighted row alone is not.
            foreach (ListViewItem item in lvPending.CheckedItems)
            {
                var pending = (PendingRepaireEntity)item.Tag;
                // The entered quantity is used only when exactly one row is ticked. With two or
                // more, each line takes its own received quantity, while the date, charges and
                // remark are shared by all of them.
                lines.Add(new RepaireLineItemEntity
                {
                    Id = pending.Id,
                    IsRepaired = true,
                    RepaireDate = dtpRepaireDate.Value.Date,
                    RepaireQuantity = lvPending.CheckedItems.Count == 1 ? nudRepaireQuantity.Value : pending.ReceiveQuantity,
                    RepaireCharges = nudRepaireCharges.Value,
                    FinalRepaireRemark = txtFinalRemark.Text.Trim()
                });
            }
            // When nothing is ticked, the method warns and returns before anything is sent.
            if (lines.Count == 0)
            {
                ShowMessage(lvPending, GistResource.ErrorTitle, "Tick the products repaired.", MessageBoxIcon.Warning);
                return;
            }
            BeforeTransactionSave();
            // The send-alert choice applies to every line in this call.
            CreateRepaireOperations().UpdateRepaired(lines, chkSendAlert.Checked);
            // The quantity input is left as it is, because the next selection overwrites it.
            txtFinalRemark.Text = string.Empty;
            nudRepaireCharges.Value = 0;
            BindPendingList();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BindPendingList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // When the control is not hosted on a form, Close does nothing.
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }
    }
}
