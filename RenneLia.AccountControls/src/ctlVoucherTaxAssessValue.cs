/*
 * Lets the user edit an assessable value and a tax percentage for one row, shows the resulting tax
 * amount, and passes the edited values back through an event. SetAssessValue fills the fields and
 * stores the row data in taxAssessInfo. Leaving either text box recalculates the shown amount. The
 * Done button copies the box values into that stored object and raises SaveAccountEvent with it,
 * so SetAssessValue must run before the button is clicked.
 */
using System;
using System.Windows.Forms;
using RenneLia.EventArguments;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.CommonEntities;
using RenneLia.Common.Settings;
using RenneLia.Enums;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Common.DeleteOperations;

namespace RenneLia.AccountControls
{
    public class AccountBalanceParams
    {
        public Control Control { get; set; }        
        public Guid Id { get; set; }
        public decimal Result { get; set; }
    }

    /// <summary>
    /// Holds one row's edited values for the save handler; RowIndex is carried over unchanged from
    /// SetAssessValue so the receiver can find the row.
    /// </summary>
    public class TaxAssessInfo
    {
        public int RowIndex { get; set; }
        public decimal AccessValue { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxValue { get; set; }
    }

    public partial class ctlVoucherTaxAssessValue : AccountControlsBase
    {
        public event EventHandler<SaveEventArgs> SaveAccountEvent;
        /// <summary>
        /// Null until SetAssessValue runs; each call replaces it with a new instance.
        /// </summary>
        private TaxAssessInfo taxAssessInfo;

        public ctlVoucherTaxAssessValue()
        {
            InitializeComponent();
            txtAssessValue.OnLeave += TxtAssessValue_OnLeave;
            txtTaxPercentage.OnLeave += TxtTaxPercentage_OnLeave;
        }

        private void TxtAssessValue_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculateTaxAmount();
        }

        private void TxtTaxPercentage_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculateTaxAmount();
        }

        public void SetAssessValue(string accountName, decimal assessValue, decimal taxPercentage, int rowIndex)
        {
            taxAssessInfo = new TaxAssessInfo
            {
                TaxPercentage = taxPercentage,
                AccessValue = assessValue,
                RowIndex = rowIndex
            };
            lblAccountName.Text = accountName;
            txtAssessValue.Text = assessValue.ToString(SettingVariables.Business.AmountFormat);
            txtTaxPercentage.Text = taxPercentage.ToString(SettingVariables.Business.AmountFormat);
            txtAssessValue.SetFocus();
            CalculateTaxAmount();
        }

        private void txtAssessValue_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Values are read from the boxes at click time, so edits not yet followed by a
            // recalculation are still saved.
            taxAssessInfo.AccessValue = txtAssessValue.TextBoxDecimal;
            taxAssessInfo.TaxPercentage = txtTaxPercentage.TextBoxDecimal;
            if (SaveAccountEvent != null) SaveAccountEvent(sender, new SaveEventArgs { DialogAnswer = DialogResult.OK, Id = Id, AdditionalInfo = taxAssessInfo, Form = (RenneLia.BaseWindow)ParentForm });
        }

        private void CalculateTaxAmount()
        {
            // The percentage is divided by 100: an assess value of 1000 at 18 gives 180, formatted
            // with the business amount format.
            lblTaxAmount.Text = $"Tax Amount: {(txtAssessValue.TextBoxDecimal * txtTaxPercentage.TextBoxDecimal / 100).ToString(SettingVariables.Business.AmountFormat)}";
        }


    }
}
