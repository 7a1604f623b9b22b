/*
 * Wraps the designer-built size control in an entry form and routes the base form's Delete,
 * AfterSave, List and ClearInput overrides to it, each calling the control before the base
 * version. List opens the shared selection window bound to sizes, and LoadSize lets callers open a
 * given size record. The control's save and close events set DialogResult and then close the form
 * or clear the control for another entry. Entering the form focuses the control, and closing
 * reports the Size instance to WindowManager.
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
using RenneLia.BaseForm;
using System.Drawing;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;



namespace RenneLia.InventoryForms
{
    public class frmSize : BaseEntryFormWrapper
    {
        #region Designer

        private System.ComponentModel.IContainer components;
        private NormalPanel normalPanel3;
        private InventoryControls.ctlSize ctlSize1;

        #endregion

        #region Constructor

        public frmSize()
        {
            InitializeComponent();
            CanPrint = false;
            CanSearch = false;
            CanPrint = false;
            CanList = true;
            CanDelete =true;
            CanClear = true;
            // Only event wiring is needed here, because InitializeComponent already created
            // ctlSize1 inside normalPanel3.
            ctlSize1.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlSize1_ControlCloseEvent);
            ctlSize1.SaveAccountEvent += new EventHandler<SaveEventArgs>(ctlSize1_SaveAccountEvent);
        }


        private void ctlSize1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // Set before Close so the code that opened the form can read the outcome of the save.
            DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            Close();
            else
             ctlSize1.ClearInput();

        }

        private void ctlSize1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            this.Close();
        }

        #endregion

        #region Methods

        #region Delete

        /// <summary>
        /// Deletes the current size.
        /// </summary>
        protected override void Delete()
        {
            // The control removes the size before the base delete step runs.
            ctlSize1.Delete();
            base.Delete();
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the current size.
        /// </summary>
        protected override void AfterSave()
        {
            // The control does the actual save during the base form's after-save step.
            ctlSize1.Save();
            base.AfterSave();
        }

        #endregion

        #region List

        /// <summary>
        /// Loads the Size.
        /// </summary>
        /// <param name="sizeId">The Size id.</param>
        public void LoadSize(Guid sizeId)
        {
            // Passes the id to the control's Loadsize, which loads that record.
            ctlSize1.Loadsize(sizeId);
        }

        /// <summary>
        /// Opens the size list.
        /// </summary>
        protected override void List()
        {
            // This is a direct cast, so another form type throws, and a null return makes the
            // BindMaster call fail.
            frmSelectMaster form = (frmSelectMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.SelectMaster, true, false, null, false);
            // Binds the selection window to the size list.
            form.BindMaster(frmSelectMaster.ListTypeEnum.Size);

            base.List();
        }

        #endregion

        #region ClearInput

        /// <summary>
        /// Clears the input.
        /// </summary>
        protected override void ClearInput()
        {
            ctlSize1.ClearInput();
            base.ClearInput();
        }

        #endregion

        #endregion

        private void frmUnit_Enter(object sender, EventArgs e)
        {
            ctlSize1.Focus();
        }

        private void frmUnit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the Size window as closed; InitializeComponent wires this handler under the
            // frmUnit_ name.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Size);
        }

        #region Dispose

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
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.ctlSize1 = new InventoryControls.ctlSize();
            this.normalPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.ctlSize1);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 42);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1255, 578);
            this.normalPanel3.TabIndex = 34;
            // 
            // ctlSize1
            // 
            this.ctlSize1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlSize1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlSize1.Id = null;
            this.ctlSize1.Location = new System.Drawing.Point(0, 0);
            this.ctlSize1.MessageBox = null;
            this.ctlSize1.Name = "ctlSize1";
            this.ctlSize1.Size = new System.Drawing.Size(1255, 578);
            this.ctlSize1.TabIndex = 0;
            // 
            // frmSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmSize";
            this.Text = "Size";
            this.Title = "Size";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUnit_FormClosed);
            this.Enter += new System.EventHandler(this.frmUnit_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel3, 0);
            this.normalPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
