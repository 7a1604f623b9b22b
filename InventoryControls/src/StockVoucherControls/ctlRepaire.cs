/*
 * Records the receipt of a customer's products for repair as one voucher whose lines hold batch,
 * quantity, due date and remark. The constructor binds customer accounts and batches and proposes
 * the next voucher number as the reference, and ClearInput proposes it again. Lines live as
 * entities in the Tags of the list view rows, filled by the Add button or by LoadRepaireEntry.
 * Save checks customer, reference, lines and a duplicate reference in that order, then sends
 * header and lines to RepaireOperationsBAL and raises SaveAccountEvent with the returned id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.StockVouchers
{
    /// <summary>
    /// Receipt of a customer's products for repair: the customer, the products with quantity,
    /// due date and remark. Pending repairs are closed from ctlRepairePending.
    /// </summary>
    public partial class ctlRepaire : InventoryControlBase
    {
        /// <summary>
        /// Raised after a save with Id = the repair receipt id and Text = its reference.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlRepaire()
        {
            InitializeComponent();
            SelectedVoucherTypeEnum = RenneLia.Enums.VoucherTypeEnum.Repaire;
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                // Only customer accounts are offered, and the empty starting text lists all of
                // them.
                txtBuyer.BindAccount(new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                    .GetAccountsStartWith(RenneLia.Enums.AccountTypeEnum.Customer, string.Empty), false, false, false);
                cmbBatch.DisplayMember = "Text";
                cmbBatch.ValueMember = "Id";
                cmbBatch.DataSource = BatchItem.List(new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                    .GetBatchListByProductName(string.Empty));
                // The next voucher number is shown as the reference; the user may overwrite it,
                // and Save still checks it for a duplicate.
                txtReferenceNumber.Text = CreateRepaireOperations().MaxVoucherNumberString((short)SelectedVoucherTypeEnum);
            }
        }

        private RepaireOperationsBAL CreateRepaireOperations()
        {
            return new RepaireOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Shows a saved receipt: customer, date, reference, narration and its lines; a line saved
        /// again keeps its id, so it is updated rather than added.
        /// </summary>
        public void LoadRepaireEntry(Guid id)
        {
            ClearInput();
            // Clearing first leaves an empty form, with a fresh reference, when the id is not
            // found.
            RepaireEntity repaire = CreateRepaireOperations().Get(id);
            if (repaire == null)
            {
                return;
            }
            Id = repaire.RepaireId;
            // Both id and name are set because Save reads only SelectedId; a missing account
            // leaves the name blank.
            txtBuyer.SelectedId = repaire.BuyerId;
            txtBuyer.Text = repaire.Account != null ? repaire.Account.AccountName : string.Empty;
            dtpReceiveDate.Value = repaire.ReceiveDate;
            txtReferenceNumber.Text = repaire.ReferenceNumber;
            txtNarration.Text = repaire.Narration;
            chkSendAlert.Checked = repaire.SendAlert;
            foreach (RepaireLineItemEntity line in repaire.RepaireLineItems ?? new List<RepaireLineItemEntity>())
            {
                // Relies on the batch list bound in the constructor; a batch no longer listed
                // shows with empty text.
                BatchItem batch = ((List<BatchItem>)cmbBatch.DataSource).FirstOrDefault(b => b.Id == line.BatchId);
                AddLineItem(line, batch != null ? batch.Text : string.Empty);
            }
        }

        public override void ClearInput()
        {
            Id = null;
            txtBuyer.Text = string.Empty;
            txtBuyer.SelectedId = null;
            dtpReceiveDate.Value = DateTime.Today;
            // Without an open business no voucher number is asked for, so the reference is left
            // empty.
            txtReferenceNumber.Text = GlobalVariables.BusinessId != Guid.Empty
                ? CreateRepaireOperations().MaxVoucherNumberString((short)SelectedVoucherTypeEnum) : string.Empty;
            txtNarration.Text = string.Empty;
            chkSendAlert.Checked = false;
            lvLines.Items.Clear();
            ClearLine();
        }

        private void ClearLine()
        {
            // Each new line defaults to one unit due seven days after today.
            nudQuantity.Value = 1;
            dtpDueDate.Value = DateTime.Today.AddDays(7);
            txtRemark.Text = string.Empty;
        }

        /// <summary>
        /// Declared with new, so only calls through a ctlRepaire reference move focus to the
        /// customer box.
        /// </summary>
        public new void Focus()
        {
            txtBuyer.Focus();
        }

        private void btnAddLine_Click(object sender, EventArgs e)
        {
            if (!(cmbBatch.SelectedValue is Guid))
            {
                ShowMessage(cmbBatch, GistResource.ErrorTitle, "Select the product received.", MessageBoxIcon.Warning);
                return;
            }
            // Zero is refused, so every added line has a positive quantity.
            if (nudQuantity.Value <= 0)
            {
                ShowMessage(nudQuantity, GistResource.ErrorTitle, "Enter the quantity received.", MessageBoxIcon.Warning);
                return;
            }
            var line = new RepaireLineItemEntity
            {
                BatchId = (Guid)cmbBatch.SelectedValue,
                Quantity = nudQuantity.Value,
                DueDate = dtpDueDate.Value.Date,
                Remark = txtRemark.Text.Trim()
            };
            AddLineItem(line, cmbBatch.Text);
            ClearLine();
            cmbBatch.Focus();
        }

        private void AddLineItem(RepaireLineItemEntity line, string batchText)
        {
            // The entity in the Tag is what Save sends for this row.
            var item = new ListViewItem(batchText) { Tag = line };
            item.SubItems.Add(line.Quantity.ToString());
            // The due date shows in the short date format of the current culture.
            item.SubItems.Add(line.DueDate.ToShortDateString());
            item.SubItems.Add(line.Remark);
            lvLines.Items.Add(item);
        }

        private void btnRemoveLine_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvLines.SelectedItems)
            {
                lvLines.Items.Remove(item);
            }
        }

        public override void Save()
        {
            Guid buyerId;
            // The customer must come from the list: a typed name without a selected id, an id that
            // does not parse, or an empty Guid is refused.
            if (txtBuyer.SelectedId == null || !Guid.TryParse(txtBuyer.SelectedId.ToString(), out buyerId) || buyerId == Guid.Empty)
            {
                ShowMessage(txtBuyer, GistResource.ErrorTitle, "Select the customer.", MessageBoxIcon.Warning);
                return;
            }
            string referenceNumber = txtReferenceNumber.Text.Trim();
            if (referenceNumber.Length == 0)
            {
                ShowMessage(txtReferenceNumber, GistResource.ErrorTitle, "Enter the reference number.", MessageBoxIcon.Warning);
                return;
            }
            Guid repaireId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            // Only a new receipt needs a line; an edited one may be saved after all its lines are
            // removed.
            if (repaireId == Guid.Empty && lvLines.Items.Count == 0)
            {
                ShowMessage(cmbBatch, GistResource.ErrorTitle, "Add at least one product received.", MessageBoxIcon.Warning);
                return;
            }
            RepaireOperationsBAL operations = CreateRepaireOperations();
            // The receipt's own id goes with the reference, and a duplicate stops the save before
            // BeforeTransactionSave runs.
            if (operations.IsDuplicate(repaireId, referenceNumber))
            {
                ShowMessage(txtReferenceNumber, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, referenceNumber), MessageBoxIcon.Warning);
                return;
            }
            BeforeTransactionSave();
            // Header texts are trimmed and the receive date loses its time part; the voucher type
            // comes from the constructor.
            var repaire = new RepaireEntity
            {
                RepaireId = repaireId,
                VoucherTypeId = (short)SelectedVoucherTypeEnum,
                BuyerId = buyerId,
                ReceiveDate = dtpReceiveDate.Value.Date,
                ReferenceNumber = referenceNumber,
                Narration = txtNarration.Text.Trim(),
                SendAlert = chkSendAlert.Checked
            };
            List<RepaireLineItemEntity> lines = lvLines.Items.Cast<ListViewItem>().Select(i => (RepaireLineItemEntity)i.Tag).ToList();
            // The returned id is kept in Id so a second save updates this receipt rather than
            // adding another.
            repaireId = operations.AddUpdate(repaire, lines);
            Id = repaireId;
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = repaireId, Text = referenceNumber, DialogAnswer = DialogResult.Yes });
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                // Only the host closes the control; the entered data is left as it is.
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
