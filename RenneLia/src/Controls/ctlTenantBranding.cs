using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.DAL.SqlHelperDAL.Entities;

namespace RenneLia.Controls
{
    /// <summary>
    /// The tenant shown in the footer of the home screen: the first business created in the
    /// database (the tenant QuickPay sync uses), with its business type. Shows nothing when no
    /// database is configured yet.
    /// </summary>
    public partial class ctlTenantBranding : UserControl
    {
        public ctlTenantBranding()
        {
            InitializeComponent();
            lblTenantName.Text = string.Empty;
            lblTenantDetail.Text = string.Empty;
        }

        private void ctlTenantBranding_Load(object sender, EventArgs e)
        {
            try
            {
                BusinessHelperEntity tenant = new CompanySqlHelperBAL().GetAllBusiness(true).OrderBy(o => o.CreatedOn).FirstOrDefault();
                if (tenant != null)
                {
                    lblTenantName.Text = tenant.BusinessName;
                    lblTenantDetail.Text = string.Format("{0}  (since {1:dd-MM-yyyy})", tenant.SelectedBusinessTypeName, tenant.CreatedOn);
                }
            }
            catch (Exception)
            {
                // No database yet (first run) or it cannot be opened: the footer stays empty.
                lblTenantName.Text = string.Empty;
                lblTenantDetail.Text = string.Empty;
            }
        }
    }
}
