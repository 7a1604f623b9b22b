/*
 * Hosts the manufacturer entry control ctlMFD1 inside the base entry form and hands the base
 * form's delete, clear, list and after-save actions to it, each time calling the control before
 * the base implementation. The control reports back through two events: a save result, which
 * closes the form or clears the control depending on CloseAfterSave, and a close request. Both
 * events copy their result into DialogResult. On close the form reports itself to WindowManager,
 * and a footer tool strip adds a button that opens the manufacturer stock summary window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.BaseForm;
using RenneLia;
using RenneLia.CoreControls.UserControls;

namespace RenneLia.InventoryForms
{
    /// <summary>
    /// Entry form for a manufacturer record, with an extra footer button that opens the
    /// manufacturer stock summary.
    /// </summary>
    public class frmMFD : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        private System.ComponentModel.IContainer components;

        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private InventoryControls.ctlMFD ctlMFD1;
        private ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMfgProductStock;
        private ToolStripSeparator toolStripSeparator6;
        public frmMFD()
        {
            InitializeComponent();

            this.CanPrint = false;
            this.CanSearch = false;
            this.CanPrint = false;
            this.CanList = true;
            this.CanDelete = true;
            this.CanClear = true;

            // Handlers are attached only after InitializeComponent because ctlMFD1 is created
            // there; subscribing earlier would dereference a null field.
            ctlMFD1.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlMFD1_ControlCloseEvent);
            ctlMFD1.SaveAccountEvent += new System.EventHandler<SaveEventArgs>(ctlMFD1_SaveAccountEvent);
        }

        /// <summary>
        /// Set DialogResult before Close so the caller sees the save outcome; otherwise clear the
        /// control so the next manufacturer can be entered.
        /// </summary>
        void ctlMFD1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            this.DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
                this.Close();
            else
                ctlMFD1.ClearInput();
        }


       /// <summary>
       /// Closing is requested by the control; its result becomes the form's DialogResult.
       /// </summary>
       void ctlMFD1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.DialogResult = e.Result;
            this.Close();
        }

        /// <summary>
        /// The control deletes the record first, then the base form runs its own delete handling.
        /// </summary>
        protected override void Delete()
        {
            ctlMFD1.Delete();
            base.Delete();
        }

        /// <summary>
        /// Clears the control's fields before the base form clears its own state.
        /// </summary>
        protected override void ClearInput()
        {
            ctlMFD1.ClearInput();
            base.ClearInput();
        }

        /// <summary>
        /// Loads an existing manufacturer into the control by id; the form itself keeps no copy of
        /// the id.
        /// </summary>
        public void LoadManufacturer(Guid mfdId)
        {
            ctlMFD1.LoadManufacturer(mfdId);
        }

        protected override void List()
        {
            // Opens the shared SelectMaster window and binds it to the manufacturer list, so the
            // same window serves every master type.
            frmSelectMaster frmSelectMaster = (frmSelectMaster)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.SelectMaster, true, false, null, false);
            // The cast assumes WindowManager returns a frmSelectMaster for the SelectMaster
            // instance; any other type would throw InvalidCastException at the cast above.
            frmSelectMaster.BindMaster(frmSelectMaster.ListTypeEnum.MFD);
            base.List();
        }

        /// <summary>
        /// The control saves the record before the base form runs its after-save step.
        /// </summary>
        protected override void AfterSave()
        {
            ctlMFD1.Save();

            base.AfterSave();
        }

        /// <summary>
        /// Entering the form moves focus straight into the control, so typing starts in its fields.
        /// </summary>
        private void frmMFD_Enter(object sender, EventArgs e)
        {

            ctlMFD1.Focus();
        }

        /// <summary>
        /// Tells WindowManager the Manufacturer window is closed, so it can be opened again.
        /// </summary>
        private void frmMFD_FormClosed(object sender, FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Manufacturer);
        }

        /// <summary>
        /// Opens the stock summary through WindowManager with the same arguments as the list
        /// window; no manufacturer id is passed.
        /// </summary>
        private void tsbMfgProductStock_Click(object sender, EventArgs e)
        {
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.MfgStockSummary, true, false, null, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: ctlMFD1 fills normalPanel3, and toolStrip1 with the stock button goes
        /// into the inherited footer panel. The two SetChildIndex calls at the end put the footer
        /// and then normalPanel3 at index 0, leaving normalPanel3 frontmost. It is therefore docked
        /// last and fills the space the footer leaves.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMFD));
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.ctlMFD1 = new InventoryControls.ctlMFD();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbMfgProductStock = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.normalPanelFooter.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 622);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.ctlMFD1);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 40);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1255, 582);
            this.normalPanel3.TabIndex = 34;
            // 
            // ctlMFD1
            // 
            this.ctlMFD1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlMFD1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlMFD1.Id = null;
            this.ctlMFD1.Location = new System.Drawing.Point(0, 0);
            this.ctlMFD1.MessageBox = null;
            this.ctlMFD1.Name = "ctlMFD1";
            this.ctlMFD1.Size = new System.Drawing.Size(1255, 582);
            this.ctlMFD1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMfgProductStock,
            this.toolStripSeparator6});
            this.toolStrip1.Location = new System.Drawing.Point(27, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(209, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbMfgProductStock
            // 
            this.tsbMfgProductStock.AutoToolTip = false;
            this.tsbMfgProductStock.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMfgProductStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMfgProductStock.Image = ((System.Drawing.Image)(resources.GetObject("tsbMfgProductStock.Image")));
            this.tsbMfgProductStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMfgProductStock.Name = "tsbMfgProductStock";
            this.tsbMfgProductStock.Size = new System.Drawing.Size(160, 22);
            this.tsbMfgProductStock.Text = "Manufacturer Product Stock";
            this.tsbMfgProductStock.Click += new System.EventHandler(this.tsbMfgProductStock_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // frmMFD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmMFD";
            this.Text = "Manufacturer";
            this.Title = "Manufacturer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMFD_FormClosed);
            this.Enter += new System.EventHandler(this.frmMFD_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel3, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.normalPanel3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
