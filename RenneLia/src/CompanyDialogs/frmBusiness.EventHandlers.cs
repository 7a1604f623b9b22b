/*
 * Handles the create/edit screen for a business: it validates the entry panels, builds a
 * BusinessConfigAddUpdateEntity from the inputs and saves it on backgroundWorkerSave, so the UI
 * thread stays responsive. During the save, the business layer raises SaveBusinessEvent with
 * "text:percent" messages, which are forwarded through ReportProgress to the progress bar and
 * label. When the worker completes, the form either reports the error or, on success, records the
 * business in the attached-database file (single-user mode only), reopens the login window for the
 * new business and closes. ClearInput, SetDefaultValues and the bind methods reset the form to
 * new-business mode, where Id is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.CommonEntities;
using System.Collections.ObjectModel;
using RenneLia.EventArguments;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessEntities;
using RenneLia.BaseDialogs;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Login;
using RenneLia.Business;
using System.Configuration;
using System.IO;
using RenneLia.Enums;

namespace RenneLia.CompanyDialogs
{
    public partial class frmBusiness : RenneLia.BaseDialogs.BaseEntryForm
    {
        #region Constructor

        #endregion
        #region Event Handlers

        #region Form irrelevent handlers

        #endregion

        #region Button click handlers
        /// <summary>
        /// Validation runs in a fixed order: the whole form first, then each panel, then the
        /// business type. The first failure stops the save before any progress UI is shown or the
        /// worker is started.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateInput())
                {
                    return;
                }
                if (!ValidateInput(pnlAdvanceFeatures))
                {
                    return;
                }
                if (!ValidateInput(pnlMain))
                {
                    return;
                }
                if (!ValidateInput(pnlTaxType))
                {
                    return;
                }
                if (!ValidateInput(pnlTaxDetail))
                {
                    return;
                }
                if (!ValidateInput(pnlUser))
                {
                    return;
                }
                // An empty business type returns without any message, so the user gets no prompt
                // here. ClearInput sets SelectedId to an empty string, which means a fresh form
                // always stops at this check until a type is chosen.
                if (txtBusinessType.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(txtBusinessType.SelectedId)))
                {
                    return;
                }
                DateTime? yearStart = null;
                // A null Id means a new business, so the financial year start comes from the typed
                // date, parsed with the pattern in txtDateFormat. For an existing business, the
                // year already loaded into GlobalVariables is reused and the date box is ignored.
                if (Id == null)
                {
                    if (!txtStartDate.IsValid())
                    {
                        ShowMessage(txtStartDate, txtStartDate.Label, GistResource.InvalidDateValue, MessageBoxIcon.Error);
                        return;
                    }
                    // Both checks are needed: IsValid catches a malformed box, while a null result
                    // means the text did not match the chosen date format.
                    yearStart = DataTypeConversion.ConvertStringToDate(txtStartDate.Text, txtDateFormat.Text);
                    if (!yearStart.HasValue)
                    {
                        ShowMessage(txtStartDate, txtStartDate.Label, GistResource.InvalidDateValue, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    yearStart = GlobalVariables.YearStartDate;
                }
                // The range check uses the numeric TextBoxDecimal value, but the entity below
                // parses Text. For example, "3" passes the check and is stored as 3.
                if (txtAmountDecimalPlaces.TextBoxDecimal < 0 || txtAmountDecimalPlaces.TextBoxDecimal > 5)
                {
                    ShowMessage(txtAmountDecimalPlaces, txtAmountDecimalPlaces.Label, "Amount decimal places should be between 0 to 5", MessageBoxIcon.Information);
                    return;
                }
                // The state is optional and stays null when none is selected. The country, by
                // contrast, is parsed unconditionally below.
                int? selectedstateId = null;
                if (txtState.SelectedId != null)
                {
                    selectedstateId = int.Parse(txtState.SelectedId.ToString());
                }
                // The finally block hides the progress bar and label again as soon as
                // RunWorkerAsync returns. They only reappear when the worker reports progress
                // through backgroundWorkerSave_ProgressChanged.
                ShowWait();
                progressBar1.Visible = true;
                lblSaveMessage.Visible = true;
                progressBar1.Value = 20;
                // businessConfig is a field because backgroundWorkerSave_DoWork reads it on the
                // worker thread. It must be fully built before RunWorkerAsync is called.
                businessConfig = new BusinessConfigAddUpdateEntity()
                {
                    BusinessType = short.Parse(Convert.ToString(txtBusinessType.SelectedId)),
                    BusinessName = txtBusinessName.Text,
                    Address1 = txtAddress1.Text,
                    Address2 = txtAddress2.Text,
                    City = txtCity.Text,
                    StateId = selectedstateId,
                    PinCode = txtPinCode.Text,
                    CountryId = short.Parse(txtCountry.SelectedId.ToString()),
                    Phone1 = txtPhone1.Text,
                    Phone2 = txtPhone2.Text,
                    License1 = txtLicense1.Text,
                    License2 = txtLicense2.Text,
                    LstVatNo = txtLSTNo.Text,
                    CstNo = txtFSSAINo.Text,
                    EmailId = txtEmailId.Text,
                    PanNo = txtPanNo.Text,
                    TinNo = string.Empty,
                    Website = txtWebsite.Text,
                    YearStart = yearStart.Value,
                    YearEnd = yearStart.Value.AddYears(1).AddDays(-1),
                    BookStart = yearStart.Value,
                    MantainInventory = txtMantainInventory.TextBoxBoolean,
                    DateFormat = txtDateFormat.Text,
                    AmountDecimalPlaces = short.Parse(txtAmountDecimalPlaces.Text),
                    BusinessTaxType = GetTaxType(txtTaxType.Text),
                    EnableServiceModule = false,
                    ApplyCompositionGST = txtCompositionApplicable.TextBoxBoolean,
                    LoginId = txtUserName.Text,
                    Password = txtPassword.Text
                };
                if (Id != null && Id.Id != null)
                {
                    // Setting BusinessId only for an existing record lets DoWork choose between
                    // add and update based on Id alone.
                    businessConfig.BusinessId = Guid.Parse(Id.Id.ToString());
                }
                // Both buttons stay disabled until RunWorkerCompleted re-enables them. This blocks
                // a second RunWorkerAsync while the worker is busy, which BackgroundWorker would
                // reject.
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                // RunWorkerAsync returns immediately. Exceptions from the save itself never reach
                // this catch; they arrive as e.Error in RunWorkerCompleted.
                backgroundWorkerSave.RunWorkerAsync();
            }
            catch (UIException exception)
            {
                ShowMessage(btnSave, GistResource.ErrorTitle, string.Format(GistResource.ErrorInSave, "Business"), MessageBoxIcon.Error);
                RenneLia.Classes.SyncServerLog.AddLogToServer("Business Name: " + txtBusinessName.Text + " Address: " + txtAddress1.Text + " , " + txtAddress2.Text + " Phone: " + txtPhone1.Text + " Email: " + txtEmailId.Text +
                    " City: " + txtCity.Text + " State: " + txtState.Text + " Start Date: " + txtStartDate.Text + " Error: " + exception.Message, true);
            }
            finally
            {
                lblSaveMessage.Visible = false;
                progressBar1.Visible = false;
                progressBar1.Value = 100;

                HideWait();
            }
        }
        /// <summary>
        /// Points the global session at the given business and blanks the user identity and
        /// password, so the next login starts clean. It then opens the login window with that
        /// business preselected, using the form's date format.
        /// </summary>
        private void ReloadLogin(Guid businessId)
        {
            GlobalVariables.BusinessId = businessId;
            GlobalVariables.BusinessName = txtBusinessName.Text;
            GlobalVariables.UserId = Guid.Empty;
            GlobalVariables.UserFullName = string.Empty;
            GlobalVariables.UserPassword = string.Empty;

            frmLogin login = (frmLogin)WindowManager.OpenWindow(WindowManager.WindowInstances.Login, true);
            login.SetSelectedCompanyLogin(GlobalVariables.BusinessId, GlobalVariables.BusinessName, txtDateFormat.Text);
        }
        #endregion

        #region Business Config event handlers
        /// <summary>
        /// The business layer reports each save step with sender as a string of the form "step
        /// text:percent". For example, "Creating tables:40" reports 40 with the label "Creating
        /// tables". The text after the first colon must parse as an int.
        /// </summary>
        private void BusinessConfigOperations_SaveBusinessEvent(object sender, EventArgs e)
        {
            // The check skips reporting once the form has been disposed, since the worker and its
            // controls belong to this form.
            if (!IsDisposed)
            {
                string message = sender.ToString();
                int indexOf = message.IndexOf(":");
                int val = int.Parse(message.Substring(indexOf + 1, message.Length - indexOf - 1));
                string pbText = message.Substring(0, message.IndexOf(":"));
                // ReportProgress raises ProgressChanged on the UI thread, so the progress bar is
                // never touched from the thread that raised this event.
                backgroundWorkerSave.ReportProgress(val, pbText);
            }
        }
        #endregion

        #region Other methods

        /// <summary>
        /// Any text that is not one of the three tax type names (GST, VAT, Others) falls back to
        /// Others.
        /// </summary>
        private short GetTaxType(string taxTypeText)
        {
            short returnValue = (short)RenneLia.Enums.BusinessTaxTypeEnum.Others;
            // Comparison is exact and case-sensitive against the enum names. The Inclusive and
            // Exclusive defaults set in SetDefaultValues match none of the three, so an untouched
            // default is saved as Others.
            if (taxTypeText == RenneLia.Enums.BusinessTaxTypeEnum.GST.ToString())
            {
                returnValue = (short)RenneLia.Enums.BusinessTaxTypeEnum.GST;
            }
            else if (taxTypeText == RenneLia.Enums.BusinessTaxTypeEnum.Others.ToString())
            {
                returnValue = (short)RenneLia.Enums.BusinessTaxTypeEnum.Others;
            }
            else if (taxTypeText == RenneLia.Enums.BusinessTaxTypeEnum.VAT.ToString())
            {
                returnValue = (short)RenneLia.Enums.BusinessTaxTypeEnum.VAT;
            }
            return returnValue;
        }
        #endregion

        #region Navigation

        /// <summary>
        /// Handles form close event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCompany_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager that the Company window instance has closed and logs the
            // closing.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Company);
            RenneLia.Classes.SyncServerLog.AddLogToServer("Business Screen Closed", false);
        }
        #endregion

        private void tbtnFinancialYear_Click(object sender, EventArgs e)
        {
            // Opens the financial year list for the business currently held in GlobalVariables,
            // not for the record shown on the form.
            RenneLia.Business.frmListFinancialYear form = (RenneLia.Business.frmListFinancialYear)WindowManager.OpenWindow(WindowManager.WindowInstances.FinancialYearSelect, true);
            form.BindList(GlobalVariables.BusinessId, GlobalVariables.BusinessName);
        }

        private void txtCountry_Leave(object sender, EventArgs e)
        {

        }

        protected override void List()
        {
            // A handler is attached to the list window each time List runs, so a business selected
            // there calls back into company_AfterCompanySelected on this form.
            listBusiness = (frmListBusiness)WindowManager.OpenWindow(WindowManager.WindowInstances.ListCompany, true);
            listBusiness.AfterCompanySelected += new EventHandler<BusinessSelectedEventArgs>(company_AfterCompanySelected);
            base.List();
        }


        /// <summary>
        /// Returns the form to new-business mode: Id is null, the financial year panels are hidden,
        /// the user panel is shown, and the tools that need a saved business (group, estimate,
        /// options) are disabled.
        /// </summary>
        protected override void ClearInput()
        {
            Id = null;
            txtAddress1.Text = string.Empty;
            txtAddress2.Text = string.Empty;
            txtBusinessName.Text = string.Empty;
            // The visible text is set to a type name while SelectedId is emptied, so the type
            // still has to be picked before btnSave_Click will proceed.
            txtBusinessType.Text = BusinessTypeEnum.TapiOur.ToString();
            txtBusinessType.SelectedId = string.Empty;
            txtCity.Text = string.Empty;
            txtCountry.SelectedId = null;
            txtFSSAINo.Text = string.Empty;
            txtEmailId.Text = string.Empty;
            txtLicense1.Text = string.Empty;
            txtLicense2.Text = string.Empty;
            txtLSTNo.Text = string.Empty;
            txtPanNo.Text = string.Empty;
            txtPhone1.Text = string.Empty;
            txtPhone2.Text = string.Empty;
            txtPinCode.Text = string.Empty;
            txtState.Text = string.Empty;
            txtWebsite.Text = string.Empty;
            txtBusinessType.Enabled = true;
            txtStartDate.Text = string.Empty;
            // Enabled is set to false here and then to true a few lines below, so the panel ends
            // up enabled but hidden.
            pnlAdvanceFeatures.Enabled = false;
            oldCountryName = string.Empty;
            txtBusinessName.SetFocus();
            tbtnFinancialYear.Enabled = true;
            pnlAdvanceFeatures.Enabled = true;
            tsbBusinessGroup.Enabled = false;
            tsbEnableEstimate.Enabled = false;
            tsbBusinessOptions.Enabled = false;

            txtCompositionApplicable.TextBoxBoolean = false;
            txtCompositionApplicable.Enabled = false;

            lnlUpdateFinancialYearStartEndDate.Visible = false;
            txtStartDate.Enabled = true;

            txtTaxType.Enabled = true;
            pnlUser.Visible = true;
            
            pnlTaxType.Visible = false;
            pnlAdvanceFeatures.Visible = false;
            pnlTaxDetail.Visible = false;
            txtBusinessType.Visible = true;
            // SetDefaultValues runs after the fields are blanked, so its prefixes and format are
            // what the user sees. base.ClearInput runs last, after all the fields are set.
            SetdefaultUser();
            SetDefaultValues();
            base.ClearInput();
        }

        private void BindCountryAndBusinessType()
        {
            //get countries 
            List<CountrySqlHelperEntity> countryEntityRecieved = systemSqlHelperBAL.GetCountryList();
            // If the lookup returns null, lstCountry keeps its previous contents. The business
            // type list is replaced only when at least one row comes back.
            if (countryEntityRecieved != null)
                lstCountry = new ReadOnlyCollection<CountryEntity>(countryEntityRecieved.Select(s => new CountryEntity()
                {
                    CountryId = s.CountryId,
                    CountryName = s.CountryName,
                    DefaultCurrencyId = s.DefaultCurrencyId
                }).ToList());

            //Condition is 8 so as to only fetch values for new business type (That is 8)
            short? condtId = null;
            condtId = 8;
            List<BusinessSqlHelpEntity> BusinessType = systemSqlHelperBAL.GetBusinessTypes(condtId);
            if (BusinessType != null && BusinessType.Count > 0)
                lstBusinessType = new ReadOnlyCollection<BusinessTypeEntity>(BusinessType.Select(s => new BusinessTypeEntity()
                {
                    BusinessTypeId = s.BusinessTypeId,
                    BusinessTypeName = s.BusinessTypeName,
                    Description = s.Description,
                    IsActive = s.IsActive
                }).ToList());

            // The country and state pick-lists are laid out directly to the right of their text
            // boxes, and their column headers are hidden.
            countryListView.Items.Clear();
            txtCountry.BindCountry(lstCountry, false);
            txtCountry.ShowListviewActualSize = true;
            txtCountry.ListviewControl.HeaderStyle = ColumnHeaderStyle.None;
            countryListView.Top = this.txtCountry.Top;
            countryListView.Left = this.txtCountry.Left + this.txtCountry.Width;
            txtState.ShowListviewActualSize = true;
            txtState.ListviewControl.HeaderStyle = ColumnHeaderStyle.None;
            BindBusinessTypeListview();
        }

        private void frmBusiness_Load(object sender, EventArgs e)
        {
            // LoadAsync is started before the layout and binding below. The tax type list is built
            // here with three fixed items whose Tag holds the short enum code that GetTaxType also
            // produces.
            LoadAsync();

            stateListView.Top = this.txtState.Top;
            stateListView.Left = this.txtState.Left + this.txtState.Width;
            txtTaxType.ListviewControl = businessTaxTypeListview;
            txtTaxType.ListviewOnFocus = true;
            txtTaxType.DoNotClearListViewItems = true;
            txtTaxType.ShowListviewActualSize = true;
            businessTaxTypeListview.Columns.Add("Tax Type");
            businessTaxTypeListview.Items.Add(new ListViewItem() { Text = BusinessTaxTypeEnum.GST.ToString(), Tag = (short)BusinessTaxTypeEnum.GST });
            businessTaxTypeListview.Items.Add(new ListViewItem() { Text = BusinessTaxTypeEnum.Others.ToString(), Tag = (short)BusinessTaxTypeEnum.Others });
            businessTaxTypeListview.Items.Add(new ListViewItem() { Text = BusinessTaxTypeEnum.VAT.ToString(), Tag = (short)BusinessTaxTypeEnum.VAT });
            // The horizontal offset uses txtState's width, not txtTaxType's.
            businessTaxTypeListview.Left = this.txtTaxType.Left + this.txtState.Width;
            BindCountryAndBusinessType();
        }

        private void tsbNewCompany_Click(object sender, EventArgs e)
        {
            ClearInput();
        }

        private void SetDefaultValues()
        {
            // A non-empty DefaultCountry app setting selects GST-style prefixes, the Inclusive tax
            // type and the configured date format. Without it, VAT/SSN-style prefixes, the
            // Exclusive type and an editable MM-dd-yyyy format are used.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["DefaultCountry"]))
            {
                txtFSSAINo.Text = "FSSAI# - ";
                txtLicense1.Text = "License# - ";
                txtLicense2.Text = "License# - ";
                txtLSTNo.Text = "GST/Tax No# - ";
                txtPanNo.Text = "PAN - ";
                txtTaxType.Text = BusinessTaxTypeEnum.Inclusive.ToString();
                txtTaxType.SelectedId = BusinessTaxTypeEnum.Inclusive;
                txtDateFormat.Text = ConfigurationManager.AppSettings["DefaultDateFormat"];
            }
            else
            {
                txtFSSAINo.Text = string.Empty;
                txtLicense1.Text = "License# - ";
                txtLicense2.Text = "License# - ";
                txtLSTNo.Text = "VAT/Tax No# - ";
                txtPanNo.Text = "SSN/PAN - ";
                txtTaxType.Text = BusinessTaxTypeEnum.Exclusive.ToString();
                txtTaxType.SelectedId = BusinessTaxTypeEnum.Exclusive;
                txtDateFormat.Text = "MM-dd-yyyy";
                txtDateFormat.Enabled = true;
            }
            // Two decimal places is the default, which lies inside the 0 to 5 range enforced in
            // btnSave_Click.
            txtAmountDecimalPlaces.Text = "2";
        }

        private void tsbBusinessGroup_Click(object sender, EventArgs e)
        {
            RenneLia.Forms.BusinessForms.frmBusinessGroup frmBusinessGroup = (RenneLia.Forms.BusinessForms.frmBusinessGroup)WindowManager.OpenWindow(WindowManager.WindowInstances.BusinessGroup, true, true);
            // This parses Id.Id as a Guid, so it needs a saved business. ClearInput disables this
            // button for new records.
            frmBusinessGroup.BindBusinessMapping(Guid.Parse(Id.Id.ToString()), txtBusinessName.Text);
        }

        private void tsbEnableEstimate_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BusinessEstimate);
        }

        private void tsbBusinessOptions_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BusinessOptions);
        }

        private void lnlUpdateFinancialYearStartEndDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The popup control is created and its events are subscribed only on the first click.
            // Later clicks reuse it and just rebind the dates, so the handlers are never attached
            // twice.
            if (updateFinancialYearStartEndDateControl == null)
            {
                updateFinancialYearStartEndDateControl = new RenneLia.Controls.ctlUpdateFinancialYearStartEndDate();
                updateFinancialYearStartEndDateControl.SaveAccountEvent += new EventHandler<RenneLia.EventArguments.SaveEventArgs>(UpdateFinancialYearStartEndDateControl_SaveAccountEvent);
                updateFinancialYearStartEndDateControl.ControlCloseEvent += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(UpdateFinancialYearStartEndDateControl_ControlCloseEvent);
                this.Controls.Add(updateFinancialYearStartEndDateControl);
            }
            updateFinancialYearStartEndDateControl.BindYearStartEndDate();
            ShowPopup(updateFinancialYearStartEndDateControl, txtBusinessName);
            updateFinancialYearStartEndDateControl.Focus();
        }

        private void UpdateFinancialYearStartEndDateControl_ControlCloseEvent(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            HidePopup();
        }

        private void UpdateFinancialYearStartEndDateControl_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            #region Refresh Current Business and start again
            HidePopup();
            // Only a Yes answer reloads the login for the current business and closes this form.
            // Any other answer just hides the popup.
            if (e.DialogAnswer == DialogResult.Yes)
            {
                ReloadLogin(GlobalVariables.BusinessId);
                Close();
            }
            #endregion
        }

        private void lblNewCompany_Click(object sender, EventArgs e)
        {
            ClearInput();
        }

        /// <summary>
        /// Runs on the worker thread. For a new business it stores the returned key in Id, so that
        /// RunWorkerCompleted can register the business and reload the login with it. Any exception
        /// thrown here becomes e.Error.
        /// </summary>
        private void backgroundWorkerSave_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (Id == null)
            {
                Id = new RenneLia.IdValue() { Id = businessConfigOperations.AddNewBusinessDetails(businessConfig) };
            }
            else
            {
                businessConfigOperations.UpdateBusinessDetails(businessConfig);
            }
        }



        private void backgroundWorkerSave_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btnCancel.Enabled = true;
            btnSave.Enabled = true;
            // The buttons are re-enabled first so the form is usable on both the success and the
            // error path.
            if (e.Error == null)
            {
                this.txtBusinessType.Enabled = true;
                SetProgress(GistResource.Done, 100);
                this.Refresh();

                // bool.Parse requires the SingleUserMode setting to be present and to read true or
                // false.
                if (bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]))
                {
                    SerializeObject serializeObject = new SerializeObject();
                    string filePath = new RenneLia.Common.Settings.SystemSettings().AttachedDatabaseConfigPath;
                    // The attached-database list is only updated when its file already exists. A
                    // null deserialization result is treated as an empty list.
                    if (File.Exists(filePath))
                    {
                        List<AttachDatabaseEntity> loginHistoryEntries = serializeObject.DeSerialize<List<AttachDatabaseEntity>>(filePath);
                        if (loginHistoryEntries == null)
                            loginHistoryEntries = new List<AttachDatabaseEntity>();
                        //add item to object

                        if (!loginHistoryEntries.Where(w => w.BusinessId == (Guid)Id.Id).Any())
                        {
                            // The stored Path is the database name from the registry connection,
                            // not a file path built on this form.
                            var connSetting = RegistryOperations.GetConnectionFromRegistry();
                            loginHistoryEntries.Add(new AttachDatabaseEntity()
                            {
                                BusinessId = (Guid)Id.Id,
                                AttachDate = DateTime.Now,
                                BusinessName = txtBusinessName.Text,
                                DateFormat = txtDateFormat.Text,
                                IsEstimate = false,
                                IsExternal = false,
                                SelectedBusinessTypeName = txtBusinessType.Text,
                                Path = connSetting.DatabaseName
                             });
                            serializeObject.Serialize(loginHistoryEntries, filePath);
                        }
                    }
                }
                // Setting DialogResult OK before ReloadLogin and Close lets a caller that showed
                // this form as a dialog see the success result.
                DialogResult = DialogResult.OK;
                if (Id != null && Id.Id != null)
                {
                    ReloadLogin(Guid.Parse(Id.Id.ToString()));
                }
                Close();
            }
            else
            {
                // The try/catch in btnSave_Click has already returned by then, so the error is
                // reported here.
                progressBar1.Visible = false;
                lblSaveMessage.Visible = false;
                ShowMessage(btnSave, GistResource.ErrorTitle, string.Format(GistResource.ErrorInSave, "Business"), MessageBoxIcon.Error);
                RenneLia.Classes.SyncServerLog.AddLogToServer("Business Name: " + txtBusinessName.Text + " Error: " + e.Error.ToString(), true);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. UserState is the step text split off
        /// in BusinessConfigOperations_SaveBusinessEvent.
        /// </summary>
        private void backgroundWorkerSave_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar1.Visible = true;
            lblSaveMessage.Visible = true;
            progressBar1.Value = e.ProgressPercentage;
            lblSaveMessage.Text = e.UserState.ToString();

            // The explicit Refresh calls repaint the label and bar right away instead of waiting
            // for the next paint cycle.
            lblSaveMessage.Refresh();
            progressBar1.Refresh();
        }

        private void tsbState_Click(object sender, EventArgs e)
        {
            // A fresh subscription is added each time the state master opens.
            // StateForm_FormClosedCompleted removes it again after use.
            stateForm = (RenneLia.Forms.OtherForms.frmStateMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.StateMaster);
            stateForm.FormClosedCompleted += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(StateForm_FormClosedCompleted);
        }

        private void StateForm_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            // The states are reloaded so that states added in the master appear in txtState. The
            // unsubscribe works because a new delegate for the same target and method compares
            // equal to the one that was added.
            BindStates();
            stateForm.FormClosedCompleted -= new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(StateForm_FormClosedCompleted);
        }
        #endregion

        #region Cleaning
        /// <summary>
        /// Disposes the designer's components container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
