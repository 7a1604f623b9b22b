/*
 * Hosts a batch entry control in a maximized form and passes the control's save and close outcomes
 * on to the form. The constructor builds the control at runtime, docks it into the main panel and
 * subscribes to its two events. Callers then use LoadBatch to point it at a product. A save either
 * closes the form or clears the control for the next entry, depending on CloseAfterSave, and
 * closing reports the ProductBatch instance to WindowManager.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.CustomControls;
using RenneLia.BaseForm;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.BaseForm;
using InventoryControls;
using System.Drawing;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;


namespace RenneLia.InventoryForms
{
    public class frmProductBatch : BaseEntryFormWrapper
    {
        #region Designer

        private ctlBatchMaster batchControl;
        private System.ComponentModel.IContainer components;
        private NormalPanel pnlMain;

        #endregion

        #region Constructor

        public frmProductBatch()
        {
            InitializeComponent();

            HideShortKeyActions = true;

            // The control is created here rather than in the designer, so this must follow
            // InitializeComponent, which is what creates pnlMain; adding it earlier would hit a
            // null panel.
            batchControl = new ctlBatchMaster();
            batchControl.Dock = DockStyle.Fill;
            pnlMain.Controls.Add(batchControl);

            batchControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(ctlBatch_SaveAccountEvent);
            batchControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlBatch_ControlCloseEvent);

        }

        private void ctlBatch_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // The result is set before Close so the code that opened the form can read it once the
            // form shuts.
            DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                // Keeps the form open and resets the control so another batch can be entered.
                batchControl.ClearInput();
            }
        }

        private void ctlBatch_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            Close();
        }

        public void LoadBatch(Guid productId)
        {
            // Hands the product id to the control, then moves focus to it so typing goes straight
            // into the batch fields.
            batchControl.SetValue(productId);
            batchControl.Focus();
        }

        private void frmProductBatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductBatch);
        }

        private void frmProductBatch_Enter(object sender, EventArgs e)
        {
            // Each time the form is entered, the fixed "Product Batch" caption from
            // InitializeComponent is replaced with the configured one.
            Title = SettingVariables.Product.BatchCaption;
            this.Text = SettingVariables.Product.BatchCaption;
        }
        #endregion  

        #region Dispose
       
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

        #endregion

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
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 578);
            this.pnlMain.TabIndex = 34;
            // 
            // frmProductBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmProductBatch";
            this.Text = "Product Batch";
            this.Title = "Product Batch";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductBatch_FormClosed);
            this.Enter += new System.EventHandler(this.frmProductBatch_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
