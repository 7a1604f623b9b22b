/*
 * Lets the user pick one financial year of a business, and unlock or delete it. BindList must run
 * first: it stores the business id that every handler later passes to FinancialYearOperationsBAL,
 * and it fills the year box's dropdown rows. Select, Unlock and Delete each need input that passes
 * ValidateInput and a non-null SelectedId from that box. Select stores the business and year as
 * the selected company and resets the global business and year values. Delete asks for
 * confirmation and acts only in the message box's close handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessLayer.AccountManagement.Vouchers;
using RenneLia.BusinessEntities;
using System.Configuration;
using RenneLia.Common.DeleteOperations;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Common.Resources;
using RenneLia;
using RenneLia.BAL.BusinessBAL;

namespace RenneLia.Business
{
    public partial class frmListFinancialYear : RenneLia.BaseWindow
    {
        /// <summary>
        /// Business the years were loaded for. BindList sets it, and each later
        /// FinancialYearOperationsBAL call is made with it.
        /// </summary>
        private Guid selectedBusinessId;
        /// <summary>
        /// Dropdown shown by txtFinancialYear. It is created once here and reused by every BindList
        /// call.
        /// </summary>
        private GistListViewWithActionBar listview;
        /// <summary>
        /// Holds the most recent delete confirmation box. Each delete click replaces it and
        /// subscribes a new close handler.
        /// </summary>
        private ctlMessageYesNo messageYesNo;
        public frmListFinancialYear()
        {
            InitializeComponent();

            //Initialize the list view
            listview = new GistListViewWithActionBar {Visible = false};
            // Added hidden to the form so the text box can show it. BindList sets its header style
            // and scrolling through ListviewControl, so this assignment must come before any
            // binding.
            Controls.Add(listview);

            //Initialize user control
            txtFinancialYear.ListviewControl = listview;
        }

        /// <summary>
        /// Binds the list.
        /// </summary>
        /// <param name="businessId">The business id.</param>
        /// <param name="businessName">Name of the business.</param>
        public void BindList(Guid businessId, string businessName)
        {
            // Hides a list left open from an earlier binding before its rows are replaced.
            listview.Visible = false;
            selectedBusinessId = businessId;
            var builder = new FinancialYearOperationsBAL(businessId, GlobalVariables.UserId);
            var yearEntity = builder.GetFinancialYears(businessId);

            //Set up data source
            txtFinancialYear.ListviewOnFocus = true;
            // New lists are made on each call, so binding again replaces the rows rather than
            // adding to them.
            txtFinancialYear.ListDataHeaders = new List<ListDataSourceHeader>();
            txtFinancialYear.ListDataRows = new List<ListDataSourceValue>();
            txtFinancialYear.ListDataHeaders.Add(new ListDataSourceHeader
                                                        {
                                                            ColumnName = "Year",
                                                            ColumnWidth = 280,
                                                            CanDisplay =  true,
                                                            DisplayName = "Country",
                                                            IsPrimaryField = false
                                                        });

            // Hidden primary column. Its name matches the ListDataIdField set for this box in the
            // designer.
            txtFinancialYear.ListDataHeaders.Add(new ListDataSourceHeader
                                                        {
                                                            ColumnName = "YearId",
                                                            ColumnWidth = 0,               //Hide
                                                            CanDisplay =  false,           //Hide
                                                            IsPrimaryField = true
                                                        });

            foreach (var year in yearEntity)
            {
                var listDataSource = new ListDataSourceValue();
                listDataSource.Values = new Dictionary<string, string>();
                // The shown text is the start and end dates, each formatted with the
                // DefaultDateFormat app setting and joined by " : ".
                listDataSource.Values.Add("Year", year.YearStart.ToString(ConfigurationManager.AppSettings["DefaultDateFormat"]) + " : " + year.YearEnd.ToString(ConfigurationManager.AppSettings["DefaultDateFormat"]));
                listDataSource.Values.Add("YearId", year.YearId.ToString());
                txtFinancialYear.ListDataRows.Add(listDataSource);
            }
            txtFinancialYear.ListviewControlWidth = 300;
            txtFinancialYear.ListviewControlHeight = 160;
            txtFinancialYear.ListviewControl.HeaderStyle = ColumnHeaderStyle.None;
            txtFinancialYear.ListviewControl.Scrollable = false;
            lblBusinessName.Text = businessName;
            // Focus starts on Select rather than on the year box.
            btnSelect.Focus();
        }

        private void frmListFinancialYear_Load(object sender, EventArgs e)
        {
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (!ValidateInput()) return;
            if (txtFinancialYear.SelectedId == null) return;
            // Id is set before the year is fetched, so it stays set even if the lookup returns
            // null. The form closes in either case.
            Id = new IdValue{ Id = txtFinancialYear.SelectedId};
            var financialYearOperationsBAL = new FinancialYearOperationsBAL(selectedBusinessId, GlobalVariables.UserId);
            // Guid.Parse throws if the selected id text is not a GUID.
            var selectedFinancialYear = financialYearOperationsBAL.GetFinancialYear(selectedBusinessId, Guid.Parse(Id.Id.ToString()));
            if (selectedFinancialYear != null)
            {
                // The selected company and year are stored through the SQL helper before the
                // global variables are reset. The new year's id, start, end and closed flag come
                // from the fetched entity. Business id, country and name are those of the business
                // the list is bound to, as now stored as the selected one.
                new CompanySqlHelperBAL().SetSelectedCompany(selectedBusinessId, Guid.Parse(Id.Id.ToString()));
                // Read after SetSelectedCompany, so the values returned reflect the selection just
                // stored.
                var selectedBusiness = new CompanySqlHelperBAL().GetSelectedCompanies();
                ResetGlobalVariableForBusinessAndYear(selectedBusinessId,
                                                        selectedBusiness.Item3
                                                        ,selectedBusiness.Item2
                                                        ,selectedFinancialYear.YearId
                                                        ,selectedFinancialYear.YearStart
                                                        ,selectedFinancialYear.YearEnd
                                                        ,selectedFinancialYear.IsClosed
                                                        ,null);
            }
            Close();
        }

        private void frmListFinancialYear_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager that the FinancialYearSelect window is gone, whichever way the
            // form was closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.FinancialYearSelect);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmListFinancialYear_Enter(object sender, EventArgs e)
        {
            // Each time the form is entered, focus moves to the year box.
            txtFinancialYear.SetFocus();
        }

        private void lblUnlockBookClosing_Click(object sender, EventArgs e)
        {
            if (!ValidateInput()) return;
            if (txtFinancialYear.SelectedId == null) return;

            var financialYearOperationsBAL = new FinancialYearOperationsBAL(selectedBusinessId, GlobalVariables.UserId);
            var yearId = Guid.Parse(txtFinancialYear.SelectedId.ToString());
            var result = financialYearOperationsBAL.UnlockFinancialYear(selectedBusinessId, yearId);
            // A false result leaves the form open, and this code shows no message.
            if (result) Close();
        }

        private void tsbDeleteYear_Click(object sender, EventArgs e)
        {
            if (!ValidateInput()) return;
            if (txtFinancialYear.SelectedId == null) return;

            // The box does not block. Deletion runs in MessageDeleteYear_MessageClose once the box
            // closes.
            messageYesNo = ShowConfirmationMessage(txtFinancialYear, GistResource.DeleteConfrimTitle, GistResource.DeleteConfirmMsg);
            messageYesNo.MessageClose += MessageDeleteYear_MessageClose;
        }

        /// <summary>
        /// Deletes the year on a Yes answer only. The year id is read again from the text box at
        /// that moment, not captured when the box was opened.
        /// </summary>
        void MessageDeleteYear_MessageClose(object sender, MsgBoxFormCloseEventArgs e)
        {
            if (e.Result != DialogResult.Yes) return;
            var financialYearOperationsBAL = new FinancialYearOperationsBAL(selectedBusinessId, GlobalVariables.UserId);
            var yearId = Guid.Parse(txtFinancialYear.SelectedId.ToString());
            // The business's only year is kept (a false result), and reported as the last
            // remaining year.
            var result = financialYearOperationsBAL.GetFinancialYears(selectedBusinessId).Count > 1 && financialYearOperationsBAL.DeleteFinancialYear(selectedBusinessId, yearId);
            if (result) { Close(); }
            else { ShowMessage("Can't delete financial year. Atleast one financial year needed."); }
        }

    }
}
