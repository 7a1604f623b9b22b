/*
 * Provides a Windows Forms entry screen that creates a new business or edits a saved one, built on
 * BaseEntryForm. The constructor builds hidden pick lists for country, state, business type and
 * tax type, places them over pnlMain, and fills in default values. Choosing a country reveals the
 * tax and detail panels; while base.Id holds no saved business, it also pre-fills tax fields
 * depending on whether the country id is 1. LoadSavedCompany fills every field from a stored
 * business, sets base.Id and locks the fields that cannot change afterward. Business types are
 * fetched on the background load step and bound to their list when that step completes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

using RenneLia.BaseDialogs;
using RenneLia;
using RenneLia.Forms.OtherForms;
using RenneLia.Controls;

using RenneLia.BusinessEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.CommonEntities;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.BusinessBAL;
using RenneLia.Common;
using RenneLia.Enums;
using RenneLia.EventArguments;


namespace RenneLia.CompanyDialogs
{
    public partial class frmBusiness : BaseEntryForm
    {
        private BusinessOperationsBAL businessConfigOperations;
        /// <summary>
        /// Shared cache of the selected country's states; BindStates replaces it and hands it to
        /// txtState.
        /// </summary>
        ReadOnlyCollection<CountryEntity> lstCountry = null;
        ReadOnlyCollection<StateEntity> lstStates = null;
        /// <summary>
        /// Filled by DoLoadAsyncRecords on the background step and read afterward by
        /// BindBusinessTypeListview.
        /// </summary>
        ReadOnlyCollection<BusinessTypeEntity> lstBusinessType = null;
        frmListBusiness listBusiness;
        frmStateMaster stateForm;
        ctlUpdateFinancialYearStartEndDate updateFinancialYearStartEndDateControl;

        GistListViewWithActionBar countryListView;
        GistListViewWithActionBar businessTypeListView;
        GistListViewWithActionBar stateListView;
        GistListViewWithActionBar businessTaxTypeListview;
        private SystemSqlHelperBAL systemSqlHelperBAL = null;
        private BusinessConfigAddUpdateEntity businessConfig;

        private IContainer components;
        private ctlGistTextBox txtBusinessName;
        private ctlGistTextBox txtAddress1;
        private ctlGistTextBox txtCity;
        private ctlGistTextBox txtAddress2;
        private ctlGistTextBox txtPhone1;
        private ctlGistTextBox txtCountry;
        private ctlGistTextBox txtPinCode;
        private ctlGistTextBox txtState;
        private ctlGistTextBox txtPhone2;
        private ctlGistTextBox txtEmailId;
        private ctlGistTextBox txtWebsite;
        private ctlGistTextBox txtPanNo;
        private ctlGistTextBox txtFSSAINo;
        private ctlGistTextBox txtLicense1;
        private ctlGistTextBox txtLicense2;
        private ctlGistTextBox txtLSTNo;
        private CloseButton btnCancel;
        private SaveButton btnSave;
        private CustomToolStrip toolStripCompany;
        private NormalPanel pnlTaxDetail;
        private CustomToolStripButton tbtnFinancialYear;
        private ctlGistTextBox txtStartDate;
        private ctlGistTextBox txtBusinessType;
        private CustomToolStrip customToolStrip1;
        private CustomToolStripButton tsbNewCompany;
        private NormalPanel pnlMain;
        private BoldLabel boldLabel1;
        private NormalPanel pnlAdvanceFeatures;
        private ctlGistTextBox txtAmountDecimalPlaces;
        private ctlGistTextBox txtMantainInventory;
        private ctlGistTextBox txtDateFormat;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private CustomToolStripButton tsbBusinessGroup;
        private ctlGistTextBox txtTaxType;
        private CustomToolStripButton tsbEnableEstimate;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private CustomToolStripButton tsbBusinessOptions;
        private ctlGistTextBox txtCompositionApplicable;
        private BackgroundWorker backgroundWorkerSave;
        private ProgressBar progressBar1;
        private Label lblSaveMessage;
        private CustomLinkLabel lnlUpdateFinancialYearStartEndDate;
        private BoldLabel lblNewCompany;
        private NormalPanel normalPanel1;
        private NormalPanel pnlTaxType;
        private NormalPanel pnlRight;
        private ctlGistTextBox txtPassword;
        private BoldLabel boldLabel2;
        private ctlGistTextBox txtUserName;
        private NormalPanel pnlUser;
        private HintLabel hintLabel1;
        private ToolStripSeparator toolStripSeparator5;
        private CustomToolStripButton tsbState;

        /// <summary>
        /// Country name of the loaded business, set only in LoadSavedCompany;
        /// txtCountry_AfterSelect compares it with the chosen country to decide whether to clear
        /// the state. For a new record it stays empty.
        /// </summary>
        private string oldCountryName = string.Empty;

        public frmBusiness()
        {
            InitializeComponent();
            // Kept as a field so the SaveBusinessEvent subscription below stays attached to the
            // same instance.
            businessConfigOperations = new BusinessOperationsBAL();
            lnlUpdateFinancialYearStartEndDate.Visible = false;
            txtMantainInventory.TextBoxBoolean = true;

            systemSqlHelperBAL = new SystemSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Each pick list starts hidden and is added to pnlMain further down; the text boxes
            // they are assigned to show them when needed.
            stateListView = new GistListViewWithActionBar() { Visible = false, Width = 300, HeaderStyle = ColumnHeaderStyle.None };

            countryListView = new GistListViewWithActionBar() { Visible = false, Width = 300, HeaderStyle = ColumnHeaderStyle.None };
            countryListView.Columns.Add("");
            // The country list starts with a single column holding a loading placeholder row.
            countryListView.Items.Add(GistListViewWithActionBar.LoadingListItem);

            businessTypeListView = new GistListViewWithActionBar() { Visible = false, Width = 500, HeaderStyle = ColumnHeaderStyle.None };
            businessTaxTypeListview = new GistListViewWithActionBar() { Visible = false, Width = 100, Height = 100, HeaderStyle = ColumnHeaderStyle.None };

            this.txtCountry.AfterSelect += new EventHandler<RenneLia.EventArguments.ListAfterSelectEventArgs>(txtCountry_AfterSelect);
            this.txtCountry.OnFocus += new EventHandler<RenneLia.EventArguments.TextBoxOnFocusEventArgs>(txtCountry_OnFocus);
            this.txtTaxType.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(TxtTaxType_OnKeyPreview);
            this.txtTaxType.OnFocus += TxtTaxType_OnFocus;
            businessConfigOperations.SaveBusinessEvent += new EventHandler<EventArgs>(BusinessConfigOperations_SaveBusinessEvent);

            //Set Default Values
            txtCompositionApplicable.TextBoxBoolean = false;
            txtBusinessType.Text = BusinessTypeEnum.Business.ToString();
            txtBusinessType.SelectedId = Convert.ToString((Int16)BusinessTypeEnum.Business);
            txtBusinessType.Enabled = true;
            pnlUser.Visible = true;
            pnlTaxType.Visible = false;
            pnlAdvanceFeatures.Visible = false;
            pnlTaxDetail.Visible = false;
            txtBusinessType.Visible = false;
            lblNewCompany.Visible = false;
            
            // The lists are added to pnlMain and then brought to front so they draw over the entry
            // controls beside them.
            pnlMain.Controls.Add(countryListView);
            pnlMain.Controls.Add(stateListView);
            pnlMain.Controls.Add(businessTypeListView);
            pnlMain.Controls.Add(businessTaxTypeListview);
            base.CanClear = true;
            base.CanDelete = false;
            countryListView.BringToFront();
            stateListView.BringToFront();
            businessTypeListView.BringToFront();
            businessTaxTypeListview.BringToFront();
            this.txtCountry.ListviewControl = countryListView;
            this.txtBusinessType.ListviewControl = businessTypeListView;
            this.txtState.ListviewControl = stateListView;
            // Valid value lists are set before the default values are applied.
            SetValidationValueRange();
            SetDefaultValues();
            pnlMain.BringToFront();
            SetdefaultUser();
        }

        /// <summary>
        /// The tax type list lives in pnlMain, so pnlTaxType's Y position is added to the text
        /// box's Top to line the list up with the box.
        /// </summary>
        private void TxtTaxType_OnFocus(object sender, TextBoxOnFocusEventArgs e)
        {
            businessTaxTypeListview.Top = txtTaxType.Top + pnlTaxType.Location.Y;
            businessTaxTypeListview.BringToFront();
        }

        /// <summary>
        /// The default financial year starts on April 1. Before April it uses the previous calendar
        /// year: a February date gives April 1 of the year before, while a May date gives April 1
        /// of the same year. The result is formatted with the DefaultDateFormat app setting.
        /// </summary>
        private void SetDefaultStartYear()
        {
            DateTime startDate = DateTime.Now.Month < 4 ? new DateTime(DateTime.Now.Year - 1, 4, 1) : new DateTime(DateTime.Now.Year, 4, 1);
            txtStartDate.Text = startDate.ToString(ConfigurationManager.AppSettings["DefaultDateFormat"]);
        }

        /// <summary>
        /// Pre-fills the user name and password in pnlUser. Only new businesses show that panel,
        /// because LoadSavedCompany hides it.
        /// </summary>
        private void SetdefaultUser()
        {
            txtUserName.Text = "Admin";
            txtPassword.Text = "admin@123";
        }

        /// <summary>
        /// Any key other than Return or Tab opens the tax type list. The composition field is
        /// enabled only when the text exactly matches the GST enum name; the comparison is
        /// case-sensitive.
        /// </summary>
        private void TxtTaxType_OnKeyPreview(Object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
            {
                businessTaxTypeListview.Visible = true;
            }
            this.txtCompositionApplicable.Enabled = txtTaxType.Text == BusinessTaxTypeEnum.GST.ToString();
        }

        /// <summary>
        /// Fills the ValidValue lists of three boxes: four date patterns, decimal places "0"
        /// through "5", and three tax type names taken from the enum's ToString.
        /// </summary>
        private void SetValidationValueRange()
        {
            this.txtDateFormat.ValidValue = new List<string>();
            this.txtDateFormat.ValidValue.Add("dd-MM-yyyy");
            this.txtDateFormat.ValidValue.Add("dd-MMM-yyyy");
            this.txtDateFormat.ValidValue.Add("MM-dd-yyyy");
            this.txtDateFormat.ValidValue.Add("MMM-dd-yyyy");

            this.txtAmountDecimalPlaces.ValidValue = new List<string>();
            this.txtAmountDecimalPlaces.ValidValue.Add("0");
            this.txtAmountDecimalPlaces.ValidValue.Add("1");
            this.txtAmountDecimalPlaces.ValidValue.Add("2");
            this.txtAmountDecimalPlaces.ValidValue.Add("3");
            this.txtAmountDecimalPlaces.ValidValue.Add("4");
            this.txtAmountDecimalPlaces.ValidValue.Add("5");

            this.txtTaxType.ValidValue = new List<string>();
            this.txtTaxType.ValidValue.Add(BusinessTaxTypeEnum.GST.ToString());
            this.txtTaxType.ValidValue.Add(BusinessTaxTypeEnum.Others.ToString());
            this.txtTaxType.ValidValue.Add(BusinessTaxTypeEnum.VAT.ToString());
        }

        /// <summary>
        /// An empty country box is given the DefaultCountry app setting on focus; any existing text
        /// is left alone.
        /// </summary>
        void txtCountry_OnFocus(object sender, RenneLia.EventArguments.TextBoxOnFocusEventArgs e)
        {
            if (string.IsNullOrEmpty(e.TextBox.Text))
            {
                txtCountry.Text = ConfigurationManager.AppSettings["DefaultCountry"];
            }
        }

        /// <summary>
        /// Runs only when the selection carries a non-empty id.
        /// </summary>
        void txtCountry_AfterSelect(object sender, RenneLia.EventArguments.ListAfterSelectEventArgs e)
        {
            if (e.Id != null && !string.IsNullOrEmpty(Convert.ToString(e.Id)))
            {
                // A case-insensitive compare with the saved country name keeps the state text when
                // the same country is picked again. For a new record oldCountryName is empty, so
                // picking a named country clears the state.
                if (string.Compare(this.oldCountryName, this.txtCountry.Text, true) != 0)
                {
                    txtState.Text = string.Empty;
                }

                txtBusinessType.Visible = true;
                pnlTaxDetail.Visible = true;
                // Only an unsaved record gets the advance-feature and tax-type panels; their order
                // of BringToFront leaves pnlRight on top.
                if (Id == null || Id.Id == null || string.IsNullOrEmpty(Id.Id.ToString()))
                {
                    pnlAdvanceFeatures.Visible = true;
                    pnlTaxType.Visible = true;
                    pnlAdvanceFeatures.BringToFront();
                    pnlTaxType.BringToFront();
                    pnlRight.BringToFront();
                }
                // The state list is rebound on every country pick, so it always matches
                // txtCountry.SelectedId.
                BindStates();
                Int16 countryId = Int16.Parse(e.Id.ToString());

                // Applies when the record is unsaved (Id or Id.Id null) and the country id is not
                // 1. It clears the tax fields, leaves the date format editable and blanks the
                // start date. Example: a new record with country id 5 lands here.
                if (((Id == null || Id.Id == null) && countryId != 1) || (countryId != 1 && Id != null && Id.Id == null))
                {
                    txtLSTNo.Text = "Tax#- ";
                    txtPanNo.Text = string.Empty;
                    txtTaxType.Text = string.Empty;
                    txtTaxType.SelectedId = null;
                    txtDateFormat.Text = string.Empty;
                    txtDateFormat.Enabled = true;
                    txtCompositionApplicable.Visible = false;
                    txtStartDate.Text = string.Empty;
                }
                else if ((countryId == 1) && (Id == null || Id.Id == null))
                {
                    txtLSTNo.Text = "GST/Tax No# - ";
                    txtPanNo.Text = "PAN - ";
                    txtTaxType.Text = BusinessTaxTypeEnum.GST.ToString();
                    txtTaxType.SelectedId = BusinessTaxTypeEnum.GST;
                    txtDateFormat.Text = ConfigurationManager.AppSettings["DefaultDateFormat"];
                    txtDateFormat.Enabled = false;
                    txtCompositionApplicable.Visible = true;
                    SetDefaultStartYear();
                }
                else if (countryId != 1 && Id != null)
                {
                    txtPanNo.Label = "ID/SSN";
                }
                else if (countryId == 1 && Id != null)
                {
                    txtPanNo.Label = "PAN";
                }
            }
        }

        /// <summary>
        /// Does nothing while no country is selected. If the lookup returns null, lstStates keeps
        /// whatever it held before and that is what gets bound.
        /// </summary>
        private void BindStates()
        {
            if (txtCountry.SelectedId != null)
            {
                Int16 countryId = Int16.Parse(txtCountry.SelectedId.ToString());
                List<StateSqlHelperEntity> stateEntity = systemSqlHelperBAL.GetStateForCountry(countryId);
                if (stateEntity != null)
                {
                    // Copies each lookup row's Code, StateId and StateName into a StateEntity and
                    // wraps the results in a read-only collection.
                    lstStates = new ReadOnlyCollection<StateEntity>(
                       stateEntity.Select(s => new StateEntity()
                       {
                           Code = s.Code,
                           StateId = s.StateId,
                           StateName = s.StateName
                       })
                       .ToList());
                }
                txtState.BindState(lstStates, false);
                stateListView.Top = txtState.Top;
            }
        }

        /// <summary>
        /// Uses its own BusinessOperationsBAL instance rather than the field. Only UIException is
        /// caught; other exceptions leave the method.
        /// </summary>
        public void LoadSavedCompany(Guid businessId)
        {
            try
            {
                BusinessOperationsBAL buss = new BusinessOperationsBAL();
                BusinessConfigurationEntity business = buss.GetBusiness(businessId);
                if (business != null)
                {
                    // Setting base.Id here moves later country selections into the saved-record
                    // branches of txtCountry_AfterSelect.
                    base.Id = new IdValue() { Id = businessId };
                    txtAddress1.Text = business.Address1;
                    txtAddress2.Text = business.Address2;
                    txtBusinessName.Text = business.BusinessName;
                    txtBusinessType.Text = business.BusinessType.BusinessTypeName;
                    txtBusinessType.SelectedId = business.BusinessTypeId;
                    txtCity.Text = business.City;
                    txtCountry.Text = business.Country.CountryName;
                    this.txtCountry.SelectedId = business.CountryId;
                    txtState.Text = business.StrStateName;
                    this.txtState.SelectedId = business.StateId;
                    txtFSSAINo.Text = business.BusinessTax.CSTNo;
                    txtEmailId.Text = business.EmailId;
                    txtLicense1.Text = business.License1;
                    txtLicense2.Text = business.License2;
                    this.txtLSTNo.Text = business.BusinessTax.LSTNo;
                    txtPanNo.Text = business.BusinessTax.PANNo;
                    txtPhone1.Text = business.Phone1;
                    txtPhone2.Text = business.Phone2;
                    txtPinCode.Text = business.PinZipCode;
                    txtWebsite.Text = business.Website;
                    txtBusinessType.Enabled = false;
                    // The stored numeric tax type is cast to the enum, so the box shows the enum
                    // member's name.
                    txtTaxType.Text = ((BusinessTaxTypeEnum)business.BusinessTaxType).ToString();
                    // A missing stored ManageInventory is read as false.
                    txtMantainInventory.TextBoxBoolean = business.ManageInventory.GetValueOrDefault();
                    txtDateFormat.Text = business.DateFormat;
                    txtAmountDecimalPlaces.TextBoxDecimal = business.AmountDecimalPlaces;
                    txtCompositionApplicable.TextBoxBoolean = business.ApplyCompositionGST;
                    // A saved business cannot change its business group, start date or tax type,
                    // and the new-user panel and new-record panels are hidden.
                    tsbBusinessGroup.Enabled = false;
                    tsbEnableEstimate.Enabled = true;
                    tsbBusinessOptions.Enabled = true;
                    pnlUser.Visible = false;
                    txtStartDate.Enabled = false;
                    txtTaxType.Enabled = false;
                    lnlUpdateFinancialYearStartEndDate.Visible = true;
                    pnlTaxType.Visible = false;
                    pnlAdvanceFeatures.Visible = false;
                    pnlTaxDetail.Visible = true;
                    lblNewCompany.Visible = true;
                    // Delete is enabled only for the GistAdmin role.
                    if (GlobalVariables.UserRole == Role.GistAdmin)
                    {
                        base.CanDelete = true;
                    }
                    else
                    {
                        base.CanDelete = false;
                    }
                    // Recorded before BindStates so that re-selecting this country later keeps the
                    // loaded state; BindStates relies on the country SelectedId set above.
                    oldCountryName = business.Country.CountryName;
                    BindStates();
                    tbtnFinancialYear.Enabled = true;
                }
                else
                {
                    // When no business is found, Save is disabled so the blank form cannot be
                    // saved against the missing id.
                    btnSave.Enabled = false;
                    base.ShowMessage(null, RenneLia.Common.Resources.GistResource.RecordNotFound, RenneLia.Common.Resources.GistResource.BusinessNotExist, MessageBoxIcon.Error);
                }
            }
            catch (UIException)
            {
                ShowMessage(btnSave, RenneLia.Common.Resources.GistResource.ErrorTitle, string.Format(RenneLia.Common.Resources.GistResource.ErrorInLoad, "Business"), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the background worker, so it only fetches data; the business types of the
        /// Business group are stored for the completion handler to bind on the UI thread.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            ConfigManagerOperationsBAL configManagerBAL = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            lstBusinessType = configManagerBAL.GetBusinessTypes((Int16)BusinessGroupTypeEnum.Business);
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// HideWait and the base completion run in finally, so the wait state ends even when
        /// binding throws a UIException.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                BindBusinessTypeListview();
            }
            catch (UIException)
            {
                ShowMessage(btnSave, RenneLia.Common.Resources.GistResource.ErrorTitle, string.Format(RenneLia.Common.Resources.GistResource.ErrorInLoad, "Country & Business Type"), MessageBoxIcon.Error);
            }
            finally
            {
                HideWait();
                base.LoadAsyncRecords_Completed(sender, e);
            }
        }

        /// <summary>
        /// Rebuilds the business type list from scratch and places it just right of
        /// txtBusinessType.
        /// </summary>
        private void BindBusinessTypeListview()
        {
            businessTypeListView.Columns.Clear();
            businessTypeListView.Items.Clear();
            businessTypeListView.Visible = false;
            businessTypeListView.Top = txtBusinessType.Top;
            businessTypeListView.Left = txtBusinessType.Left + txtBusinessType.Width;
            txtBusinessType.ListviewOnFocus = true;
            txtBusinessType.ListDataHeaders = new List<ListDataSourceHeader>();
            txtBusinessType.ListDataRows = new List<ListDataSourceValue>();

            // Two headers: a 480-wide visible name column and a hidden, zero-width id column
            // marked as the primary field. The row dictionary keys below must match these
            // ColumnName values.
            txtBusinessType.ListDataHeaders.Add(new ListDataSourceHeader() { ColumnName = "BusinessTypeName", ColumnWidth = 480, CanDisplay = true, DisplayName = "Country", IsPrimaryField = false });
            txtBusinessType.ListDataHeaders.Add(new ListDataSourceHeader() { ColumnName = "BusinessTypeId", ColumnWidth = 0, CanDisplay = false, IsPrimaryField = true });

            // When the background load returned null, the list keeps its headers but has no rows.
            if (lstBusinessType != null)
            {
                foreach (BusinessTypeEntity businessTypeEntity in lstBusinessType)
                {
                    ListDataSourceValue row = new ListDataSourceValue();
                    row.Values = new Dictionary<string, string>();
                    row.Values.Add("BusinessTypeName", businessTypeEntity.BusinessTypeName);
                    row.Values.Add("BusinessTypeId", businessTypeEntity.BusinessTypeId.ToString());
                    this.txtBusinessType.ListDataRows.Add(row);
                }
            }

            // The 500 width matches the width the constructor gave businessTypeListView.
            txtBusinessType.ListviewControlWidth = 500;
            txtBusinessType.ShowListviewActualSize = true;
            this.businessTypeListView.HeaderStyle = ColumnHeaderStyle.None;
            this.businessTypeListView.Scrollable = false;
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the chosen business and then detaches itself, so one subscription yields one load.
        /// </summary>
        private void company_AfterCompanySelected(Object sender, BusinessSelectedEventArgs e)
        {
            LoadSavedCompany(e.BusinessId);
            listBusiness.AfterCompanySelected -= new EventHandler<BusinessSelectedEventArgs>(this.company_AfterCompanySelected);
        }

        /// <summary>
        /// On entering the form the license boxes are shown and focus goes to the business name.
        /// </summary>
        private void frmCompany_Enter(Object sender, EventArgs e)
        {
            this.txtLicense1.Visible = true;
            this.txtLicense2.Visible = true;
            this.txtBusinessName.SetFocus();
        }
    }
}
