/*
 * Shows a list control inside a maximized form. The constructor builds the control, docks it to
 * fill a panel that InitializeComponent creates, and lets the control's close event close the
 * form. When the form closes, it reports the closure to WindowManager under the EWayBillListUpdate
 * key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.Enums;
using RenneLia.Utility;
using RenneLia.BaseDialogs;
using RenneLia.UserManagementControls;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.Common;

namespace RenneLia.Forms.OtherForms
{
    public class frmEWayBillList : BaseEntryForm
    {
        #region Private Members

        private RenneLia.CommonUserControls.ctlEWayBillList ewayBillListControl;
        private IContainer components;
        private RenneLia.CustomControls.NormalPanel normalPanel1;

        #endregion

        #region Constructors

        public frmEWayBillList()
        {
            // This must run first because it creates normalPanel1, which is used below; reordering
            // would throw a null reference.
            InitializeComponent();
            HideShortKeyActions = true;
            ewayBillListControl = new RenneLia.CommonUserControls.ctlEWayBillList();
            // A close request from the list control closes the whole form, which then triggers the
            // FormClosed handler.
            ewayBillListControl.ControlCloseEvent += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(EwayBillListControl_ControlCloseEvent);
            normalPanel1.Controls.Add(ewayBillListControl);
            ewayBillListControl.Dock = DockStyle.Fill;
            ewayBillListControl.BringToFront();
            ewayBillListControl.Focus();
        }

        #endregion

        #region Events

        private void EwayBillListControl_ControlCloseEvent(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            Close();
        }

        private void frmEWayBillList_FormClosed(object sender, FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.EWayBillListUpdate);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill panel gets child index 0 last, so it is laid out after the footer and fills the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            SuspendLayout();
            // 
            // normalPanelFooter
            // 
            normalPanelFooter.Location = new Point(0, 588);
            normalPanelFooter.Size = new Size(1255, 32);
            // 
            // normalPanel1
            // 
            normalPanel1.Dock = DockStyle.Fill;
            normalPanel1.Location = new Point(0, 40);
            normalPanel1.Name = "normalPanel1";
            normalPanel1.Size = new Size(1255, 548);
            normalPanel1.TabIndex = 33;
            // 
            // frmEWayBillList
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1255, 620);
            Controls.Add(normalPanel1);
            Name = "frmEWayBillList";
            Text = "Update EWaybill";
            Title = "Update EWaybill";
            WindowState = FormWindowState.Maximized;
            FormClosed += new FormClosedEventHandler(frmEWayBillList_FormClosed);
            Controls.SetChildIndex(normalPanelFooter, 0);
            Controls.SetChildIndex(normalPanel1, 0);
            ResumeLayout(false);
        }

        #endregion
    }
}
