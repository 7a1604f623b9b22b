/*
 * Wraps the godown entry control in the shared entry-form shell and routes the shell's actions to
 * it, each before the base handler runs. Saving, deleting, clearing and listing all work through
 * the control or the SelectMaster window. After a save reported by the control, CloseAfterSave
 * decides whether the form closes or resets for further entry.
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

namespace RenneLia.InventoryForms
{
    public class frmGodown : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        private System.ComponentModel.IContainer components;

        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private InventoryControls.ctlGodown ctlGodown1;
        public frmGodown()
        {
            InitializeComponent();
            
            this.CanPrint = false;
            this.CanSearch = false;
            this.CanPrint = false;
            this.CanClear = true;
            this.CanList = true;
            this.CanDelete = true;
            
            // Wiring needs ctlGodown1 to exist, so it follows InitializeComponent.
            ctlGodown1.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlGodown1_ControlCloseEvent);
            ctlGodown1.SaveAccountEvent += new System.EventHandler<SaveEventArgs>(ctlGodown1_SaveAccountEvent);
        }

        /// <summary>
        /// Copies the control's DialogAnswer into DialogResult. The form then either closes or
        /// stays open with the control's inputs cleared, depending on CloseAfterSave.
        /// </summary>
        void ctlGodown1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            this.DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
                this.Close();
            else
                ctlGodown1.ClearInput();
        }


        /// <summary>
        /// The control supplies the result, and the form closes with that result.
        /// </summary>
        void ctlGodown1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.DialogResult = e.Result;
            this.Close();
        }

        protected override void Delete()
        {
            ctlGodown1.Delete();
            base.Delete();
        }
        protected override void AfterSave()
        {
            ctlGodown1.Save();
            base.AfterSave();
        }

        protected override void ClearInput()
        {
            ctlGodown1.ClearInput();
            base.ClearInput();
        }

        public void LoadGodown(Guid godownId)
        {
            ctlGodown1.LoadGodown(godownId);
        }

        /// <summary>
        /// Shows SelectMaster through WindowManager, bound to the godown list.
        /// </summary>
        protected override void List()
        {
            frmSelectMaster frmSelectMaster = (frmSelectMaster)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.SelectMaster, true, false, null, false);
            frmSelectMaster.BindMaster(frmSelectMaster.ListTypeEnum.Godown);
            base.List();
        }

        private void frmGodown_Enter(object sender, EventArgs e)
        {

            ctlGodown1.Focus();
        }

        private void frmGodown_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing under the Godown instance key.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Godown);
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
        /// Giving normalPanel3 child index 0 last puts it in front. Docking runs from the back, so
        /// the filled panel occupies the area the footer leaves free.
        /// </summary>
        private void InitializeComponent()
        {
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.ctlGodown1 = new InventoryControls.ctlGodown();
            this.normalPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.ctlGodown1);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 42);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1255, 578);
            this.normalPanel3.TabIndex = 34;
            // 
            // ctlGodown1
            // 
            this.ctlGodown1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlGodown1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlGodown1.Id = null;
            this.ctlGodown1.Location = new System.Drawing.Point(0, 0);
            this.ctlGodown1.MessageBox = null;
            this.ctlGodown1.Name = "ctlGodown1";
            this.ctlGodown1.Size = new System.Drawing.Size(1255, 578);
            this.ctlGodown1.TabIndex = 0;
            // 
            // frmGodown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmGodown";
            this.Text = "Godown";
            this.Title = "Godown";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGodown_FormClosed);
            this.Enter += new System.EventHandler(this.frmGodown_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel3, 0);
            this.normalPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
