/*
 * Proposes and creates the next financial year for the current business, with options to close the
 * selected year and to transfer negative stock. The constructor reads the selected year and fills
 * in suggested start and end dates. The user must tick the agreement box before the input panel is
 * enabled. Save checks the dates, checks for duplicate and overlapping years, and asks for
 * confirmation. A Yes answer copies the inputs into fields and hands the work to a
 * BackgroundWorker, whose progress drives the bar and label. When the worker completes, the new
 * year becomes the selected year, the global business and year state is reset, and the form
 * closes.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BusinessLayer.AccountManagement.Vouchers;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Common.Resources;
using RenneLia.Common;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessEntities;
using RenneLia.Utility;
using RenneLia.BAL.BusinessBAL;

namespace RenneLia.Business
{

    /// <summary>
    /// Financial year creation or year closing
    /// </summary>
    public partial class frmFinancialYear : BaseWindow
    {

        #region Member Variables
        /// <summary>
        /// Holds the inputs the worker thread reads and the year id it returns. The inputs are
        /// copied from the controls before the worker starts, so the worker never reads a control.
        /// </summary>
        private FinancialYearOperationsBAL financialYearOperations;
        private ctlMessageYesNo messageYesNo;
        private Guid yearId;
        private bool closeCurrentYear;
        private DateTime startDate;
        private DateTime endDate;
        private bool transferNegativeStock;
        #endregion


        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public frmFinancialYear()
        {
            InitializeComponent();
            this.progressBar1.Visible = false;
            this.lblCreateWarning.Text = "(Creation of new financial year will take time...please wait)";

            this.financialYearOperations = new FinancialYearOperationsBAL(GlobalVariables.BusinessId, GlobalVariables.UserId);
            // Loads the currently selected year. If it is not found, no dates are proposed and the
            // start date leave handler is not attached.
            FinancialYearEntity entity = this.financialYearOperations.GetFinancialYear(GlobalVariables.BusinessId, GlobalVariables.YearId);
            if (entity != null)
            {
                // Gives the month after the year end, wrapping 12 to 1.
                int nextMonth = entity.YearEnd.Month == 12 ? 1 : entity.YearEnd.Month + 1;
                
                
                // When the month wraps the year moves on: a year ending 31 Dec 2023 proposes 1 Jan 2024.
                DateTime nextMonthStartDate = new DateTime(nextMonth == 1 ? entity.YearEnd.Year + 1 : entity.YearEnd.Year, nextMonth, 1);
                // The label shows the selected year's range in the business date format, with the
                // start and end separated by " : ".
                this.lblSelectedFinancialYear.Text = entity.YearStart.ToString(SettingVariables.Business.DateFormat) + " : " + entity.YearEnd.ToString(SettingVariables.Business.DateFormat);
                this.txtStartDate.TextBoxDate = nextMonthStartDate;
                // The proposed end is one day before the same date a year later. For example, a
                // start of 1 Apr 2024 becomes 1 Apr 2025 and then 31 Mar 2025.
                this.txtEndDate.TextBoxDate = nextMonthStartDate.AddYears(1).AddDays(-1);
                this.txtStartDate.OnLeave += this.txtStartDate_OnLeave;

                // The defaults are No for closing the current year and Yes for transferring
                // negative stock.
                this.txtMarkCloseCurrentYear.TextBoxBoolean = false;
                this.txtTransferNegativeStock.TextBoxBoolean = true;
            }
            else
            {
                // No year is loaded, so creation is blocked. The Enter handler later sets this
                // button again from the user's role.
                this.btnSave.Enabled = false;
            }
        }

        #endregion Constructors


        #region Events

        /// <summary>
        /// Handles the OnLeave event of the txtStartDate control.
        /// </summary>
        private void txtStartDate_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            // The end date is recomputed only when a start date is present. An empty start leaves
            // the end date as it was. The rule is the same one-year-minus-a-day rule used in the
            // constructor.
            if (this.txtStartDate.TextBoxDate.HasValue == true)
            {
                this.txtEndDate.TextBoxDate = this.txtStartDate.TextBoxDate.Value.AddYears(1).AddDays(-1);
            }
        }

        /// <summary>
        /// Frms the financial year enter.
        /// </summary>
        private void frmFinancialYear_Enter(object sender, EventArgs e)
        {
            //Only owner can edit year
            bool userRoleStatus = (GlobalVariables.UserRole == Enums.Role.Owner);
            // This runs each time the form is entered. Only the Owner role can create. Negative
            // stock transfer is offered only when the business keeps inventory. The agreement box
            // is locked while the selected year is closed.
            this.btnSave.Enabled = userRoleStatus;
            this.txtTransferNegativeStock.Enabled = SettingVariables.Business.ManitainInventory;
            this.chkAgree.Enabled = !GlobalVariables.IsClosedYear;
        }



        #endregion Events


        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order and stop at the first failure. The order is: valid
                // start, valid end, start before end, start not before the current year's start,
                // panel-wide validation, and then the database checks.
                if (this.txtStartDate.IsValid(true) == false)
                {
                    this.ShowMessage(this.txtStartDate, this.txtStartDate.Label, GistResource.InvalidDateValue, MessageBoxIcon.Error);
                    return;
                }
                if (this.txtEndDate.IsValid(true) == false)
                {
                    this.ShowMessage(this.txtStartDate, this.txtEndDate.Label, GistResource.InvalidDateValue, MessageBoxIcon.Error);
                    return;
                }
                // Both values are nullable dates. If either is null, the lifted comparison is
                // false and this check passes.
                if (this.txtStartDate.TextBoxDate >= this.txtEndDate.TextBoxDate)
                {
                    this.ShowMessage(this.txtStartDate, GistResource.ShartShouldLessBookDateTitle, GistResource.ShartShouldLessBookDateMsg, MessageBoxIcon.Error);
                    return;
                }
                // A start date earlier than the selected year's start date is rejected.
                if (this.txtStartDate.TextBoxDate < GlobalVariables.YearStartDate)
                {
                    this.ShowMessage(this.txtStartDate, "Invalid Year", "Start year can't be less than current year range.", MessageBoxIcon.Error);
                    return;
                }

                if (this.ValidateInput(this.pnlCreateMain, false) == false) return;


                // A duplicate stops the save outright. An existing year only changes the
                // confirmation text, and it can still go ahead on Yes.
                if (this.financialYearOperations.IsDuplicateFinancialYear(
                    GlobalVariables.BusinessId,
                    GlobalVariables.YearId,
                    this.txtStartDate.TextBoxDate.Value,
                    this.txtEndDate.TextBoxDate.Value))
                {
                    this.ShowMessage("Year already exist. Click 'Select Existing Financial Year' button and retry.");
                    return;
                }

                //**CHECK SAME FINANCIAL YEAR EXIST
                if (this.financialYearOperations.IsFinancialYearExist(
                    GlobalVariables.BusinessId,
                    GlobalVariables.YearId,
                    this.txtStartDate.TextBoxDate.Value,
                    this.txtEndDate.TextBoxDate.Value
                    ))
                {
                    // The confirmation result arrives later through the MessageClose event rather
                    // than from this call. The handler chosen here decides which message the user
                    // saw, but both lead to CreateFinancialYear.
                    this.messageYesNo = this.ShowConfirmationMessage(this.txtStartDate,
                        GistResource.FinancialYearExistTitle,
                        string.Format(GistResource.FinancialYearExistMsg, this.txtStartDate.Text, this.txtEndDate.Text));
                    this.messageYesNo.MessageClose += this.messageYesNo_FinancialYearExistMessageClose;
                }
                else
                {
                    this.messageYesNo = this.ShowConfirmationMessage(this.txtStartDate,
                        GistResource.CreateFinancialYearTitle,
                        GistResource.CreateFinancialYearMsg);

                    this.messageYesNo.MessageClose += this.messageYesNo_NewFinancialYearMessageClose;
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Handles the NewFinancialYearMessageClose event of the messageYesNo control.
        /// </summary>
        private void messageYesNo_NewFinancialYearMessageClose(object sender, MsgBoxFormCloseEventArgs e)
        {
            // Each handler removes itself first, so the shared messageYesNo field does not fire it
            // again for a later dialog.
            this.messageYesNo.MessageClose -= this.messageYesNo_NewFinancialYearMessageClose;
            if (e.Result == DialogResult.Yes)
            {
                this.CreateFinancialYear();
            }
        }


        /// <summary>
        /// Handles the FinancialYearExistMessageClose event of the messageYesNo control.
        /// </summary>
        private void messageYesNo_FinancialYearExistMessageClose(object sender, MsgBoxFormCloseEventArgs e)
        {
            this.messageYesNo.MessageClose -= this.messageYesNo_FinancialYearExistMessageClose;
            if (e.Result == DialogResult.Yes)
            {
                this.CreateFinancialYear();
            }
        }


        /// <summary>
        /// Creates the financial year.
        /// </summary>
        private void CreateFinancialYear()
        {
            try
            {
                //Reset controls
                this.lblCreateWarning.Visible = true;
                // Forces a repaint so the warning label shows before the long operation starts.
                this.Refresh();

                // The values are taken from the controls on the UI thread, because DoWork runs on
                // a worker thread and reads only these fields.
                this.closeCurrentYear = this.txtMarkCloseCurrentYear.TextBoxBoolean;
                this.startDate = this.txtStartDate.TextBoxDate.Value;
                this.endDate = this.txtEndDate.TextBoxDate.Value;
                this.transferNegativeStock = this.txtTransferNegativeStock.TextBoxBoolean;

                //Create / Edit of financial year
                this.pnlCreateMain.Enabled = false;
                // Disabling the panel and the agreement box stops a second run while the worker is
                // busy. RunWorkerAsync throws if it is called while the worker is already running.
                this.progressBar1.Visible = true;
                this.chkAgree.Enabled = false;
                this.backgroundWorker1.RunWorkerAsync();
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Handles the FormClosed event of the frmFinancialYear control.
        /// </summary>
        private void frmFinancialYear_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager that this window instance has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.FinancialYear);
        }


        #region Methods


        /// <summary>
        /// Lists this instance.
        /// </summary>
        private void List()
        {
            // Opens the year selection window, fills it for the current business, and then closes
            // this form. This does the same as tsbChangeYear_Click.
            frmListFinancialYear windowForm = (frmListFinancialYear)WindowManager.OpenWindow(WindowManager.WindowInstances.FinancialYearSelect, true);
            windowForm.BindList(GlobalVariables.BusinessId, GlobalVariables.BusinessName);
            this.Close();
        }


        #endregion Methods


        /// <summary>
        /// Handles the CheckedChanged event of the chkAgree control.
        /// </summary>
        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // The creation panel starts disabled, as set in the designer, and is usable only while
            // the agreement is ticked.
            this.pnlCreateMain.Enabled = this.chkAgree.Checked;
        }


        /// <summary>
        /// Tsbs the change year click.
        /// </summary>
        private void tsbChangeYear_Click(object sender, EventArgs e)
        {
            frmListFinancialYear windowForm = (frmListFinancialYear)WindowManager.OpenWindow(WindowManager.WindowInstances.FinancialYearSelect, true);
            windowForm.BindList(GlobalVariables.BusinessId, GlobalVariables.BusinessName);
            this.Close();
        }



        #region WorkerThread

        /// <summary>
        ///  ***NEW YEAR CREATION / CLOSING***
        /// Handles the DoWork event of the backgroundWorker1 control.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The progress handler is added on each run. The operation's OnProgress events are
            // forwarded through the worker.
            this.financialYearOperations.OnProgress += new EventHandler<FinancialYearCloseEventArgs>(this.FinancialYearOperations_OnProgress);
            // This runs on the worker thread. The returned year id is kept for RunWorkerCompleted.
            // The start date is passed twice, as the operation's signature requires.
            this.yearId = this.financialYearOperations.AddUpdateFinancialYear(
                GlobalVariables.BusinessId,
                GlobalVariables.UserId,
                GlobalVariables.YearId,
                this.closeCurrentYear,
                this.startDate,
                this.endDate,
                this.startDate,
                this.transferNegativeStock);
        }

        /// <summary>
        /// Handles the OnProgress event of the FinancialYearOperations control.
        /// </summary>
        private void FinancialYearOperations_OnProgress(object sender, FinancialYearCloseEventArgs e)
        {
            // ReportProgress raises ProgressChanged on the UI thread. It works only because
            // WorkerReportsProgress is set to true in the designer.
            this.backgroundWorker1.ReportProgress(e.Progress, e.Message);
        }


        /// <summary>
        /// Handles the RunWorkerCompleted event of the backgroundWorker1 control.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The controls are restored whether the operation succeeded or failed.
            this.progressBar1.Visible = false;
            this.pnlCreateMain.Enabled = true;
            this.chkAgree.Enabled = true;

            if (e.Error == null)
            {
                this.lblCreateWarning.Visible = false;
                // The new year id becomes the selected year. Its record is then read back with a
                // fresh operations instance.
                this.financialYearOperations.SetSelectedYear(this.yearId);

                FinancialYearEntity entity = new FinancialYearOperationsBAL(GlobalVariables.BusinessId, GlobalVariables.UserId).GetFinancialYear(GlobalVariables.BusinessId, this.yearId);
                if (entity != null)
                {
                    CompanySqlHelperBAL companyBll = new CompanySqlHelperBAL();
                    // The business and new year are stored as the selected company. The global
                    // variables are then reset from the new year's start date, end date and closed
                    // flag, when the record is found.
                    companyBll.SetSelectedCompany(GlobalVariables.BusinessId, this.yearId);

                    //****RESETS GLOBAL VARIABLE AND RAISESEVENT COMAPANY CAHNGED
                    this.ResetGlobalVariableForBusinessAndYear(
                        SettingVariables.Business.BusinessId,
                        (short)SettingVariables.Business.CountryId,
                        SettingVariables.Business.BusinessDetail.BusinessName,
                        entity.YearId,
                        entity.YearStart,
                        entity.YearEnd,
                        entity.IsClosed,
                        null);
                }

                // The success message uses the form's title. The form then closes with an OK
                // result.
                this.ShowMessage(this, GistResource.SuccessTitle,
                    string.Format(GistResource.SuccessMsg, this.Text), MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // A failure from the worker is rethrown here on the UI thread. The warning label
                // stays visible with its last message.
                throw e.Error;
            }
        }


        /// <summary>
        /// Handles the ProgressChanged event of the backgroundWorker1 control.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressBar.Value throws when the value is outside Minimum to Maximum. A null
                // UserState also throws. The empty catch swallows both, and if Value throws, the
                // label is not updated.
                this.progressBar1.Value = e.ProgressPercentage;
                this.lblCreateWarning.Text = e.UserState.ToString();
            }
            catch
            {
            }
        }

        #endregion WorkerThread

        /// <summary>
        /// Tsbs the close click.
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            // Closes the form the same way as the Close button, with a Cancel result.
            this.btnClose_Click(sender, e);
        }
    }
}
