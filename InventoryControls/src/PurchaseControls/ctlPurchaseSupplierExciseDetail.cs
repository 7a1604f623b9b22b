using System;
using System.Windows.Forms;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.PurchaseControls
{
    /// <summary>
    /// Popup editing the supplier / consignee excise details of a purchase invoice.
    /// </summary>
    public partial class ctlPurchaseSupplierExciseDetail : InventoryControlBase
    {
        /// <summary>
        /// Entity being edited; the grid writes into this same instance.
        /// </summary>
        private PurchaseExciseEntity purchaseExciseEntity;

        /// <summary>
        /// Raised by Done with DialogAnswer Yes and AdditionalInfo = the edited entity; Close / Esc
        /// only hide the popup.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        public ctlPurchaseSupplierExciseDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the invoice's excise record; a null record is replaced by an empty one.
        /// </summary>
        public void BindData(PurchaseExciseEntity purchaseExciseEntity)
        {
            this.purchaseExciseEntity = purchaseExciseEntity ?? new PurchaseExciseEntity();
            propertyGridExcise.SelectedObject = this.purchaseExciseEntity;
        }

        public new void Focus()
        {
            propertyGridExcise.Focus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            if (SaveEvent != null)
            {
                SaveEvent(this, new SaveEventArgs { AdditionalInfo = purchaseExciseEntity, DialogAnswer = DialogResult.Yes });
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The voucher keeps its earlier details; only the popup closes.
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            if (baseWindow != null)
            {
                baseWindow.HidePopup();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                btnClose_Click(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
