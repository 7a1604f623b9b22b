/*
 * Hosts a cost center master editor in the main panel and routes the base form's Delete,
 * AfterSave, List and Clear actions to it. Each override calls the control first and the base
 * method after. The control's save and close events set the form's DialogResult. After a save,
 * CloseAfterSave decides whether the form clears for the next entry or closes. LoadCostCenter
 * opens an existing cost center by its Guid, and List opens the shared selection window bound to
 * cost centers.
 */
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.CustomControls;
using RenneLia.Common.Resources;
using System.Windows.Forms;

namespace RenneLia.InventoryForms
{
    public partial class frmCostCenter : BaseForm.BaseEntryFormWrapper
    {
        public frmCostCenter()
        {
            InitializeComponent();
            CanPrint = false;
            CanSearch = false;
            CanPrint = false;
            CanList = true;
            CanDelete = true;
            CanClear = true;
            this.costCenterControl = new RenneLia.CommonUserControls.ctlCostCenterMaster() { Visible = true };
            // The handlers are attached before the control joins pnlMain, so they are in place
            // before it can be shown.
            this.costCenterControl.ControlCloseEvent += new System.EventHandler<WindowCloseEventArgs>(costCenterControl_ControlCloseEvent);
            this.costCenterControl.SaveAccountEvent += new System.EventHandler<SaveEventArgs>(costCenterControl_SaveAccountEvent);
            this.pnlMain.Controls.Add(costCenterControl);
            this.costCenterControl.Dock = DockStyle.Fill;
            this.costCenterControl.BringToFront();
        }

        private void costCenterControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // The control's answer is kept as the form's result whether the form then clears or
            // closes.
            this.DialogResult = e.DialogAnswer;
            // When CloseAfterSave is false, the control is reset for another cost center.
            // Otherwise the form closes.
            if (this.CloseAfterSave == false)
            {
                this.costCenterControl.ClearInput();
            }
            else
            {
                this.Close();
            }
        }

        private void costCenterControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // Passes the control's result on before closing, so whoever opened the form gets that
            // outcome.
            this.DialogResult = e.Result;
            this.Close();
        }

        protected override void Delete()
        {
            this.costCenterControl.Delete();
            base.Delete();
        }

        protected override void AfterSave()
        {
            // The control saves the cost center here, and then the base AfterSave runs.
            this.costCenterControl.Save();
            base.AfterSave();
        }

        public void LoadCostCenter(System.Guid id)
        {
            // The Guid is passed straight to the control, which loads the record.
            this.costCenterControl.LoadCostCenter(id);
        }

        /// <summary>
        /// Casts the window WindowManager returns for SelectMaster to frmSelectMaster, which throws
        /// if another type comes back. It binds the window to the cost-center list and then runs
        /// the base List.
        /// </summary>
        protected override void List()
        {
            ((frmSelectMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.SelectMaster)).BindMaster(frmSelectMaster.ListTypeEnum.CostCenter);
            base.List();
        }

        protected override void ClearInput()
        {
            this.costCenterControl.ClearInput();
            base.ClearInput();
        }

        private void frmCostCenter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the CostCenterMaster instance as closed to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.CostCenterMaster);
        }
    }
}
