/*
 * Shows two rows, one for a discount and one for a tax, applied in turn to a bill's assess value,
 * with each row's amount, the running bill amount and the final total. BindValue sets the base
 * value, the row order and the percentages, then computes. Pressing D or T in either name box
 * swaps which row is tax and which is discount. Leaving a percentage box, or changing the order,
 * recalculates through CalculateAmount. Enter in the second percentage box recalculates and raises
 * SaveEvent with the percentages and the order; isTaxBeforeDiscount, billAssessValue and the two
 * percentage fields are the state these handlers share.
 */
using System;
using System.Windows.Forms;
using RenneLia.EventArguments;
using RenneLia.Common.Settings;

namespace RenneLia.SalesUserControls
{
    public partial class ctlDiscTaxOnBill : SalesBaseControl
    {
        /// <summary>
        /// Captions written into the name boxes; the calculation reads isTaxBeforeDiscount, not
        /// these texts.
        /// </summary>
        private const string DiscountText = "Discount";
        private const string TaxText = "Tax";


        /// <summary>
        /// Base amount from BindValue; CalculateAmount restarts from it every time, so
        /// recalculating never compounds earlier results.
        /// </summary>
        private decimal billAssessValue;
        private decimal billTotal;
        /// <summary>
        /// True when row 1 is tax and row 2 is discount, so tax is applied to the base and discount
        /// to the taxed amount.
        /// </summary>
        private bool isTaxBeforeDiscount;
        /// <summary>
        /// Set by CalculateAmount from whichever row currently holds tax or discount, and read when
        /// SaveEvent is raised.
        /// </summary>
        private decimal taxPercentage;
        private decimal discPercentage;
        public event EventHandler<SaveEventArgs> SaveEvent;
        /// <summary>
        /// Rebuilt on each save rather than updated in place.
        /// </summary>
        private DiscTaxOnBillEntity discTaxOnBillEntity;
        public ctlDiscTaxOnBill()
        {
            InitializeComponent();
            txtPercentage1.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(TxtPercentage1_OnLeave);
            txtPercentage2.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(TxtPercentage2_OnLeave);
            txtTaxDiscName1.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(TxtTaxDiscName1_OnKeyPreview);
            txtTaxDiscName2.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(TxtTaxDiscName2_OnKeyPreview);
            txtPercentage2.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(TxtPercentage2_OnKeyPreview);
            txtTaxDiscName1.KeyDown += new KeyEventHandler(TxtTaxDiscName1_KeyDown);
            txtTaxDiscName2.KeyDown += new KeyEventHandler(TxtTaxDiscName2_KeyDown);
        }

        /// <summary>
        /// Both name boxes mark every KeyDown as handled; their text is set by the D/T preview
        /// handlers below.
        /// </summary>
        private void TxtTaxDiscName2_KeyDown(object sender, KeyEventArgs e)
        {
          e.Handled = true;
        }

