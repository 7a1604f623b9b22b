/*
 * Manages the serial numbers of the product batch picked in a combo box. The constructor fills the
 * combo only when a business is set. Each change of batch or of the include-out check box rebuilds
 * the list view through BindSerials. Add and Delete both call it again at the end, so the view
 * always matches the store. Every call builds a fresh ProductOperationsBAL from the current global
 * user, business and year, so no operations object is kept between calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using InventoryControls.StockVouchers;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.MasterControls
{
    /// <summary>
    /// The serial numbers kept for a product batch: lists them, adds new ones (a number used
    /// anywhere in the business is refused) and deletes those not yet sold.
    /// </summary>
    public partial class ctlBatchSerialMaster : InventoryControlBase
    {
        /// <summary>
        /// Raised by Close.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// Without a business id the combo stays unbound, so SelectedValue is never a Guid, and
        /// both the list and Add do nothing.
        /// </summary>
        public ctlBatchSerialMaster()
        {
            InitializeComponent();
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                cmbBatch.DisplayMember = "Text";
                cmbBatch.ValueMember = "Id";
                cmbBatch.DataSource = BatchItem.List(CreateProductOperations().GetBatchListByProductName(string.Empty));
            }
        }

        /// <summary>
        /// The globals are read on every call, so a change of business or year takes effect at the
        /// next operation.
        /// </summary>
        private ProductOperationsBAL CreateProductOperations()
        {
            return new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        public new void Focus()
        {
            cmbBatch.Focus();
        }

        private void BindSerials()
        {
            lvSerials.Items.Clear();
            // SelectedValue is not a Guid before binding or when nothing is selected; the list is
            // then left empty.
            if (!(cmbBatch.SelectedValue is Guid))
            {
                return;
            }
            // The check box state is passed through as given, and the rows are ordered here by
            // SequenceNumber rather than relying on the order the store returns.
            foreach (ProductBatchSerialEntity serial in CreateProductOperations().GetProductBatchSerialList((Guid)cmbBatch.SelectedValue, chkIncludeOut.Checked)
                .OrderBy(o => o.SequenceNumber))
            {
                // The entity is kept in Tag so that Delete can reach its SerialId without another
                // lookup.
                var item = new ListViewItem(serial.SerialNumber) { Tag = serial };
                item.SubItems.Add(serial.IsOut ? "Out" : "In stock");
                lvSerials.Items.Add(item);
            }
        }

        private void cmbBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindSerials();
        }

        private void chkIncludeOut_CheckedChanged(object sender, EventArgs e)
        {
            BindSerials();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string serialNumber = txtSerialNumber.Text.Trim();
            // Input made only of spaces trims to empty and is refused like a blank entry.
            if (!(cmbBatch.SelectedValue is Guid) || serialNumber.Length == 0)
            {
                ShowMessage(txtSerialNumber, GistResource.ErrorTitle, "Select the batch and enter the serial number.", MessageBoxIcon.Warning);
                return;
            }
            ProductOperationsBAL productOperations = CreateProductOperations();
            // The duplicate search is not limited to this batch. A hit returns the product that
            // already holds the number, and its name goes into the warning.
            SerialNumberSearchEntity existing = productOperations.IsDuplicateSerialNumber(serialNumber);
            if (existing != null)
            {
                ShowMessage(txtSerialNumber, GistResource.DuplicateRecordTitle,
                    string.Format(GistResource.DuplicateRecordMessage, string.Format("{0} ({1})", serialNumber, existing.ProductName)), MessageBoxIcon.Warning);
                return;
            }
            // This is reached only after both checks pass, so refused input never gets here.
            BeforeMasterSave();
            // The sequence is the number of rows now shown plus one: with 3 rows listed, the new
            // serial gets 4. The count depends on the include-out check box.
            productOperations.AddUpdateProductBatchSingleSerial((Guid)cmbBatch.SelectedValue,
                new ProductBatchSerialEntity { SerialNumber = serialNumber, SequenceNumber = lvSerials.Items.Count + 1 });
            // The box is emptied and refocused, ready for the next entry.
            txtSerialNumber.Text = string.Empty;
            BindSerials();
            txtSerialNumber.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With no selection, nothing is deleted and the list is not rebuilt.
            if (lvSerials.SelectedItems.Count == 0)
            {
                return;
            }
            BeforeMasterDelete();
            ProductOperationsBAL productOperations = CreateProductOperations();
            // Each selected serial is deleted on its own. A failure shows a message naming that
            // serial, and the loop goes on with the rest.
            foreach (ListViewItem item in lvSerials.SelectedItems)
            {
                var serial = (ProductBatchSerialEntity)item.Tag;
                if (!productOperations.DeleteProductBatchSerial(serial.SerialId))
                {
                    ShowMessage(lvSerials, GistResource.ErrorTitle, string.Format("{0}: {1}", serial.SerialNumber, GistResource.DeleteFailure), MessageBoxIcon.Warning);
                }
            }
            // The rebuild runs once, after the loop, because BindSerials clears the items that
            // SelectedItems is drawn from.
            BindSerials();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // If no host has subscribed, nothing happens; the result sent is always Cancel.
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
