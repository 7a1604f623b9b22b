/*
 * Hosts the product group entry control and passes the form's delete, save, clear and list actions
 * to it, with each override calling the control first and then the base implementation. The
 * control reports back through two events. A save either closes the form or clears the control,
 * depending on CloseAfterSave. A close request copies the control's result into DialogResult
 * before closing. When the form closes, it reports the Product_Group instance to
 * WindowManager.WindowClosed.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.BaseForm;

namespace RenneLia.InventoryForms
{
    public partial class frmProductGroup : BaseEntryFormWrapper
    {
        #region Constructor
        /// <summary>
        /// The handlers are attached after InitializeComponent because ctlProductGroup1 is created
        /// there. List, delete and clear are enabled; print and search are disabled.
        /// </summary>
        public frmProductGroup()
        {
            InitializeComponent();
            CanPrint = false;
            CanSearch = false;
            CanPrint = false;
            CanList = true;
            CanDelete = true;
            CanClear = true;
            ctlProductGroup1.ControlCloseEvent += ctlProductGroup1_ControlCloseEvent;
            ctlProductGroup1.SaveAccountEvent += ctlProductGroup1_SaveAccountEvent;
        }

        private void ctlProductGroup1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // DialogResult takes the control's answer before either branch, so it is set whether
            // the form closes or stays open for another entry.
            DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                ctlProductGroup1.ClearInput();
            }

        }

        private void ctlProductGroup1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            Close();
        }

        /// <summary>
        /// Loads an existing group into the control by its id.
        /// </summary>
        public void LoadProductGroup(Guid productGroupId)
        {
            ctlProductGroup1.LoadProductGroup(productGroupId);
        }
        #endregion

        #region Overridded Events
        protected override void Delete()
        {
            ctlProductGroup1.Delete();
            base.Delete();
        }
        protected override void AfterSave()
        {
            ctlProductGroup1.Save();
            base.AfterSave();
        }
        protected override void List()
        {
            // Reuses the shared SelectMaster window and binds it to the ProductGroup list type.
            var frm=(frmSelectMaster) WindowManager.OpenWindow(WindowManager.WindowInstances.SelectMaster);
            frm.BindMaster(frmSelectMaster.ListTypeEnum.ProductGroup);
            base.List();
        }
        protected override void ClearInput()
        {
            ctlProductGroup1.ClearInput();
            base.ClearInput();
        } 
        #endregion


        #region Events
        /// <summary>
        /// Passes focus on to the hosted control whenever the form is entered.
        /// </summary>
        private void frmPrdGroup_Enter(object sender, EventArgs e)
        {
            ctlProductGroup1.Focus();
        }

        private void frmPrgGrp_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Product_Group);
        } 
        #endregion





    }
}
