/*
 * Changes the start and end dates of the current financial year. BindYearStartEndDate fills both
 * fields from the global year dates. Save first runs the parent window's ValidateInput, then
 * requires the end to fall after the start and less than two years later, and only then asks
 * FinancialYearOperationsBAL to write. A false result is shown as an overlap with another year.
 * Only a successful write raises SaveAccountEvent and calls base Save.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.BusinessBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.EventArguments;

namespace RenneLia.Controls
{
    /// <summary>
    /// Popup of frmBusiness that moves the start and end dates of the current financial year
    /// through FinancialYearOperationsBAL. A save answers Yes so the business is loaded again
    /// with the new dates.
    /// </summary>
    public partial class ctlUpdateFinancialYearStartEndDate : UserControlBase
    {
        public event EventHandler<SaveEventArgs> SaveAccountEvent;
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlUpdateFinancialYearStartEndDate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dates of the year now in use.
        /// </summary>
        public void BindYearStartEndDate()
        {
            HideMessage();
            txtYearStart.TextBoxDate = GlobalVariables.YearStartDate;
            txtYearEnd.TextBoxDate = GlobalVariables.YearEndDate;
            txtYearStart.SetFocus();
        }

        public override void Save()
        {
            // The hard cast means the control has to be hosted in a BaseWindow.
            if (!((BaseWindow)ParentForm).ValidateInput(this, false))
                return;
            // This also catches an empty field. Times are dropped, and equal dates fail, so the
            // end must be at least one day after the start.
            if (!txtYearStart.TextBoxDate.HasValue || !txtYearEnd.TextBoxDate.HasValue || txtYearEnd.TextBoxDate.Value.Date <= txtYearStart.TextBoxDate.Value.Date)
            {
                ShowMessage(txtYearEnd, "Financial Year", "The year must end after it starts.", MessageBoxIcon.Error);
                txtYearEnd.SetFocus();
                return;
            }
            // The limit is the start plus two years. An end exactly on that day is rejected, and
            // one day earlier passes.
            if (txtYearEnd.TextBoxDate.Value.Date >= txtYearStart.TextBoxDate.Value.Date.AddYears(2))
            {
                ShowMessage(txtYearEnd, "Financial Year", "A financial year cannot be longer than two years.", MessageBoxIcon.Error);
                txtYearEnd.SetFocus();
                return;
            }
            bool updated = new FinancialYearOperationsBAL(GlobalVariables.BusinessId, GlobalVariables.UserId)
                .UpdateFinancialYearStartEndDate(GlobalVariables.BusinessId, GlobalVariables.YearId, txtYearStart.TextBoxDate.Value, txtYearEnd.TextBoxDate.Value);
            if (!updated)
            {
                // A false return from the update is shown as an overlap, and focus goes back to
                // the start date.
                ShowMessage(txtYearStart, "Financial Year", "The dates overlap another financial year of this business.", MessageBoxIcon.Error);
                txtYearStart.SetFocus();
                return;
            }
            // Raised only after the write succeeded, carrying the id of the year just changed.
            if (SaveAccountEvent != null)
                SaveAccountEvent(this, new SaveEventArgs { Id = GlobalVariables.YearId, Form = (BaseWindow)ParentForm, DialogAnswer = DialogResult.Yes });
            base.Save();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close only raises the event with Cancel, and the listener closes the window.
            if (ControlCloseEvent != null)
                ControlCloseEvent(this, new WindowCloseEventArgs { Form = (BaseWindow)ParentForm, Result = DialogResult.Cancel });
        }
    }
}
