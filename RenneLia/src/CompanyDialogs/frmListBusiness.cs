/*
 * Shows a single-selection list of businesses that is loaded once in the constructor. The Select
 * button, a double-click and the Enter key all call SelectBusiness. SelectBusiness records the
 * chosen id and name in Id, raises AfterCompanySelected and closes the form. Closing reports the
 * ListCompany instance to WindowManager.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.EventArguments;

namespace RenneLia.CompanyDialogs
{
    /// <summary>
    /// Lists the businesses in the database (WindowInstances.ListCompany). Choosing one raises
    /// AfterCompanySelected with its id, which frmBusiness uses to load it for editing.
    /// </summary>
    public partial class frmListBusiness : RenneLia.BaseWindow
    {
        public event EventHandler<BusinessSelectedEventArgs> AfterCompanySelected;

        public frmListBusiness()
        {
            InitializeComponent();
            BindBusinessList();
        }

        /// <summary>
        /// Fills the list from the database; estimate (second books) businesses are left out.
        /// </summary>
        private void BindBusinessList()
        {
            listViewBusiness.Items.Clear();
            foreach (var business in new CompanySqlHelperBAL().GetAllBusiness(false))
            {
                // The Tag must hold the Guid, because SelectBusiness casts it back directly.
                ListViewItem item = new ListViewItem(business.BusinessName) { Tag = business.BusinessId };
                item.SubItems.Add(business.CreatedOn.ToShortDateString());
                listViewBusiness.Items.Add(item);
            }
            if (listViewBusiness.Items.Count > 0)
            {
                // With the first row preselected, Enter or Select works immediately. An empty list
                // leaves nothing selected, and SelectBusiness then shows a prompt.
                listViewBusiness.Items[0].Selected = true;
                listViewBusiness.Items[0].Focused = true;
            }
        }

        private void SelectBusiness()
        {
            if (listViewBusiness.SelectedItems.Count == 0)
            {
                ShowMessage(listViewBusiness, "Select Business", "Select a business from the list.", MessageBoxIcon.Information);
                return;
            }
            Guid businessId = (Guid)listViewBusiness.SelectedItems[0].Tag;
            // Id is set before the event and before Close, so handlers and the opener can read the
            // choice.
            Id = new IdValue { Id = businessId, Text = listViewBusiness.SelectedItems[0].Text };
            if (AfterCompanySelected != null)
                AfterCompanySelected(this, new BusinessSelectedEventArgs { BusinessId = businessId });
            Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectBusiness();
        }

        private void listViewBusiness_DoubleClick(object sender, EventArgs e)
        {
            SelectBusiness();
        }

        private void listViewBusiness_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectBusiness();
                // Marks Enter as handled so the list does not process the key any further.
                e.Handled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmListBusiness_Enter(object sender, EventArgs e)
        {
            listViewBusiness.Focus();
        }

        private void frmListBusiness_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form closes, whether by Select, Close or Escape through
            // CancelButton.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ListCompany);
        }
    }
}
