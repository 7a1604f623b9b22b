/*
 * Lets a user record a physical stock count as a list of counted batches and save it as one
 * voucher. The constructor fills the batch list and, when the business keeps several godowns, the
 * godown list. LoadPhysicalStock and the Add button both turn a line entity into a list view row
 * that carries the entity in its Tag. Save reads the entities back from those tags, hands them
 * with the header fields to PhysicalStockOperationsBAL, then raises SaveAccountEvent. Between
 * loading and saving, the list view is the only store of lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.StockVouchers
{
    /// <summary>
    /// Entry of a physical stock count: the counted quantity of each batch (in a godown when more
    /// than one is kept). PhysicalStockOperationsBAL posts the gain or loss against the stock on
    /// record.
    /// </summary>
    public partial class ctlPhysicalStock : InventoryControlBase
    {
        /// <summary>
        /// Raised after a save with Id = the physical stock id and Text = its reference.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlPhysicalStock()
        {
            InitializeComponent();
            // Set here because Save sends this value, cast to short, as the voucher type.
            SelectedVoucherTypeEnum = RenneLia.Enums.VoucherTypeEnum.Physical_Stock;
            // Lists are bound only while a business is open; LoadPhysicalStock casts the batch
            // data source to a list of BatchItem, so it needs this binding to have run.
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                BindLists();
            }
        }

        private PhysicalStockOperationsBAL CreatePhysicalStockOperations()
        {
            return new PhysicalStockOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Offers the active batches of the business's products and, with several godowns, the
        /// godowns.
        /// </summary>
        private void BindLists()
        {
            cmbBatch.DisplayMember = "Text";
            cmbBatch.ValueMember = "Id";
            // An empty product name fetches batches of every product; BatchItem.List sorts them
            // and builds their display text.
            cmbBatch.DataSource = BatchItem.List(new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetBatchListByProductName(string.Empty));
            // A missing business setting counts as a single godown, so the godown box is disabled
            // and left unbound.
            bool multipleGodown = SettingVariables.Business != null && SettingVariables.Business.MultipleGodownAllowed;
            cmbGodown.Enabled = multipleGodown;
            if (multipleGodown)
            {
                cmbGodown.DisplayMember = "GodownName";
                cmbGodown.ValueMember = "GodownId";
                cmbGodown.DataSource = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
            }
        }

        /// <summary>
        /// Shows a saved count: its date, reference, narration and counted lines; a line saved again
        /// keeps its id, so it is updated rather than added.
        /// </summary>
        public void LoadPhysicalStock(Guid physicalId)
        {
            // Clearing first means an id that is not found leaves an empty form with Id null, so a
            // later save adds a new count.
            ClearInput();
            PhysicalStockEntity physicalStock = CreatePhysicalStockOperations().GetPhysicalStock(physicalId);
            if (physicalStock == null)
            {
                return;
            }
            Id = physicalStock.PhysicalId;
            dtpPhysicalDate.Value = physicalStock.PhysicalDate;
            txtReferenceNumber.Text = physicalStock.ReferenceNumber;
            txtNarration.Text = physicalStock.Narration;
            lblVoucherNumber.Text = physicalStock.VoucherNumber;
            // A count saved without lines loads as a header only.
            foreach (PhysicalLineItemEntity line in physicalStock.PhysicalLineItems ?? new List<PhysicalLineItemEntity>())
            {
                // A batch no longer in the list shows with empty text but keeps its id in the
                // entity.
                BatchItem batch = ((List<BatchItem>)cmbBatch.DataSource).FirstOrDefault(b => b.Id == line.BatchId);
                // The godown is looked up only when the godown box is bound; otherwise the column
                // stays empty.
                GodownEntity godown = cmbGodown.Enabled ? ((IEnumerable<GodownEntity>)cmbGodown.DataSource).FirstOrDefault(g => g.GodownId == line.GodownId) : null;
                AddLineItem(line, batch != null ? batch.Text : string.Empty, godown != null ? godown.GodownName : string.Empty);
            }
        }

        public override void ClearInput()
        {
            Id = null;
            dtpPhysicalDate.Value = DateTime.Today;
            txtReferenceNumber.Text = string.Empty;
            txtNarration.Text = string.Empty;
            lblVoucherNumber.Text = string.Empty;
            lvLines.Items.Clear();
            ClearLine();
        }

        private void ClearLine()
        {
            // Both counts start at zero for each new line, and a zero count is accepted on add.
            nudBulkStock.Value = 0;
            nudLooseStock.Value = 0;
            txtRack.Text = string.Empty;
        }

        /// <summary>
        /// Declared with new, so this runs only through a ctlPhysicalStock reference; through the
        /// base type the base Focus runs instead.
        /// </summary>
        public new void Focus()
        {
            txtReferenceNumber.Focus();
        }

        private void btnAddLine_Click(object sender, EventArgs e)
        {
            // The check passes only when SelectedValue holds a batch id.
            if (!(cmbBatch.SelectedValue is Guid))
            {
                ShowMessage(cmbBatch, GistResource.ErrorTitle, "Select the product batch counted.", MessageBoxIcon.Warning);
                return;
            }
            // The godown id stays null when the godown box is disabled or nothing is chosen in it.
            var line = new PhysicalLineItemEntity
            {
                BatchId = (Guid)cmbBatch.SelectedValue,
                GodownId = cmbGodown.Enabled && cmbGodown.SelectedValue is Guid ? (Guid?)cmbGodown.SelectedValue : null,
                BulkCurrentStock = nudBulkStock.Value,
                CurrentStock = nudLooseStock.Value,
                Rack = txtRack.Text.Trim()
            };
            // A line repeats only when batch and godown both match: batch A in two godowns gives
            // two lines, while with one godown both ids are null, so any repeated batch is
            // refused.
            if (lvLines.Items.Cast<ListViewItem>().Select(i => (PhysicalLineItemEntity)i.Tag)
                .Any(l => l.BatchId == line.BatchId && l.GodownId == line.GodownId))
            {
                ShowMessage(cmbBatch, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, cmbBatch.Text), MessageBoxIcon.Warning);
                return;
            }
            // The combo texts are captured as shown now and do not follow later changes to the
            // lists.
            AddLineItem(line, cmbBatch.Text, cmbGodown.Enabled ? cmbGodown.Text : string.Empty);
            ClearLine();
            cmbBatch.Focus();
        }

        private void AddLineItem(PhysicalLineItemEntity line, string batchText, string godownText)
        {
            var item = new ListViewItem(batchText) { Tag = line };
            item.SubItems.Add(godownText);
            item.SubItems.Add(line.BulkCurrentStock.ToString());
            item.SubItems.Add(line.CurrentStock.ToString());
            item.SubItems.Add(line.Rack);
            lvLines.Items.Add(item);
        }

        private void btnRemoveLine_Click(object sender, EventArgs e)
        {
            // Removing a row also drops its entity, since the Tag holds the only reference the
            // form keeps.
            foreach (ListViewItem item in lvLines.SelectedItems)
            {
                lvLines.Items.Remove(item);
            }
        }

        public override void Save()
        {
            // A count needs at least one line, whether it is new or being edited.
            if (lvLines.Items.Count == 0)
            {
                ShowMessage(cmbBatch, GistResource.ErrorTitle, "Add at least one counted batch.", MessageBoxIcon.Warning);
                return;
            }
            BeforeTransactionSave();
            // An empty Guid tells AddUpdatePhysicalStock to add a count; a loaded Id makes it
            // update that count.
            Guid physicalId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            List<PhysicalLineItemEntity> lines = lvLines.Items.Cast<ListViewItem>().Select(i => (PhysicalLineItemEntity)i.Tag).ToList();
            // Only the date part of the picker is sent, and the year list holds just the current
            // year.
            physicalId = CreatePhysicalStockOperations().AddUpdatePhysicalStock(physicalId, dtpPhysicalDate.Value.Date, txtReferenceNumber.Text.Trim(),
                txtNarration.Text.Trim(), (short)SelectedVoucherTypeEnum, lines, new List<Guid> { GlobalVariables.YearId });
            // Keeping the returned id makes a second save update the same count instead of adding
            // another.
            Id = physicalId;
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = physicalId, Text = txtReferenceNumber.Text.Trim(), DialogAnswer = DialogResult.Yes });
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
                // Nothing is cleared or saved here; the host decides what the Cancel result means.
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }

    /// <summary>
    /// One batch as offered in the batch lists of the stock vouchers: "product [batch]".
    /// </summary>
    internal class BatchItem
    {
        public Guid Id { get; set; }
        public Guid ProductId { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Sorted by product name, then batch number; product Soap with batch B1 shows as "Soap
        /// [B1]", and with no batch number just "Soap".
        /// </summary>
        public static List<BatchItem> List(IEnumerable<ProductBatchEntity> batches)
        {
            return batches.OrderBy(b => b.ProductName).ThenBy(b => b.BatchNumber)
                .Select(b => new BatchItem
                {
                    Id = b.BatchId,
                    ProductId = b.ProductId,
                    Text = string.IsNullOrEmpty(b.BatchNumber) ? b.ProductName : string.Format("{0} [{1}]", b.ProductName, b.BatchNumber)
                }).ToList();
        }
    }
}
