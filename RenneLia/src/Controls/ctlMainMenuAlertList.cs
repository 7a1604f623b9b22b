/*
 * User control that lists alerts in a details-view list without column headers; clicking the close
 * image only hides the control, so it can be shown again.
 */
using System;
using System.Windows.Forms;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.Enums;

namespace RenneLia.Controls
{
    public partial class ctlMainMenuAlertList : System.Windows.Forms.UserControl
    {
        public ctlMainMenuAlertList()
        {
            InitializeComponent();
            // Set after InitializeComponent so it overrides the designer's settings; the columns
            // still size the rows.
            gistListViewAlerts.HeaderStyle = ColumnHeaderStyle.None;
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
