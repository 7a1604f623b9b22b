/*
 * Hosts the sales POS control in an entry form: once the designer has built pnlBody, the
 * constructor adds a new ctlSalesPOS to it and docks it to fill the panel.
 */
using System.Windows.Forms;
using RenneLia.BaseDialogs;
using RenneLia.Common.Resources;

namespace RenneLia.InventoryForms.SalesForm
{
    public partial class frmSalesPOS : BaseEntryForm
    {
        InventoryControls.SalesControls.ctlSalesPOS salesPOSControl;

        public frmSalesPOS()
        {
            InitializeComponent();
            salesPOSControl = new InventoryControls.SalesControls.ctlSalesPOS();
            pnlBody.Controls.Add(salesPOSControl);
            salesPOSControl.Dock = DockStyle.Fill;
        }
    }
}
