/*
 * Hosts a stock journal control inside pnlMain and adds toolbar buttons that open related windows:
 * product, BOM master, bar code printing and print configuration. The control is built in code,
 * not in the designer. The typed constructor fixes the journal type and uses the enum name as the
 * window caption. A save raised by the control runs AfterSave. AfterSave calls PrintAfterSave with
 * the control's parent voucher type and its selected voucher type narrowed to short, and the print
 * configuration button passes the same pair. Print and preview both go through one helper that
 * needs a non-null Id.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Common.Resources;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.BaseForm;
using RenneLia.ConfigurationForms;
using RenneLia.ReportForms.Invoices;

namespace RenneLia.InventoryForms
{
    public partial class frmStockJournal : BaseEntryFormWrapper
    {
        #region Private Variables
        /// <summary>
        /// Holds the product window opened from the toolbar so its save handler can be detached
        /// later.
        /// </summary>
        private frmProduct productForm;
        /// <summary>
        /// Created in the parameterless constructor rather than InitializeComponent, so it exists
        /// only once that constructor has run.
        /// </summary>
        private InventoryControls.StockConversion.ctlStockJournal ctlStockJournal1;
        /// <summary>
        /// Set only by the typed constructor; otherwise it keeps the enum's default value.
        /// </summary>
        private StockJournalTypeEnum stockJournalType;

        #endregion

        #region Constructor
        public frmStockJournal()
        {
            InitializeComponent();

            // The bar code button is shown only when the business settings allow bar codes.
            btnPrintBarCode.Visible = RenneLia.Common.Settings.SettingVariables.Business.BarcodeAllowed;

            ctlStockJournal1 = new InventoryControls.StockConversion.ctlStockJournal();
            ctlStockJournal1.ControlCloseEvent += ctlStockJournalControl_ControlCloseEvent;
            ctlStockJournal1.SaveAccountEvent += ctlStockJournalControl_SaveAccountEvent;
            // Cloning the form is forwarded to the control's Cloning method.
            OnCloning += FrmStockJournal_OnCloning;
            ctlStockJournal1.Dock = DockStyle.Fill;
            pnlMain.Controls.Add(ctlStockJournal1);
            ctlStockJournal1.Load += ctlStockJournal1_Load;
            CanClear = true;
            CanDelete = true;
            CanSearch = false;
            CanList = true;
            CanPrint = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so ctlStockJournal1 already exists when
        /// SetJournalType is called on it.
        /// </summary>
        public frmStockJournal(StockJournalTypeEnum stockJournalType)
            : this()
        {
            this.stockJournalType = stockJournalType;
            ctlStockJournal1.SetJournalType(stockJournalType);
            Text = stockJournalType.ToString();
            Title = stockJournalType.ToString();
        }

        private void FrmStockJournal_OnCloning(object sender, EventArgs e)
        {
            ctlStockJournal1.Cloning();
        }


        #endregion

        #region Events

        /// <summary>
        /// A save raised by the control runs the form's AfterSave directly.
        /// </summary>
        void ctlStockJournalControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            AfterSave();
        }

        void ctlStockJournalControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            Close();
        }



        #endregion



        #region Functions

        /// <summary>
        /// PrintInvoice
        /// </summary>
        /// <param name="preview"></param>
        private void LoadPrintPreviewInvoice(bool preview)
        {
            // Does nothing when no record is loaded. Otherwise the id is converted to a Guid
            // through its string form, and Guid.Parse throws a FormatException if that string is
            // not a GUID.
            if (Id != null)
            {
                var printPreview=(frmStkJournalPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.StockJournlInvoicePreview);
                printPreview.PrintInvoice(Guid.Parse(Id.Id.ToString()), preview);
            }
        }


        #endregion

        #region Override Events
        /// <summary>
        /// Print and PrintPreview differ only in the flag passed to LoadPrintPreviewInvoice, which
        /// passes it on to PrintInvoice.
        /// </summary>
        protected override void Print()
        {
            this.LoadPrintPreviewInvoice(false);
            base.Print();
        }

        protected override void PrintPreview()
        {
            this.LoadPrintPreviewInvoice(true);
            base.PrintPreview();
        }

        protected override void Delete()
        {
            ctlStockJournal1.Delete();
            base.Delete();
        }
        protected override void AfterSave()
        {
            // The selected voucher type is cast to int and then to short. This is the same value
            // that tsbConfigPrint_Click passes to BindDetails.
            PrintAfterSave(
                ctlStockJournal1.ParentVoucherTypeEnum, (short)((int)
                                                         ctlStockJournal1.SelectedVoucherTypeEnum),
                ctlStockJournal1);
            

            base.AfterSave();
        }
        protected override void List()
        {
            // Opens the Stock_Journal_List window before running the base list action.
            WindowManager.OpenWindow(WindowManager.WindowInstances.Stock_Journal_List);
            base.List();
        }
        private void frmStockJournal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the Stock_Journal instance as closed to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Stock_Journal);
        }
        protected override void ClearInput()
        {
            // With CloseAfterSave set, the form closes instead of clearing the control for a new
            // entry.
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                ctlStockJournal1.ClearInput();

                base.ClearInput();
            }
            base.ClearInput();
        }
        #endregion

        private void tsbNewEntry_Click(object sender, EventArgs e)
        {
            ClearInput();
        }

        private void tsbProduct_Click(object sender, EventArgs e)
        {
            // Each click subscribes this form to the product window that OpenWindow returns.
            productForm = (frmProduct)WindowManager.OpenWindow(WindowManager.WindowInstances.Product);
            productForm.SaveProductEvent += productForm_SaveAccountEvent;
        }

        private void productForm_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // Unsubscribes after the first save, so later saves in that product window no longer
            // reach this form.
            productForm.SaveProductEvent -= productForm_SaveAccountEvent;
        }

        /// <summary>
        /// Loads a stored journal into the control by its id.
        /// </summary>
        public void LoadRecord(Guid stockJournalId)
        {
            ctlStockJournal1.LoadStockJournal(stockJournalId);
        }

        private void ctlStockJournal1_Load(object sender, EventArgs e)
        {

        }

        private void frmStockJournal_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void btnPrintBarCode_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.PrintBarCode);
        }

        private void tsbConfigPrint_Click(object sender, EventArgs e)
        {
            // Binds the print configuration window to the same parent voucher type and short
            // voucher type that AfterSave uses for printing.
            var frm =
                (frmInvVoucherPrintConfig) WindowManager.OpenWindow(WindowManager.WindowInstances.InvVoucherPrintConfig,true);
            frm.BindDetails(ctlStockJournal1.ParentVoucherTypeEnum,
                        (short)((int)
                         ctlStockJournal1.SelectedVoucherTypeEnum));
        }

       
        private void tsbBOMMaster_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BOMMaster);
        }
    }
}