        private void TxtTaxDiscName1_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Recalculates before saving so the saved percentages match the current text even if the
        /// box was never left; the event is raised only when someone has subscribed.
        /// </summary>
        private void TxtPercentage2_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CalculateAmount();
                if (SaveEvent != null)
                {
                    discTaxOnBillEntity = new DiscTaxOnBillEntity
                    {
                        IsTaxBeforeDiscount = isTaxBeforeDiscount,
                        DiscountPercentage = discPercentage,
                        TaxPercentage = taxPercentage
                    };
                    SaveEvent(sender, new SaveEventArgs { AdditionalInfo = discTaxOnBillEntity });
                }
            }
        }

        /// <summary>
        /// D here puts discount on row 2, so tax comes first; any other key leaves the order alone
        /// but still recalculates.
        /// </summary>
        private void TxtTaxDiscName2_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.D)
            {
                txtTaxDiscName2.Text = DiscountText;
                txtTaxDiscName1.Text = TaxText;
                isTaxBeforeDiscount = true;
            }
            else if (e.KeyCode == Keys.T)
            {
                txtTaxDiscName2.Text = TaxText;
                txtTaxDiscName1.Text = DiscountText;
                isTaxBeforeDiscount = false;
            }
            CalculateAmount();
        }

        /// <summary>
        /// Mirror of the row 2 handler: D here puts discount on row 1, so discount comes first.
        /// </summary>
        private void TxtTaxDiscName1_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.D)
            {
                txtTaxDiscName1.Text = DiscountText;
                txtTaxDiscName2.Text = TaxText;
                isTaxBeforeDiscount = false;
            }
            else if (e.KeyCode == Keys.T)
            {
                txtTaxDiscName1.Text = TaxText;
                txtTaxDiscName2.Text = DiscountText;
                isTaxBeforeDiscount = true;
            }
            CalculateAmount();
        }

        

        private void TxtPercentage2_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculateAmount();
        }

        private void TxtPercentage1_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculateAmount();
        }

        /// <summary>
        /// Puts the tax percentage on row 1 when isFirstRowTax is true, otherwise the discount
        /// percentage, then computes and focuses the first percentage box.
        /// </summary>
        public void BindValue(bool isFirstRowTax, decimal billAssessValue, decimal discountPercent, decimal taxPercent)
        {
            isTaxBeforeDiscount = isFirstRowTax;
            this.billAssessValue = billAssessValue;
            txtOnAssess1.TextBoxBoolean = false;
            txtOnAssess2.TextBoxBoolean = false;
            lblBillPrevAssessAmount.Text = billAssessValue.ToString(SettingVariables.Business.AmountFormat);
            if (isFirstRowTax == true)
            {
                txtTaxDiscName1.Text = TaxText;
                txtTaxDiscName2.Text = DiscountText;
                txtPercentage1.Text = taxPercent.ToString(SettingVariables.Business.AmountFormat);
                txtPercentage2.Text = discountPercent.ToString(SettingVariables.Business.AmountFormat);
            }
            else
            {
                txtTaxDiscName1.Text = DiscountText;
                txtTaxDiscName2.Text = TaxText;
                txtPercentage1.Text = discountPercent.ToString(SettingVariables.Business.AmountFormat);
                txtPercentage2.Text = taxPercent.ToString(SettingVariables.Business.AmountFormat);
            }
            CalculateAmount();
            txtPercentage1.SetFocus();
        }

        /// <summary>
        /// Example with base 1000, tax 10% and discount 5%, tax first: row 1 is 100.00 and 1100.00,
        /// row 2 is 55.00 and 1045.00. With discount first it gives 50.00 and 950.00, then 95.00
        /// and 1045.00.
        /// </summary>
        private void CalculateAmount()
        {
            billTotal = billAssessValue;
            if (isTaxBeforeDiscount)
            {
                txtValue1.Text = (billTotal * txtPercentage1.TextBoxDecimal / 100).ToString(SettingVariables.Business.AmountFormat);
                // Each step parses its formatted text back, so any rounding from AmountFormat
                // carries into the next row.
                lblBillAmount1.Text = (billTotal + Convert.ToDecimal(txtValue1.Text)).ToString(SettingVariables.Business.AmountFormat);
                billTotal = Convert.ToDecimal(lblBillAmount1.Text);
                txtValue2.Text = (billTotal * txtPercentage2.TextBoxDecimal / 100).ToString(SettingVariables.Business.AmountFormat);
                lblBillAmount2.Text = (billTotal - Convert.ToDecimal(txtValue2.Text)).ToString(SettingVariables.Business.AmountFormat);
                billTotal = Convert.ToDecimal(lblBillAmount2.Text);
                // Row 1 holds tax in this branch, so the percentages are mapped back by role.
                taxPercentage = txtPercentage1.TextBoxDecimal;
                discPercentage = txtPercentage2.TextBoxDecimal;
            }
            else
            {
                txtValue1.Text = (billTotal * txtPercentage1.TextBoxDecimal / 100).ToString(SettingVariables.Business.AmountFormat);
                lblBillAmount1.Text = (billTotal - Convert.ToDecimal(txtValue1.Text)).ToString(SettingVariables.Business.AmountFormat);
                billTotal = Convert.ToDecimal(lblBillAmount1.Text);
                txtValue2.Text = (billTotal * txtPercentage2.TextBoxDecimal / 100).ToString(SettingVariables.Business.AmountFormat);
                lblBillAmount2.Text = (billTotal + Convert.ToDecimal(txtValue2.Text)).ToString(SettingVariables.Business.AmountFormat);
                billTotal = Convert.ToDecimal(lblBillAmount2.Text);
                discPercentage = txtPercentage1.TextBoxDecimal;
                taxPercentage = txtPercentage2.TextBoxDecimal;
            }
            // Shows the amount after both rows.
            lblBillAmount.Text = billTotal.ToString(SettingVariables.Business.AmountFormat);
        }

        /// <summary>
        /// Empty click handlers wired to labels in the designer.
        /// </summary>
        private void boldLabel5_Click(object sender, EventArgs e)
        {

        }

        private void boldLabel6_Click(object sender, EventArgs e)
        {

        }
    }
}
