/*
 * Hosts a scheme control in a form built directly on BaseEntryForm and forwards the base form's
 * List, Delete and ClearInput actions to it. The constructor creates the control, docks it into
 * the main panel and brings it to the front. The control's save and close events set DialogResult
 * and then close the form or clear the control. List opens a separate scheme list window rather
 * than the shared selection window, and closing reports the SchemeMaster instance to
 * WindowManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia;
using RenneLia.CustomControls;
using RenneLia.BaseForm;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.Common.Resources;
using InventoryControls;
using System.Drawing;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;
using InventoryControls.SchemeControls;


namespace RenneLia.InventoryForms
{
    public class frmSchemeMaster : BaseEntryForm
    {
        public frmSchemeMaster()
        {
            InitializeComponent();

            // Printing, search and delete are switched off, while listing and clearing stay on.
            CanPrint = false;
            CanList = true;
            CanSearch = false;
            CanDelete = false;
            CanClear = true;

            schemeMasterControl = new ctlSchemeMaster();
            pnlMain.Controls.Add(schemeMasterControl);
            schemeMasterControl.Dock = DockStyle.Fill;
            // Raises the control to the top of pnlMain's child order so no other child covers it.
            schemeMasterControl.BringToFront();

            schemeMasterControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlScheme_ControlCloseEvent);
            schemeMasterControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(ctlScheme_SaveAccountEvent);
        }

        protected override void List()
        {
            // Opens the scheme list window before the base list step runs.
            WindowManager.OpenWindow(WindowManager.WindowInstances.SchemeList, true, false, null, false);
            base.List();
        }

        protected override void Delete()
        {
            schemeMasterControl.Delete();
            base.Delete();
        }

        public void LoadSceheme(Guid schemeId)
        {
            // Forwards the id to the control, which loads that scheme.
            schemeMasterControl.LoadScheme(schemeId);
        }

        private void ctlScheme_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                // With CloseAfterSave off, the form stays open and the control is reset for the
                // next scheme.
                schemeMasterControl.ClearInput();
            }
        }

        private void ctlScheme_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            Close();
        }

        protected override void ClearInput()
        {
            schemeMasterControl.ClearInput();
            base.ClearInput();
        }

        /// <summary>
        /// Assigned only in the constructor, and every forwarding method depends on it.
        /// </summary>
        private ctlSchemeMaster schemeMasterControl;

        private System.ComponentModel.IContainer components;

        private NormalPanel pnlMain;

        private void frmSchemeMaster_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.SchemeMaster);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 445);
            this.normalPanelFooter.Size = new System.Drawing.Size(1182, 34);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1182, 403);
            this.pnlMain.TabIndex = 34;
            // 
            // frmSchemeMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 479);
            this.Controls.Add(this.pnlMain);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmSchemeMaster";
            this.Text = "Manage Scheme";
            this.Title = "Manage Scheme";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSchemeMaster_FormClosed);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
