/*
 * Saves the sales configuration screen and loads the account lists its pickers choose from. When
 * the control loads it shows the parent window's wait indicator. The background worker's DoWork
 * fetches sales, expense-type and tax account lists into fields, and RunWorkerCompleted binds them
 * to the pickers and hides the wait. Saving validates the form through the parent window, turns
 * the account selections into Guids, and hands every setting to
 * configManagerOperationsBAL.AddUpdateSalesConfiguration before raising SaveAccountEvent; closing
 * raises ControlCloseEvent with Cancel.
 */
#region NameSpace

using System;
using System.Windows.Forms;
using System.ComponentModel;
using RenneLia.Common;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.BusinessEntities;
using RenneLia.BAL.BusinessBAL;
using RenneLia.CommonEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia;
using RenneLia.Common;
using RenneLia.Enums;
using RenneLia.Common.Resources;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.BusinessConfigBAL;
using System.Configuration;


#endregion
namespace InventoryControls.SalesControls
{
    public partial class ctlSalesConfig : InventoryControls.InventoryControlBase
    {

        #region EventHandler

        /// <summary>
        /// Event Save the Sales Configuration 
        /// </summary>  
        private void saveButton1_Click(object sender, EventArgs e)
        {
            // If validation fails, nothing is parsed or saved and no event is raised.
            if (!((BaseWindow)(object)ParentForm).ValidateInput(this, false)) { return; }

            // Each optional account stays null when its picker has no selection or an empty one,
            // so the configuration is stored without that account; otherwise Guid.Parse is used,
            // which throws on text that is not a Guid.
            Guid? DefaultTax2AccountId = null;
            if ((txtDefaultTax2Account.SelectedId != null) && (!string.IsNullOrEmpty(txtDefaultTax2Account.SelectedId.ToString())))
                DefaultTax2AccountId = Guid.Parse(txtDefaultTax2Account.SelectedId.ToString());
            Guid? DefaultTax3AccountId = null;
            if ((txtDefaultTax3Account.SelectedId != null) && (!string.IsNullOrEmpty(txtDefaultTax3Account.SelectedId.ToString())))
                DefaultTax3AccountId = Guid.Parse(txtDefaultTax3Account.SelectedId.ToString());
            Guid? ChargePerQtyAccountId = null;
            if ((txtChargePerQtyAccount.SelectedId != null) && (!string.IsNullOrEmpty(txtChargePerQtyAccount.SelectedId.ToString())))
                ChargePerQtyAccountId = Guid.Parse(txtChargePerQtyAccount.SelectedId.ToString());
            Guid? FixChargeAccountId = null;
            if ((txtFixChargeAccount.SelectedId != null) && (!string.IsNullOrEmpty(txtFixChargeAccount.SelectedId.ToString())))
                FixChargeAccountId = Guid.Parse(txtFixChargeAccount.SelectedId.ToString());

            // Unlike the optional accounts, the default sales, discount and round-off selections
            // are parsed directly, so each must hold a Guid. The fifth argument is always false
            // here. txtFormulaType must hold whole-number text in short range, or short.Parse
            // throws. Convert.ToString turns an empty weekly off-day selection into an empty
            // string rather than null.
            configManagerOperationsBAL.AddUpdateSalesConfiguration(GlobalVariables.BusinessId,
                         Guid.Parse(txtDefaultSalesAccount.SelectedId.ToString()),
                         Guid.Parse(txtDefaultDiscountAccount.SelectedId.ToString()),
                         Guid.Parse(txtDefaultRoundOffAccount.SelectedId.ToString()),
                         txtEnableSalesAccount.TextBoxBoolean,
                         false,
                         txtShowTaxColumn.TextBoxBoolean,
                         txtShowDiscountColumn.TextBoxBoolean,
                         txtShowDoctor.TextBoxBoolean,
                         txtInvoiceRdlcName.Text,
                         txtAdditionalProductDescription.TextBoxBoolean,
                         txtShowTax2Column.TextBoxBoolean,
                         DefaultTax2AccountId,
                         txtShowTax3Column.TextBoxBoolean,
                         DefaultTax3AccountId,
                         txtBackCalculation.TextBoxBoolean,
                         txtShowAddress.TextBoxBoolean,
                         txtEnabledCounterSales.TextBoxBoolean,
                         txtSkipDateInput.TextBoxBoolean,
                         txtCantChangeSalesPrice.TextBoxBoolean,
                         short.Parse(txtFormulaType.Text),
                         Convert.ToString(txtWeeklyOffDay1.SelectedId),
                         Convert.ToString(txtWeeklyOffDay2.SelectedId),
                         txtAutoRoundOff.TextBoxBoolean,
                         txtFastProductSelection.TextBoxBoolean,
                         txtPrintBalanceOnInvoice.TextBoxBoolean,
                         txtEnableChargePerQty.TextBoxBoolean,
                         ChargePerQtyAccountId,
                          txtEnableFixedCharge.TextBoxBoolean,
                         FixChargeAccountId,
                          txtDiscount2AsAmount.TextBoxBoolean,
                          txtAllowTaxRoundOff.TextBoxBoolean,
                          txtDiscTaxOnTotalBill.TextBoxBoolean,
                          txtRefNumberCaption.Text,
                          txtShowRefNumber.TextBoxBoolean,
                          txtPrintRefNumber.TextBoxBoolean);
           
            // Raised only after the save call returns, so a save that throws never reports success
            // to listeners.
            if (this.SaveAccountEvent != null)
                this.SaveAccountEvent(this, new RenneLia.EventArguments.SaveEventArgs { Id = Id, DialogAnswer = DialogResult.Yes });
        }

