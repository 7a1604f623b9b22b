/*
 * Wraps the designer-built category control in an entry form and routes the base form's actions to
 * it. The Delete, AfterSave, List and ClearInput overrides each call into the control before the
 * base version runs. List opens the shared selection window bound to product categories. The
 * control's save and close events set DialogResult and then either close the form or clear it for
 * another entry. Entering the form focuses the control, and closing reports the ProductCategory
 * instance to WindowManager.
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
    public class frmProductCategory : BaseEntryFormWrapper
    {
        #region Designer

        private System.ComponentModel.IContainer components;
        private NormalPanel normalPanel3;
        private InventoryControls.ctlCategory ctlCategory1;

        #endregion

        #region Constructor

        public frmProductCategory()
        {
            InitializeComponent();
            // Printing and search are turned off for this master, while listing, deleting and
            // clearing stay available to the base form's actions.
            CanPrint = false;
            CanSearch = false;
            CanPrint = false;
            CanList = true;
            CanDelete =true;
            CanClear = true;
            // InitializeComponent already created the control, so only its events need subscribing
            // here.
            ctlCategory1.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlCategory1_ControlCloseEvent);
            ctlCategory1.SaveAccountEvent += new EventHandler<SaveEventArgs>(ctlCategory1_SaveAccountEvent);
        }


        private void ctlCategory1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            DialogResult = e.DialogAnswer;
            // With CloseAfterSave off, the form stays open and the control is emptied for the next
            // category.
            if (CloseAfterSave)
            Close();
            else
             ctlCategory1.ClearInput();

        }

        private void ctlCategory1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            this.Close();
        }

        #endregion

        #region Methods

        #region Delete

        /// <summary>
        /// Deletes the current category.
        /// </summary>
        protected override void Delete()
        {
            // The control removes the record first, and the base form's own delete step runs only
            // after that.
            ctlCategory1.Delete();
            base.Delete();
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the current category.
        /// </summary>
        protected override void AfterSave()
        {
            // The control performs the actual save when the base form reaches its after-save step.
            ctlCategory1.Save();
            base.AfterSave();
        }

        #endregion

        #region List

        /// <summary>
        /// Loads the category.
        /// </summary>
        /// <param name="categoryId">The category id.</param>
        public void LoadCategory(Guid categoryId)
        {
            ctlCategory1.Loadcategory(categoryId);
        }

        /// <summary>
        /// Opens the category list.
        /// </summary>
        protected override void List()
        {
            // This is a direct cast, so a window of another form type throws, and a null return
            // makes the BindMaster call fail.
            frmSelectMaster form = (frmSelectMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.SelectMaster, true, false, null, false);
            // Tells the shared selection window which master list to show, here product
            // categories.
            form.BindMaster(frmSelectMaster.ListTypeEnum.ProductCategory);

            base.List();
        }

        #endregion

        #region ClearInput

        /// <summary>
        /// Clears the input.
        /// </summary>
        protected override void ClearInput()
        {
            // The control is cleared before the base form resets its own state.
            ctlCategory1.ClearInput();
            base.ClearInput();
        }

        #endregion

        #endregion

        private void frmUnit_Enter(object sender, EventArgs e)
        {
            ctlCategory1.Focus();
        }

        private void frmUnit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager the ProductCategory window is gone; InitializeComponent wires
            // this handler under the frmUnit_ name.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductCategory);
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
            this.ctlCategory1 = new InventoryControls.ctlCategory();
            this.normalPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.ctlCategory1);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 42);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1255, 578);
            this.normalPanel3.TabIndex = 34;
            // 
            // ctlCategory1
            // 
            this.ctlCategory1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlCategory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlCategory1.Id = null;
            this.ctlCategory1.Location = new System.Drawing.Point(0, 0);
            this.ctlCategory1.MessageBox = null;
            this.ctlCategory1.Name = "ctlCategory1";
            this.ctlCategory1.Size = new System.Drawing.Size(1255, 578);
            this.ctlCategory1.TabIndex = 0;
            // 
            // frmProductCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmProductCategory";
            this.Text = "Category";
            this.Title = "Category";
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
