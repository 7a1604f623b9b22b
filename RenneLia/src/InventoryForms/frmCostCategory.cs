/*
 * Hosts a cost center category editor in the main panel and routes the base form's Delete,
 * AfterSave, List and Clear actions to it. Each override calls the control first and the base
 * method after. The control's save and close events set the form's DialogResult. After a save,
 * CloseAfterSave decides whether the form clears for another entry or closes. LoadCostCategory
 * opens an existing category by its Guid, and List opens the shared master-selection window bound
 * to cost categories.
 */
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.CustomControls;
using RenneLia.Common.Resources;
using System.Windows.Forms;

namespace RenneLia.InventoryForms
{
    public partial class frmCostCategory : BaseForm.BaseEntryFormWrapper
    {
        public frmCostCategory()
        {
            InitializeComponent();
            CanPrint = false;
            CanSearch = false;
            CanPrint = false;
            CanList = true;
            CanDelete = true;
            CanClear = true;
            // The control is built after InitializeComponent so that pnlMain exists. Dock Fill
            // with BringToFront lets it cover the panel.
            this.costCenterCategoryControl = new RenneLia.CommonUserControls.ctlCostCenterCategory() { Visible = true };
            this.pnlMain.Controls.Add(costCenterCategoryControl);
            this.costCenterCategoryControl.Dock = DockStyle.Fill;
            this.costCenterCategoryControl.BringToFront();
            this.costCenterCategoryControl.ControlCloseEvent += new System.EventHandler<WindowCloseEventArgs>(costCatControl_ControlCloseEvent);
            this.costCenterCategoryControl.SaveAccountEvent += new System.EventHandler<SaveEventArgs>(costCatControl_SaveAccountEvent);
        }

        private void costCatControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // The control's answer becomes the form's DialogResult on both branches.
            this.DialogResult = e.DialogAnswer;
            // When CloseAfterSave is false, the control is cleared so the next category can be
            // entered in the same window. Otherwise the form closes.
            if (this.CloseAfterSave == false)
            {
                this.costCenterCategoryControl.ClearInput();
            }
            else
            {
                this.Close();
            }
        }

        private void costCatControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // Passes the control's result on before closing, so whoever opened the form gets that
            // outcome.
            this.DialogResult = e.Result;
            this.Close();
        }

        protected override void Delete()
        {
            this.costCenterCategoryControl.Delete();
            base.Delete();
        }

        /// <summary>
        /// The control saves its category here, and then the base AfterSave runs.
        /// </summary>
        protected override void AfterSave()
        {
            this.costCenterCategoryControl.Save();
            base.AfterSave();
        }

        public void LoadCostCategory(System.Guid id)
        {
            // The Guid is passed straight to the control, which loads the category.
            this.costCenterCategoryControl.LoadCategory(id);
        }

        /// <summary>
        /// Gets the master-selection window from WindowManager and casts it to frmSelectMaster,
        /// which throws if another type comes back. It binds the window to the cost-category list
        /// and then runs the base List.
        /// </summary>
        protected override void List()
        {
            ((frmSelectMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.SelectMaster)).BindMaster(frmSelectMaster.ListTypeEnum.CostCategory);
            base.List();
        }

        protected override void ClearInput()
        {
            this.costCenterCategoryControl.ClearInput();
            base.ClearInput();
        }

        private void frmCostCategory_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the CostCenterCategory instance as closed to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.CostCenterCategory);
        }
    }
}
