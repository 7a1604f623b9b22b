/*
 * Hosts a sales counter master editor in the main panel and routes the base form's Delete,
 * AfterSave, List and Clear actions to it. Each override calls the control first and the base
 * method after. The control's save and close events set the form's DialogResult. After a save,
 * CloseAfterSave decides whether the form clears or closes. LoadCounter opens an existing counter
 * by its Guid. Entering the form moves focus into the control.
 */
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.Common.Resources;
using System.Windows.Forms;

namespace RenneLia.InventoryForms
{
    public partial class frmSalesCounterMaster : BaseForm.BaseEntryFormWrapper
    {
        public frmSalesCounterMaster()
        {
            InitializeComponent();
            CanPrint = false;
            CanSearch = false;
            CanPrint = false;
            CanList = true;
            CanDelete = true;
            CanClear = true;
            // The handlers and Dock Fill are set before the control joins pnlMain, which already
            // exists after InitializeComponent.
            salesCounterControl = new InventoryControls.MasterControls.ctlSalesCounterMaster() { Visible = true };
            salesCounterControl.ControlCloseEvent += new System.EventHandler<WindowCloseEventArgs>(CounterControl_ControlCloseEvent);
            salesCounterControl.SaveAccountEvent += new System.EventHandler<SaveEventArgs>(salesManControl_SaveAccountEvent);
            salesCounterControl.Dock = DockStyle.Fill;
            pnlMain.Controls.Add(salesCounterControl);
        }

        protected override void Delete()
        {
            this.salesCounterControl.Delete();
            base.Delete();
        }

        protected override void AfterSave()
        {
            this.salesCounterControl.Save();
            base.AfterSave();
        }

        protected override void List()
        {
            ((frmSelectMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.SelectMaster)).BindMaster(frmSelectMaster.ListTypeEnum.SalesCounter);
            base.List();
        }

        protected override void ClearInput()
        {
            this.salesCounterControl.ClearInput();
            base.ClearInput();
        }
        public void LoadCounter(System.Guid counterId)
        {
            // The Guid is passed straight to the control, which loads the counter.
            salesCounterControl.LoadCounter(counterId);
        }
        void salesManControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // base.DialogResult is the same property the other handler sets through this, so the
            // control's answer becomes the form's result.
            base.DialogResult = e.DialogAnswer;

            // When CloseAfterSave is false, the control is reset for another counter. Otherwise
            // the form closes.
            if (this.CloseAfterSave == false)
            {
                this.salesCounterControl.ClearInput();
            }
            else
            {
                this.Close();
            }
        }

        void CounterControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // Passes the control's result on before closing, so whoever opened the form gets that
            // outcome.
            this.DialogResult = e.Result;
            this.Close();
        }

        private void frmCounter_Enter(object sender, System.EventArgs e)
        {
            // Each time the form is entered, focus goes to the hosted control rather than stopping
            // on the form.
            this.salesCounterControl.Focus();
        }

        private void frmCounter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the SalesCounterMaster instance as closed to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesCounterMaster);
        }
    }
}
