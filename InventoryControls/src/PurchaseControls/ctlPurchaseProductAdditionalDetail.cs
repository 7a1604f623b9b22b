using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryControls.BatchControls;
using InventoryControls.Purchase;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.PurchaseControls
{
    /// <summary>
    /// Popup for the extra values of a purchase line that have no grid column: the batch and the
    /// godown the stock goes to, second and third discount, sales rate, MRP, rack, bags / bardana
    /// and, on excise invoices, the excise percentages.
    /// </summary>
    public partial class ctlPurchaseProductAdditionalDetail : InventoryControlBase
    {
        private PurchaseGridAdditionalInfo additionalInfo;

        // The batch and godown the line goes to: the product's default batch and the default
        // godown until others are picked from the lists.
        private ProductBatchEntity productBatch;

        private GodownEntity godown;

        // The line's serial numbers, one a line, for a product kept by serial numbers.
        private ctlBatchSerialInput serialInput = new ctlBatchSerialInput(false) { Location = new System.Drawing.Point(290, 8), Size = new System.Drawing.Size(741, 364), Visible = false };

        private bool enableSerialNumber;

        /// <summary>
        /// Raised by Done with AdditionalInfo = the edited PurchaseGridAdditionalInfo.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        public ctlPurchaseProductAdditionalDetail()
        {
            InitializeComponent();
            txtBatch.AfterSelect += (s, e) => ShowBatch(new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductBatch((Guid)e.Id), true);
            txtGodown.AfterSelect += (s, e) => godown = new GodownEntity { GodownId = (Guid)e.Id, GodownName = e.Text };
            Controls.Add(serialInput);
            // The serial box empties itself when it first loads, so the line's serials go in again.
            serialInput.Load += (s, e) => ShowSerials();
        }

        public bool EnableDiscount2 { get; set; }

        public bool EnableDiscount3 { get; set; }

        public bool IsExciseInvoice { get; set; }

        /// <summary>
        /// The line being edited; setting it shows its values.
        /// </summary>
        public PurchaseGridAdditionalInfo AdditionalInfo
        {
            get
            {
                return additionalInfo;
            }
            set
            {
                additionalInfo = value ?? new PurchaseGridAdditionalInfo();
                string amountFormat = SettingVariables.Business.AmountFormat;
                txtDiscount2.Text = additionalInfo.Discount2.ToString(amountFormat);
                txtDiscount3.Text = additionalInfo.Discount3.ToString(amountFormat);
                txtSalesRate.Text = additionalInfo.SalesRate.ToString(amountFormat);
                txtMRP.Text = additionalInfo.MRP.ToString(amountFormat);
                txtRack.Text = additionalInfo.Rack;
                txtBags.Text = additionalInfo.Bags.ToString();
                txtBardana.Text = additionalInfo.Bardana.ToString(amountFormat);
                txtExcisePer.Text = additionalInfo.ExcisePer.ToString(amountFormat);
                txtExciseCess1Per.Text = additionalInfo.ExciseCess1Per.ToString(amountFormat);
                txtExciseCess2Per.Text = additionalInfo.ExciseCess2Per.ToString(amountFormat);
                // The batch handed in is the product's default one; a newly chosen product also
                // takes its sales rate and MRP, as a line without this popup does.
                ShowBatch(new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductBatch(additionalInfo.BatchId), additionalInfo.OldSelectedProductId != additionalInfo.ProductId);
                godown = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown();
                txtGodown.Text = godown.GodownName;
                txtGodown.SelectedId = godown.GodownId;
            }
        }

        /// <summary>
        /// Shows the batch in its box and, with rates, its sales rate and MRP in theirs, where the
        /// user may still change them.
        /// </summary>
        private void ShowBatch(ProductBatchEntity batch, bool rates)
        {
            productBatch = batch;
            txtBatch.Text = batch.BatchNumber;
            txtBatch.SelectedId = batch.BatchId;
            if (rates)
            {
                txtSalesRate.Text = batch.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                txtMRP.Text = batch.MRP.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        /// <summary>
        /// Enables the discounts the purchase formula uses, the batch pick when batches are on and
        /// the product keeps them, the godown pick when several godowns are kept, and shows the
        /// excise boxes only on excise invoices. AdditionalInfo must be set first.
        /// </summary>
        public void SetVisibility()
        {
            txtDiscount2.Enabled = EnableDiscount2;
            txtDiscount3.Enabled = EnableDiscount3;
            pnlExcise.Visible = IsExciseInvoice;
            lblBatch.Text = SettingVariables.Product.BatchCaption;
            txtBatch.Enabled = SettingVariables.Product.IsBatchAllowed && additionalInfo.ProductMaster.ProductOption.MaintainBatch;
            txtGodown.Enabled = SettingVariables.Business.MultipleGodownAllowed;
            enableSerialNumber = additionalInfo.ProductMaster.ProductOption.EnableSerialNumber;
            serialInput.Visible = enableSerialNumber;
            Width = enableSerialNumber ? serialInput.Right + 4 : 290;
            ShowSerials();
            if (txtBatch.Enabled)
            {
                // The product's active batches with their rates, as the stock journal lists them.
                listviewBatch.Columns.Clear();
                listviewBatch.Items.Clear();
                listviewBatch.Columns.Add(SettingVariables.Product.BatchCaption, 64);
                listviewBatch.Columns.Add("Pur. Rate", 66, HorizontalAlignment.Right);
                listviewBatch.Columns.Add("Sales Rate", 72, HorizontalAlignment.Right);
                listviewBatch.Columns.Add("MRP", 60, HorizontalAlignment.Right);
                foreach (ProductBatchEntity batch in new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductActiveBatches(additionalInfo.ProductId))
                {
                    listviewBatch.Items.Add(new ListViewItem(new[] { batch.BatchNumber, batch.PurchaseRate.ToString(SettingVariables.Business.AmountFormat),
                        batch.SalesRate.ToString(SettingVariables.Business.AmountFormat), batch.MRP.ToString(SettingVariables.Business.AmountFormat) }) { Tag = batch.BatchId });
                }
            }
            if (txtGodown.Enabled)
            {
                txtGodown.BindGodown(new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List(), false);
            }
        }

        private void ShowSerials()
        {
            if (enableSerialNumber)
            {
                serialInput.SetSerialNumbers(additionalInfo.SerialNumbers ?? new List<ProductBatchSerialEntity>(), productBatch.BatchId, additionalInfo.ProductId);
            }
        }

        /// <summary>
        /// Focuses the first box open for input: the batch, the godown, the second discount, else
        /// the sales rate.
        /// </summary>
        public new void Focus()
        {
            new Control[] { txtBatch, txtGodown, txtDiscount2, txtSalesRate }.First(c => c.Enabled).Focus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            if (additionalInfo == null)
            {
                additionalInfo = new PurchaseGridAdditionalInfo();
            }
            // The line goes to the batch and godown shown and takes the batch's purchase and bulk
            // rates; its sales rate and MRP are those in the boxes.
            additionalInfo.BatchId = productBatch.BatchId;
            additionalInfo.BatchNumber = productBatch.BatchNumber;
            additionalInfo.PurchaseRate = productBatch.PurchaseRate;
            additionalInfo.BulkPurchaseRate = productBatch.BulkPurchaseRate;
            additionalInfo.BulkSalesRate = productBatch.BulkSalesRate;
            additionalInfo.GodownId = godown.GodownId;
            additionalInfo.GodownName = godown.GodownName;
            additionalInfo.Discount2 = EnableDiscount2 ? txtDiscount2.TextBoxDecimal : 0;
            additionalInfo.Discount3 = EnableDiscount3 ? txtDiscount3.TextBoxDecimal : 0;
            additionalInfo.SalesRate = txtSalesRate.TextBoxDecimal;
            additionalInfo.MRP = txtMRP.TextBoxDecimal;
            additionalInfo.Rack = txtRack.Text;
            additionalInfo.Bags = (int)txtBags.TextBoxDecimal;
            additionalInfo.Bardana = txtBardana.TextBoxDecimal;
            if (enableSerialNumber)
            {
                additionalInfo.SerialNumbers = serialInput.SerialNumbers;
            }
            if (IsExciseInvoice)
            {
                additionalInfo.ExcisePer = txtExcisePer.TextBoxDecimal;
                additionalInfo.ExciseCess1Per = txtExciseCess1Per.TextBoxDecimal;
                additionalInfo.ExciseCess2Per = txtExciseCess2Per.TextBoxDecimal;
            }
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { AdditionalInfo = additionalInfo, DialogAnswer = DialogResult.Yes });
            }
        }
    }
}
