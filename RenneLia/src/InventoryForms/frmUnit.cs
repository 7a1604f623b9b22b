/*
 * Hosts the unit entry control and passes delete, save, clear and list actions to it, with each
 * override calling the control first and then the base implementation. A save event from the
 * control either closes the form or clears the control, depending on CloseAfterSave. A close event
 * copies the control's result into DialogResult and then closes. On close, the Unit instance is
 * reported to WindowManager.WindowClosed.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.BaseForm;

namespace RenneLia.InventoryForms
{
    public partial class frmUnit : BaseEntryFormWrapper
    {
        #region Constructor
        /// <summary>
        /// The handlers are attached after InitializeComponent because ctlUnit1 is created there.
        /// List, delete and clear are enabled; print and search are disabled.
        /// </summary>
        public frmUnit()
        {
            InitializeComponent();
            CanPrint = false;
            CanSearch = false;
            CanPrint = false;
            CanList = true;
            CanDelete = true;
            CanClear = true;
            ctlUnit1.ControlCloseEvent += ctlUnit1_ControlCloseEvent;
            ctlUnit1.SaveAccountEvent += ctlUnit1_SaveAccountEvent;
        }

        private void ctlUnit1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // The control's answer is stored before either branch, so DialogResult is set whether
            // the form closes or is cleared for the next unit.
            DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                ctlUnit1.ClearInput();
            }

        }

        private void ctlUnit1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            Close();
        }
        #endregion

        #region Overridded Events
        protected override void Delete()
        {
            ctlUnit1.Delete();
            base.Delete();
        }
        protected override void AfterSave()
        {
           
                ctlUnit1.Save();
            
            base.AfterSave();
        }
        #endregion

        /// <summary>
        /// Loads an existing unit into the control by its id.
        /// </summary>
        public void LoadUnit(Guid unitId)
        {
            ctlUnit1.LoadUnit(unitId);
        }

        protected override void List()
        {
            // Reuses the shared SelectMaster window and binds it to the Unit list type.
            var frm =
                (frmSelectMaster)
                WindowManager.OpenWindow(WindowManager.WindowInstances.SelectMaster);
            frm.BindMaster(frmSelectMaster.ListTypeEnum.Unit);
            base.List();
        }

        protected override void ClearInput()
        {
            ctlUnit1.ClearInput();
            base.ClearInput();
        }


        #region Events
        /// <summary>
        /// Passes focus on to the hosted unit control whenever the form is entered.
        /// </summary>
        private void frmUnit_Enter(object sender, EventArgs e)
        {
            ctlUnit1.Focus();
        }

        private void frmUnit_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Unit);
        }
        #endregion



    }
}
