using System;
using System.Windows.Forms;
using InventoryControls.Purchase;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;

namespace InventoryControls.PurchaseControls
{
    /// <summary>
    /// Popup for the extra values of a purchase line that have no grid column: second and third
    /// discount, sales rate, MRP, rack, bags / bardana and, on excise invoices, the excise
    /// percentages.
    /// </summary>
    public partial class ctlPurchaseProductAdditionalDetail : InventoryControlBase
    {
        private PurchaseGridAdditionalInfo additionalInfo;

        /// <summary>
        /// Raised by Done with AdditionalInfo = the edited PurchaseGridAdditionalInfo.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        public ctlPurchaseProductAdditionalDetail()
        {
            InitializeComponent();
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
            }
        }

        /// <summary>
        /// Enables the discounts the purchase formula uses and shows the excise boxes only on
        /// excise invoices.
        /// </summary>
        public void SetVisibility()
        {
            txtDiscount2.Enabled = EnableDiscount2;
            txtDiscount3.Enabled = EnableDiscount3;
            pnlExcise.Visible = IsExciseInvoice;
        }

        public new void Focus()
        {
            if (txtDiscount2.Enabled)
            {
                txtDiscount2.Focus();
            }
            else
            {
                txtSalesRate.Focus();
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            if (additionalInfo == null)
            {
                additionalInfo = new PurchaseGridAdditionalInfo();
            }
            additionalInfo.Discount2 = EnableDiscount2 ? txtDiscount2.TextBoxDecimal : 0;
            additionalInfo.Discount3 = EnableDiscount3 ? txtDiscount3.TextBoxDecimal : 0;
            additionalInfo.SalesRate = txtSalesRate.TextBoxDecimal;
            additionalInfo.MRP = txtMRP.TextBoxDecimal;
            additionalInfo.Rack = txtRack.Text;
            additionalInfo.Bags = (int)txtBags.TextBoxDecimal;
            additionalInfo.Bardana = txtBardana.TextBoxDecimal;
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
