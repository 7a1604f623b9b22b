/*
 * Edits the current business's feature settings. On load it reads the stored configuration for the
 * global business id into Yes/No and text inputs. On save it validates them and writes them back
 * in one update call. Toggling Maintain Inventory enables or disables the inventory options panel,
 * and toggling Excise shows or hides the Excise Detail toolbar button. After a successful write
 * the form reloads configurations in the main menu, raises SaveAccountEvent with a Yes answer and
 * closes. The toolbar buttons open related configuration windows through WindowManager.
 */
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BusinessEntities;
using RenneLia.CommonUserControls;
using System;
using System.Windows.Forms;
using RenneLia.Common.Settings;

namespace RenneLia.Business{
	public partial class frmBusinessConfig : RenneLia.BaseDialogs.BaseEntryForm{
		public frmBusinessConfig(){
			InitializeComponent();
			txtAmountDecimalPlaces.OnLeave += txtAmountDecimalPlaces_OnLeave;
			txtQuantityDecimalPlaces.OnLeave += txtQuantityDecimalPlaces_OnLeave;
			// The inventory panel's enabled state is read from the field both on key preview and
			// when the field is left, so it follows the value during entry and after focus moves
			// away.
			txtMantainInventory.OnKeyPreview += txtMantainInventory_OnKeyPreview;
			txtMantainInventory.OnLeave += TxtMantainInventory_OnLeave;
			txtEnableExcise.OnKeyPreview += txtEnableExcise_OnKeyPreview;
			this.HideShortKeyActions = true;
			// Must run after InitializeComponent, because the designer sets every ValidValue to
			// null and would overwrite these lists if it ran later.
			SetValidationValueRange();
		}
		private void TxtMantainInventory_OnLeave(object sender,EventArguments.TextBoxOnLeaveEventArgs e){
			pnlInventoryOptions.Enabled = txtMantainInventory.TextBoxBoolean;
		}
		private void txtEnableExcise_OnKeyPreview(object sender,PreviewKeyDownEventArgs e){
			btnExciseDetail.Visible = txtEnableExcise.TextBoxBoolean;
		}
		private void txtMantainInventory_OnKeyPreview(object sender,PreviewKeyDownEventArgs e){
			pnlInventoryOptions.Enabled = txtMantainInventory.TextBoxBoolean;
		}
		/// <summary>
		/// Limits the date format to four patterns and both decimal-place fields to the strings "0"
		/// through "5".
		/// </summary>
		private void SetValidationValueRange(){
			txtDateFormat.ValidValue = new System.Collections.Generic.List<string>();
			txtDateFormat.ValidValue.Add("dd-MM-yyyy");
			txtDateFormat.ValidValue.Add("dd-MMM-yyyy");
			txtDateFormat.ValidValue.Add("MM-dd-yyyy");
			txtDateFormat.ValidValue.Add("MMM-dd-yyyy");
			txtAmountDecimalPlaces.ValidValue = new System.Collections.Generic.List<string>();
			txtAmountDecimalPlaces.ValidValue.Add("0");
			txtAmountDecimalPlaces.ValidValue.Add("1");
			txtAmountDecimalPlaces.ValidValue.Add("2");
			txtAmountDecimalPlaces.ValidValue.Add("3");
			txtAmountDecimalPlaces.ValidValue.Add("4");
			txtAmountDecimalPlaces.ValidValue.Add("5");
			txtQuantityDecimalPlaces.ValidValue = new System.Collections.Generic.List<string>();
			txtQuantityDecimalPlaces.ValidValue.Add("0");
			txtQuantityDecimalPlaces.ValidValue.Add("1");
			txtQuantityDecimalPlaces.ValidValue.Add("2");
			txtQuantityDecimalPlaces.ValidValue.Add("3");
			txtQuantityDecimalPlaces.ValidValue.Add("4");
			txtQuantityDecimalPlaces.ValidValue.Add("5");
		}
		/// <summary>
		/// Clamps the value to the range 0..5 when the field is left, matching the ValidValue list.
		/// For example, 7 becomes 5 and -1 becomes 0.
		/// </summary>
		private void txtQuantityDecimalPlaces_OnLeave(object sender,EventArguments.TextBoxOnLeaveEventArgs e){
			if((txtQuantityDecimalPlaces.TextBoxDecimal < 0)){
				txtQuantityDecimalPlaces.TextBoxDecimal = 0;
				return;
			}
			if((txtQuantityDecimalPlaces.TextBoxDecimal > 5)){
				txtQuantityDecimalPlaces.TextBoxDecimal = 5;
				return;
			}
		}
		/// <summary>
		/// Same 0..5 clamp as the quantity field, applied to amount decimal places.
		/// </summary>
		private void txtAmountDecimalPlaces_OnLeave(object sender,EventArguments.TextBoxOnLeaveEventArgs e){
			if((txtAmountDecimalPlaces.TextBoxDecimal < 0)){
				txtAmountDecimalPlaces.TextBoxDecimal = 0;
				return;
			}
			if((txtAmountDecimalPlaces.TextBoxDecimal > 5)){
				txtAmountDecimalPlaces.TextBoxDecimal = 5;
				return;
			}
		}
		private void btnClose_Click(object sender,EventArgs e){
			this.Close();
		}
		/// <summary>
		/// Tells WindowManager that this window instance is gone.
		/// </summary>
		private void frmBusinessAdvance_FormClosed(object sender,FormClosedEventArgs e){
			WindowManager.WindowClosed(WindowManager.WindowInstances.Business_Configuration);
		}
		public event EventHandler<EventArguments.SaveEventArgs> SaveAccountEvent;
		private void btnSave_Click(object sender,EventArgs e){
			// Without a business id there is nothing to update, so a message is shown and nothing
			// is saved.
			if((this.Id == null)){
				ShowMessage(null,Common.Resources.GistResource.BusinessNotSelectedTitle,Common.Resources.GistResource.BusinessNotSelectedMsg,MessageBoxIcon.Hand);
				return;
			}
			AfterSave();
		}
		/// <summary>
		/// Nothing is written if ValidateInput fails. The two literal false arguments are fixed
		/// values and are not read from any control. Decimal places are cast to short, so a field
		/// showing 3 is stored as 3. The custom amount format is trimmed, so " N " is saved as "N".
		/// </summary>
		protected override void AfterSave(){
			if(!(ValidateInput(null,false))){
				return;
			}
			BusinessOperationsBAL objOperationsBAL = new BusinessOperationsBAL();
			if(objOperationsBAL.UpdateBusinessAdvanceOption(Guid.Parse(this.Id.Id.ToString()),txtMantainInventory.TextBoxBoolean,false,txtMultipleDiscounts.TextBoxBoolean,txtRacks.TextBoxBoolean,txtMultipleGodowns.TextBoxBoolean,txtBarCode.TextBoxBoolean,txtPOS.TextBoxBoolean,txtDateFormat.Text,txtEnableExcise.TextBoxBoolean,txtSalesMan.TextBoxBoolean,false,txtShowMRP.TextBoxBoolean,(short)(txtQuantityDecimalPlaces.TextBoxDecimal),(short)(txtAmountDecimalPlaces.TextBoxDecimal),txtEnableServiceModule.TextBoxBoolean,txtEnableScheme.TextBoxBoolean,txtEnableCostCenter.TextBoxBoolean,txtShowOrder.TextBoxBoolean,txtCompositionApplicable.TextBoxBoolean,txtIsTax2InAmount.TextBoxBoolean,txtStrictDupicateVchValidation.TextBoxBoolean,txtAutoSave.TextBoxBoolean,txtCustomAmountFormat.Text.Trim())){
				// These steps run only when the update reports success; on failure the form stays
				// open with the entered values. The main menu reloads its configurations here,
				// before the event is raised and the form closes.
				base.AfterSave();
				RenneLia.Menu.frmMainEntryMenu.LoadAllConfigurations();
				if((this.SaveAccountEvent != null)){
					SaveAccountEvent(this,new EventArguments.SaveEventArgs(){DialogAnswer = DialogResult.Yes});
				}
				this.Close();
			}
		}
		public String BusinessName{ get; set; }
        /// <summary>
        /// The Id always comes from the global business id, not from the caller. The GST toolbar
        /// button is shown only when the business tax type setting is GST.
        /// </summary>
        private void frmBusinessAdvance_Load(object sender, EventArgs e) {
            this.Id = new RenneLia.IdValue() { Id = Common.GlobalVariables.BusinessId };
			this.BusinessName = Common.GlobalVariables.BusinessName;
            tsbBusinessGSTAccounts.Visible = SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST;
			// Runs last, because SetBusinessValue reads both the Id and BusinessName assigned just
			// above.
			this.SetBusinessValue();
		}
		private void SetBusinessValue(){
			// The name box is disabled in the designer, so it only displays the name.
			txtBusinessName.Text = this.BusinessName;
			// With no Id, the inputs keep their designer defaults, but focus is still moved to
			// Maintain Inventory.
			if(this.Id != null){
				BusinessConfigurationEntity objBusiness = new BusinessOperationsBAL().GetBusiness(Guid.Parse(this.Id.Id.ToString()));
				// ManageInventory is nullable. A missing stored value is read as false.
				txtMantainInventory.TextBoxBoolean = objBusiness.ManageInventory.GetValueOrDefault();
                txtBarCode.TextBoxBoolean = objBusiness.AllowBarcode;
                txtMultipleDiscounts.TextBoxBoolean = objBusiness.MultipleDiscount;
                txtMultipleGodowns.TextBoxBoolean = objBusiness.MultipleGodown;
                txtRacks.TextBoxBoolean = objBusiness.Rack;
                txtPOS.TextBoxBoolean = objBusiness.IsPOS;
                txtDateFormat.Text = objBusiness.DateFormat;
                txtEnableExcise.TextBoxBoolean = objBusiness.AllowExciseEntry;
                txtSalesMan.TextBoxBoolean = objBusiness.SalesMan;
                txtRacks.TextBoxBoolean = objBusiness.Rack;
                txtShowMRP.TextBoxBoolean = objBusiness.ShowMRP;
                txtAmountDecimalPlaces.TextBoxDecimal = objBusiness.AmountDecimalPlaces;
                txtQuantityDecimalPlaces.TextBoxDecimal = objBusiness.QuantityDecimalPlaces;
                txtEnableServiceModule.TextBoxBoolean = objBusiness.EnableServiceModule;
                txtEnableScheme.TextBoxBoolean = objBusiness.EnableScheme;
                txtEnableCostCenter.TextBoxBoolean = objBusiness.EnableCostCenter;
                txtShowOrder.TextBoxBoolean = objBusiness.ShowOrder;
                // Syncs the Excise Detail button with the loaded value, because the key-preview
                // handler only runs once the user interacts with the field.
                btnExciseDetail.Visible = txtEnableExcise.TextBoxBoolean;
                txtCompositionApplicable.TextBoxBoolean = objBusiness.ApplyCompositionGST;
                txtIsTax2InAmount.TextBoxBoolean = objBusiness.IsCessInAmount;
                // Composition can be edited only when the stored tax type equals the GST enum
                // value.
                txtCompositionApplicable.Enabled = objBusiness.BusinessTaxType == (int)Enums.BusinessTaxTypeEnum.GST;
                txtCustomAmountFormat.Text = objBusiness.CustomAmountFormat;
                txtAutoSave.TextBoxBoolean = objBusiness.AutoSave;
                txtStrictDupicateVchValidation.TextBoxBoolean = objBusiness.StrictDuplicateVoucherValidation;
			}
			txtMantainInventory.SetFocus();
		}
        private void btnExciseDetail_Click(object sender, System.EventArgs e) {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BusinessExciseDetail);
        }
        private void tsbDisplayAndHardwareConfig_Click(object sender, System.EventArgs e) {
            WindowManager.OpenWindow(WindowManager.WindowInstances.HardwareCompatibilityConfig);
            // Also records a log entry through SyncServerLog after opening the window.
            RenneLia.Classes.SyncServerLog.AddLogToServer("Display & Hardware Config");
        }

        private void tsbBusinessOption_Click(object sender, EventArgs e) {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BusinessOptions, true, true);
        }

        private void tsbBusinessGSTAccounts_Click(object sender, EventArgs e) {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BusinessGSTSeperateAccounts, true, true);
        }

        /// <summary>
        /// Each time the form is entered, focus returns to the Maintain Inventory field.
        /// </summary>
        private void frmBusinessConfig_Enter(object sender, EventArgs e) {
            txtMantainInventory.SetFocus();
        }

        private void tsbSystemDataManager_Click(object sender, EventArgs e) {
            WindowManager.OpenWindow(WindowManager.WindowInstances.SystemDataManager, true, true);
        }

		private void splitContainer1_Panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
	
		}
	}
}