        /// <summary>
        /// Close Click event, raise the ControlCloseEvent.
        /// </summary>
        private void closeButton1_Click(object sender, EventArgs e)
        {
            // The control only notifies its subscriber with a Cancel result; the subscriber does
            // the actual closing.
            if (this.ControlCloseEvent != null)
                this.ControlCloseEvent(this, new RenneLia.EventArguments.WindowCloseEventArgs
                {
                    Id = new RenneLia.IdValue { Id = this.Id },
                    Result = DialogResult.Cancel
                });
        }

        #endregion 
        
        private void txtAdditionalProductDescription_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs off the UI thread, so it only fills fields and touches no controls; an exception
        /// thrown here reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            
                lstSalesAccount = accountOperations.GetSalesAccounts();
                // This one list feeds four pickers: discount, round-off, charge per quantity and
                // fixed charge.
                lstDiscountRoundOffChargeAccount = accountOperations.GetSalesPurchaseExpencesAccounts();
                lstTaxAccount = accountOperations.GetTaxAccounts();

        }

        /// <summary>
        /// Runs on the UI thread once the DoWork account lookups finish. On success every picker is
        /// bound from the lists loaded there. On failure the wait indicator is hidden and the error
        /// is rethrown here, so its message is shown as the program's other errors are.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                this.txtDefaultSalesAccount.BindAccount(lstSalesAccount, false, false,false);
                this.txtDefaultDiscountAccount.BindAccount(lstDiscountRoundOffChargeAccount, false, false, false);
                // Round-off, charge-per-quantity and fixed-charge pickers share the discount list
                // instance.
                this.txtDefaultRoundOffAccount.BindAccount(lstDiscountRoundOffChargeAccount, false, false, false);
                this.txtChargePerQtyAccount.BindAccount(lstDiscountRoundOffChargeAccount, false, false, false);
                this.txtFixChargeAccount.BindAccount(lstDiscountRoundOffChargeAccount, false, false, false);
                // Both tax pickers draw from the same tax account list.
                this.txtDefaultTax2Account.BindAccount(lstTaxAccount, false, false, false);
                this.txtDefaultTax3Account.BindAccount(lstTaxAccount, false, false, false);
            }
            else 
            {
                // The wait must be hidden before rethrowing, because nothing after the throw runs.
                if (ParentForm != null)
                    ((BaseWindow)(object)ParentForm).HideWait();
                throw e.Error;
            }
            // Only the success path reaches this point, since the error path has already thrown.
            if (ParentForm != null)
            {
                ((BaseWindow)(object)ParentForm).HideWait();
            }
        }

        /// <summary>
        /// The wait indicator shown here is hidden in RunWorkerCompleted, whether or not the
        /// load succeeded.
        /// </summary>
        private void ctlSalesConfig_Load(object sender, EventArgs e)
        {
            ((BaseWindow)(object)this.ParentForm).ShowWait();
        }

        /// <summary>
        /// Ties the reference-number print option and caption to the show-reference-number toggle,
        /// so both are editable only while that toggle is on.
        /// </summary>
        private void EnableRefNumberText()
        {
            this.txtPrintRefNumber.Enabled = this.txtShowRefNumber.TextBoxBoolean;
            this.txtRefNumberCaption.Enabled = this.txtShowRefNumber.TextBoxBoolean;
        }

        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, then lets the
        /// base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
    }
}
