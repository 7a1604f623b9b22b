// The pop-up shown after a product is picked on the restaurant screen: the product's batches with
// their stock (ProductOperationsBAL.GetProductBatchWithStock), a quantity and a remark for the
// kitchen. SelectEvent carries "quantity:remarks" in Text and the picked batch in AdditionalInfo.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.RestaurantControls
{
    public partial class ctlSelectBatchQty : RenneLia.CustomControls.UserControlBase
    {
        private ProductOperationsBAL productOperationsBAL;

        public event EventHandler<SaveEventArgs> SelectEvent;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlSelectBatchQty()
        {
            InitializeComponent();
            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            txtQuantity.OnKeyPreview += TxtQuantity_OnKeyPreview;
            txtRemarks.OnKeyPreview += TxtRemarks_OnKeyPreview;
        }

        /// <summary>
        /// Lists the product's batches with stock, the first one selected, and resets the quantity
        /// to 1 and the remark to empty.
        /// </summary>
        public void BindBatch(Guid productId, string productName)
        {
            lblProductName.Text = productName;
            txtQuantity.Text = (1m).ToString(SettingVariables.Business.AmountFormat);
            txtRemarks.Text = string.Empty;

            listViewBatches.Items.Clear();
            IEnumerable<vwProductBatckStockEntity> batches = productOperationsBAL.GetProductBatchWithStock(productId, GlobalVariables.BusinessGroupSharing.BusinessGroupProductYearIds, SettingVariables.Product.AllowNegativeStock);
            foreach (vwProductBatckStockEntity batch in batches)
            {
                ListViewItem item = new ListViewItem(string.IsNullOrEmpty(batch.BatchNumber) ? "-" : batch.BatchNumber) { Tag = batch };
                item.SubItems.Add(batch.GodownName);
                item.SubItems.Add(batch.SalesRate.ToString(SettingVariables.Business.AmountFormat));
                item.SubItems.Add(batch.Stock.ToString(SettingVariables.Business.AmountFormat));
                listViewBatches.Items.Add(item);
            }

            if (listViewBatches.Items.Count > 0)
            {
                listViewBatches.Items[0].Selected = true;
                listViewBatches.Items[0].Focused = true;
            }
            txtQuantity.SetFocus();
        }

        private void TxtQuantity_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtRemarks.SetFocus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CloseControl();
            }
        }

        private void TxtRemarks_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectBatch();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CloseControl();
            }
        }

        private void listViewBatches_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtQuantity.SetFocus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CloseControl();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectBatch();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseControl();
        }

        /// <summary>
        /// Raises SelectEvent for the selected batch; without a batch or with a quantity that is
        /// not above zero nothing is raised.
        /// </summary>
        private void SelectBatch()
        {
            if (listViewBatches.SelectedItems.Count == 0)
            {
                ShowMessage(listViewBatches, "Batch", "Select a batch.", MessageBoxIcon.Warning);
                listViewBatches.Focus();
                return;
            }
            decimal quantity = txtQuantity.TextBoxDecimal;
            if (quantity <= 0)
            {
                ShowMessage(txtQuantity, "Quantity", "Enter a quantity above zero.", MessageBoxIcon.Warning);
                txtQuantity.SetFocus();
                return;
            }

            // The remark is cut at its first colon, because the receiver splits the text on ':'.
            string remarks = txtRemarks.Text.Split(':')[0];
            SelectEvent?.Invoke(this, new SaveEventArgs
            {
                DialogAnswer = DialogResult.OK,
                Text = string.Format("{0}:{1}", quantity, remarks),
                AdditionalInfo = listViewBatches.SelectedItems[0].Tag
            });
        }

        private void CloseControl()
        {
            ControlCloseEvent?.Invoke(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
        }
    }
}
