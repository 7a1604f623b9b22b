/*
 * Hosts a color entry control inside the shared entry-form shell. The shell's delete, save, clear
 * and list actions are passed on to the control, and the form reacts to the control's save and
 * close events. A save reported by the control either closes the form or clears its inputs,
 * depending on CloseAfterSave. On closing, the form reports the Color window to WindowManager.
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
    public class frmColor : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        private System.ComponentModel.IContainer components;

        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private InventoryControls.ctlColor ctlColor1;
        public frmColor()
        {

            InitializeComponent();
           
            this.CanPrint = false;
            this.CanSearch = false;
            this.CanPrint = false;
            this.CanList = true;
            this.CanDelete = true;
            this.CanClear = true;
            
            // These subscriptions must come after InitializeComponent, because ctlColor1 is
            // created there and is still null before it runs.
            ctlColor1.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlColor1_ControlCloseEvent);
            ctlColor1.SaveAccountEvent += new System.EventHandler<SaveEventArgs>(ctlColor1_SaveAccountEvent);
        }

        /// <summary>
        /// Copies the control's answer into DialogResult. If CloseAfterSave is set the form closes;
        /// otherwise it stays open with the control's inputs cleared.
        /// </summary>
        void ctlColor1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            this.DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
                this.Close();
            else
                ctlColor1.ClearInput();
        }


        void ctlColor1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.DialogResult = e.Result;
            this.Close();
        }

        /// <summary>
        /// The control carries out its delete before the base handler runs.
        /// </summary>
        protected override void Delete()
        {
            ctlColor1.Delete();
            base.Delete();
        }
        protected override void AfterSave()
        {
            ctlColor1.Save();
            base.AfterSave();
        }

        public void LoadColor(Guid colorId)
        {
            ctlColor1.Loadcolor(colorId);
        }

        /// <summary>
        /// Opens the shared SelectMaster window through WindowManager and binds it to the color
        /// list. The cast expects that instance key to return a frmSelectMaster.
        /// </summary>
        protected override void List()
        {
            frmSelectMaster frmSelectMaster = (frmSelectMaster)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.SelectMaster, true, false, null, false);
            frmSelectMaster.BindMaster(frmSelectMaster.ListTypeEnum.Color);
            base.List();
        }

        protected override void ClearInput()
        {
            ctlColor1.ClearInput();
            base.ClearInput();
        }

        private void frmUnit_Enter(object sender, EventArgs e)
        {
            
            ctlColor1.Focus();
        }

        private void frmUnit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing under the Color instance key.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Color);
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
        /// normalPanelFooter and then normalPanel3 are each moved to child index 0, which leaves
        /// normalPanel3 frontmost. WinForms docks from the back, so the Fill-docked panel takes
        /// whatever space the footer leaves.
        /// </summary>
        private void InitializeComponent()
        {
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.ctlColor1 = new InventoryControls.ctlColor();
            this.normalPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.ctlColor1);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 42);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1255, 578);
            this.normalPanel3.TabIndex = 34;
            // 
            // ctlColor1
            // 
            this.ctlColor1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlColor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlColor1.Id = null;
            this.ctlColor1.Location = new System.Drawing.Point(0, 0);
            this.ctlColor1.MessageBox = null;
            this.ctlColor1.Name = "ctlColor1";
            this.ctlColor1.Size = new System.Drawing.Size(1255, 578);
            this.ctlColor1.TabIndex = 0;
            // 
            // frmColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmColor";
            this.Text = "Color";
            this.Title = "Color";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUnit_FormClosed);
            this.Enter += new System.EventHandler(this.frmUnit_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel3, 0);
            this.normalPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
