/*
 * Lets a user enter or pick adjustment lines for one row of a parent voucher, showing a running
 * total and the tax contained in it, and hands the lines back as entities. A caller starts with
 * BindAdvanceAdjustment, which builds the columns through BindGridFormat, refills rows from the
 * given entities and appends a blank row. For Payment, PettyCashBook and Receipt parents it also
 * starts a background load of selectable advance receipts into a pop-up list attached to the grid.
 * The grid's value-change, select and delete events keep a trailing empty row and recompute
 * totals. Done raises SaveAccountEvent, Close raises ControlCloseEvent, and GetAdvanceAdjustment
 * turns the filled rows into AdvanceAdjustmentEntity objects.
 */
using System;
using System.Collections.Generic;
using RenneLia.CommonEntities;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using System.ComponentModel;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// Hosts a grid whose cells are looked up by header name, so the four column-name constants
    /// must match the HeaderName values set in BindGridFormat.
    /// </summary>
    public class ctlTaxAdvanceAdjustment : UserControlBase
    {
        private GistGrid grid;
        private const string ReferenceNumberGridColumn = "Reference Number";
        public const string AmountGridColumn = "Amount";
        private const string TaxGridColumn = "Tax%";
        private const string VoucherDateGridColumn = "Ref. Date";
        /// <summary>
        /// Not used for lookups here; it is handed back unchanged as AdditionalInfo when Done is
        /// clicked.
        /// </summary>
        private int rowIndex;
        private Enums.VoucherTypeEnum parentVoucherTypeEnum;
        private decimal totalAmount;
        private Guid accountId;
        /// <summary>
        /// True for Payment, PettyCashBook and Receipt parents. It adds the date column and the
        /// receipt picker, disables tax entry and makes every returned entity a credit (IsDebit
        /// false).
        /// </summary>
        private bool bindReceipt;
        /// <summary>
        /// Default RefDate for every returned entity, replaced per row only when a receipt was
        /// picked.
        /// </summary>
        private DateTime? voucherDate;
        /// <summary>
        /// Created once, lazily, in BindAdvanceReceipt; it stays null unless a receipt-type parent
        /// was bound.
        /// </summary>
        private GistListViewWithActionBar listviewAdvanceReceive;
        private BackgroundWorker backgroundWorkerLoadReceipt;
        private VoucherOperationsBAL voucherOperationsBAL;
        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted.
        /// </summary>
        private List<AdvanceAdjustmentSelectEntity> lstAdvance;

        private IContainer components = null;
        private BoldLabel boldLabel1;
        private NormalPanel pnlHeader;
        private NormalPanel pnlFooter;
        private BoldLabel lblAccountName;
        private NormalLabel normalLabel1;
        private CloseButton btnClose;
        private SaveButton btnDone;
        private BoldLabel lblTotalAmount;
        private NormalPanel pnlMain;
        private BoldLabel lblVoucherNumber;
        private NormalLabel normalLabel2;
        private BoldLabel txtTaxAmount;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// The grid is created in code after InitializeComponent, because pnlMain must already
        /// exist to host it. EndOfListObject and NextControl send focus to Done when the user
        /// leaves the grid.
        /// </summary>
        public ctlTaxAdvanceAdjustment()
        {
            this.InitializeComponent();
            grid = new GistGrid();
            pnlMain.Controls.Add(grid);
            grid.Dock = DockStyle.Fill;
            grid.BringToFront();
            grid.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(Grid_AfterValueChanged);
            grid.AfterRowDelete += new EventHandler<GridAfterDeleteRowEventArgs>(Grid_AfterRowDelete);
            grid.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(Grid_AfterSelect);
            grid.EndOfListObject = btnDone;
            grid.NextControl = btnDone;
            // Built once from the global user, business and year values current at construction.
            this.voucherOperationsBAL = new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Copies the picked receipt into the row. The sub-item indexes follow the list columns
        /// added in BindAdvanceReceipt: Text is the reference, 1 the date, 2 the amount and 3 the
        /// tax percentage.
        /// </summary>
        private void Grid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (e.ListviewSelectedItem == null)
                return;

            ctlGistTextBox txtAmount = (ctlGistTextBox)this.grid.Rows[e.RowId].Cells[AmountGridColumn].CellObject;
            ctlGistTextBox txtTax = (ctlGistTextBox)this.grid.Rows[e.RowId].Cells[TaxGridColumn].CellObject;
            ctlGistTextBox txtReference = (ctlGistTextBox)this.grid.Rows[e.RowId].Cells[ReferenceNumberGridColumn].CellObject;

            // The date cell exists only in receipt mode; reading it from Cells, a Dictionary, in
            // any other mode would throw KeyNotFoundException.
            if(this.bindReceipt)
            {
                ctlGistTextBox txtDate = (ctlGistTextBox)grid.Rows[e.RowId].Cells[VoucherDateGridColumn].CellObject;
                txtDate.Text = e.ListviewSelectedItem.SubItems[1].Text;
            }

            txtAmount.Text = e.ListviewSelectedItem.SubItems[2].Text;
            txtTax.Text = e.ListviewSelectedItem.SubItems[3].Text;
            txtReference.Text = e.ListviewSelectedItem.Text;
            this.listviewAdvanceReceive.Visible = false;

            // Filling the last row appends a fresh blank one, so there is always a row to type
            // into.
            if (e.RowId + 1 == grid.Rows.Count)
                AddGridEmptyRow();

            this.CalculateAmount();
        }

        void Grid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            // Keeps at least one editable row after the user deletes the last one.
            if (this.grid.Rows.Count == 0)
                AddGridEmptyRow();

            this.CalculateAmount();
            btnDone.Focus();
        }

        /// <summary>
        /// Leaves the grid with no rows at all; a later BindAdvanceAdjustment adds the blank row
        /// back.
        /// </summary>
        public override void ClearInput()
        {
            this.grid.ClearRows();
            base.ClearInput();
        }

        /// <summary>
        /// Does not collect the rows itself. AdditionalInfo carries the rowIndex given to
        /// BindAdvanceAdjustment.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (this.SaveAccountEvent != null)
                this.SaveAccountEvent(sender, new SaveEventArgs() { AdditionalInfo = this.rowIndex ,DialogAnswer = DialogResult.OK});
            
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.ControlCloseEvent != null)
                this.ControlCloseEvent(sender, new WindowCloseEventArgs() { Result = DialogResult.Cancel });
        }

        /// <summary>
        /// Creates one cell per current column, keyed by header name. It must run after
        /// grid.Columns is set, or the later Cells lookups by column name will miss.
        /// </summary>
        public GridRow AddGridEmptyRow()
        {
            GridRow row = new GridRow();

            row.Cells = new Dictionary<string, GridCellValue>();

            foreach (GridColumn col in grid.Columns)
                row.Cells.Add(col.HeaderName, new GridCellValue { Text = string.Empty, Value = string.Empty, CellObject = null });

            grid.AddRow(row);

            return row;
        }

        /// <summary>
        /// Column order is reference, tax, date (receipt mode only), amount. The reference width
        /// depends on the grid's current width: a 675-pixel grid gives 675 / 3 - 20 = 205.
        /// </summary>
        void BindGridFormat(Enums.VoucherTypeEnum parentVoucherTypeEnum)
        {
            this.ListViewCtl.HeaderStyle =ColumnHeaderStyle.None;
            List<GridColumn> lstColumns = new List<GridColumn>();
            // Must be set before BindAdvanceReceipt and the column checks below, all of which
            // branch on it.
            this.bindReceipt = parentVoucherTypeEnum == Enums.VoucherTypeEnum.Payment || parentVoucherTypeEnum == Enums.VoucherTypeEnum.PettyCashBook || parentVoucherTypeEnum == Enums.VoucherTypeEnum.Receipt;

            GridColumn colRefNumber = new GridColumn
            {
                ColumnWidth = this.grid.Width / 3 - 20,
                HeaderName = ctlTaxAdvanceAdjustment.ReferenceNumberGridColumn,
                RequiredField = true,
                ValueType = GridColumn.DataType.AlphaNumeric
            };

            if(this.bindReceipt)
            {
                // In receipt mode the reference column is filled from the pop-up list, which is
                // kept populated between selections.
                colRefNumber.ListDataHeaders = new List<ListDataSourceHeader>();
                colRefNumber.DoNotClearListItem = true;
                this.BindAdvanceReceipt();
            }

            lstColumns.Add(colRefNumber);

            // In receipt mode the tax rate comes from the picked receipt, so the cell is
            // read-only.
            GridColumn colTax = new GridColumn
            {
                ColumnWidth = 100,
                HeaderName =  ctlTaxAdvanceAdjustment.TaxGridColumn,
                RequiredField = true,
                ValueType = GridColumn.DataType.Amount,
                IsDisabled = this.bindReceipt,
                IsLastColumn = true
            };

            lstColumns.Add(colTax);

            if (this.bindReceipt)
            {
                GridColumn colDate = new GridColumn
                {
                    ColumnWidth = 100,
                    HeaderName = ctlTaxAdvanceAdjustment.VoucherDateGridColumn,
                    RequiredField = true,
                    IsDisabled = true,
                    IsLastColumn = true,
                    TextAlignment = GridColumn.TextAlign.Right,
                    ValueType = GridColumn.DataType.Date
                };

                lstColumns.Add(colDate);
            }

            GridColumn colAmount = new GridColumn
            {
                ColumnWidth = 100,
                HeaderName = ctlTaxAdvanceAdjustment.AmountGridColumn,
                RequiredField = true,
                ValueType = GridColumn.DataType.Amount,
                IsLastColumn = true
            };


            lstColumns.Add(colAmount);

            grid.Columns = lstColumns;
        }

        private void ctlTaxAdvanceAdjustment_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Skips deleted rows, and rows with no reference or with an amount of zero or less.
        /// serialNumber still counts each non-deleted row, including skipped blank ones, so serials
        /// can have gaps: rows (A, 100), (blank), (B, 50) give serials 0 and 2.
        /// </summary>
        public List<AdvanceAdjustmentEntity> GetAdvanceAdjustment()
        {
            short serialNumber = 0;
            List<AdvanceAdjustmentEntity> lstAdjustment = new List<AdvanceAdjustmentEntity>();
            AdvanceAdjustmentEntity entity;

            foreach (var row in this.grid.Rows)
            {
                if (row.IsDeleted)
                    continue;

                entity = new AdvanceAdjustmentEntity();

                ctlGistTextBox txtRef = (ctlGistTextBox)row.Cells[ReferenceNumberGridColumn].CellObject;
                ctlGistTextBox txtAmount = (ctlGistTextBox)row.Cells[AmountGridColumn].CellObject;
                ctlGistTextBox txtTax = (ctlGistTextBox)row.Cells[TaxGridColumn].CellObject;


                if (txtAmount.TextBoxDecimal > 0.00M && !string.IsNullOrEmpty(txtRef.Text))
                {
                    entity.SerialNumber = serialNumber;
                    entity.Amount = txtAmount.TextBoxDecimal;
                    entity.TaxPercentage = txtTax.TextBoxDecimal;
                    entity.RefNumber = txtRef.Text;
                    entity.IsDebit = !this.bindReceipt;

                    // Tag holds the AdvanceId copied in by BindAdvanceAdjustment; rows the user
                    // adds have no Tag, so AdvanceId keeps its default.
                    if (row.Tag != null)
                        entity.AdvanceId = Guid.Parse(Convert.ToString(row.Tag));

                    if (this.voucherDate.HasValue)
                        entity.RefDate = voucherDate.Value;

                    // SelectedId identifies the receipt line behind the reference. The same Guid
                    // goes into both RefundVoucherLineItemId and VoucherLineItemId, and the row's
                    // own date overrides the voucher date.
                    if(this.bindReceipt && txtRef.SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(txtRef.SelectedId)))
                    {
                        ctlGistTextBox txtDate = (ctlGistTextBox)row.Cells[VoucherDateGridColumn].CellObject;

                        if (txtDate.TextBoxDate.HasValue)
                            entity.RefDate = txtDate.TextBoxDate.Value;

                        entity.RefundVoucherLineItemId = Guid.Parse(Convert.ToString(txtRef.SelectedId));
                        entity.VoucherLineItemId = Guid.Parse(Convert.ToString(txtRef.SelectedId));
                        
                    }

                    lstAdjustment.Add(entity);
                }
                serialNumber++;
            }

            return lstAdjustment;
        }

        /// <summary>
        /// The worker and the list view are created only on first use, so repeated binds reuse
        /// them. The IsBusy check is needed because RunWorkerAsync throws InvalidOperationException
        /// while a run is still in progress.
        /// </summary>
        private void BindAdvanceReceipt()
        {
            if(this.backgroundWorkerLoadReceipt == null)
            {
                this.backgroundWorkerLoadReceipt = new BackgroundWorker();
                this.backgroundWorkerLoadReceipt.DoWork += new DoWorkEventHandler(BackgroundWorkerLoadReceipt_DoWork);
                this.backgroundWorkerLoadReceipt.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerLoadReceipt_RunWorkerCompleted);
            }

            if (this.listviewAdvanceReceive == null)
            {
                this.listviewAdvanceReceive = new GistListViewWithActionBar()
                {
                    Visible = false,
                    Height = this.grid.Height
                };
                this.listviewAdvanceReceive.Top = this.grid.Top;
                // The list sits 200 pixels in from the left, over the columns to the right of the
                // reference column, and spans the rest of the grid's width.
                this.listviewAdvanceReceive.Left = 200;
                this.listviewAdvanceReceive.Width = this.grid.Width - this.listviewAdvanceReceive.Left;
                this.listviewAdvanceReceive.Columns.Add("Ref. Number", 100);
                this.listviewAdvanceReceive.Columns.Add("Rec. Date", 90);
                this.listviewAdvanceReceive.Columns.Add("Adv. Amount", 90, HorizontalAlignment.Right);
                this.listviewAdvanceReceive.Columns.Add("Tax %", 80);
                this.Controls.Add(this.listviewAdvanceReceive);
            }

            if (!this.backgroundWorkerLoadReceipt.IsBusy)
                this.backgroundWorkerLoadReceipt.RunWorkerAsync();

            // Attaching the list lets the grid show it for reference input; Grid_AfterSelect hides
            // it again once a receipt is picked.
            this.grid.ListView = this.listviewAdvanceReceive;
        }

        /// <summary>
        /// Runs on the thread that started the worker, so the list view can be updated directly. It
        /// rebuilds the list from scratch, placing the end-of-list marker first and the receipts
        /// after it.
        /// </summary>
        void BackgroundWorkerLoadReceipt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.listviewAdvanceReceive.Items.Clear();

            ListViewItem item = new ListViewItem() { Text = GistListViewWithActionBar.EndOfListItem };
            this.listviewAdvanceReceive.Items.Add(item);

            if(this.lstAdvance != null)
            {
                foreach(var adv in lstAdvance)
                {
                    // Tag keeps the reference line item id, and the sub-items are added in the
                    // order Grid_AfterSelect reads them: date, amount, tax.
                    item = new ListViewItem()
                    {
                        Tag = adv.ReferenceLineitemId,
                        Text = adv.AdvanceReferenceNumber
                    };

                    item.SubItems.Add(adv.ReceiptDate.ToString(SettingVariables.Business.DateFormat));
                    item.SubItems.Add(adv.AdvanceAmount.ToString(SettingVariables.Business.AmountFormat));
                    item.SubItems.Add(adv.AdvanceTaxPercentage.ToString(SettingVariables.Business.AmountFormat));
                    this.listviewAdvanceReceive.Items.Add(item);
                }
            }

        }

        /// <summary>
        /// Runs off the UI thread and uses the accountId stored by BindAdvanceAdjustment, which is
        /// set before the worker is started.
        /// </summary>
        void BackgroundWorkerLoadReceipt_DoWork(object sender, DoWorkEventArgs e)
        {
            this.lstAdvance = this.voucherOperationsBAL.GetAdvanceAdjustmentSelectList(this.accountId);
        }

        /// <summary>
        /// Stores the parent context before calling BindGridFormat, because the receipt loader
        /// started there reads accountId. Columns are rebuilt before rows are cleared and re-added,
        /// so each new row gets cells for the current columns. A null list yields a single blank
        /// row.
        /// </summary>
        public void BindAdvanceAdjustment(Enums.VoucherTypeEnum parentVoucherTypeEnum, string parentRefNumber, DateTime?voucherDate, Guid accountId, string accountName, int rowIndex, List<AdvanceAdjustmentEntity> lstAdvanceAdjustmentEntity)
        {
            this.accountId = accountId;
            this.parentVoucherTypeEnum = parentVoucherTypeEnum;
            this.rowIndex = rowIndex;
            this.voucherDate = voucherDate;
            this.lblAccountName.Text = accountName;
            this.lblVoucherNumber.Text = parentRefNumber;

            BindGridFormat(parentVoucherTypeEnum);
            grid.ClearRows();

            if (lstAdvanceAdjustmentEntity != null)
            {
                foreach (AdvanceAdjustmentEntity entity in lstAdvanceAdjustmentEntity)
                {
                    GridRow row = AddGridEmptyRow();
                    row.Tag = entity.AdvanceId;

                    ctlGistTextBox txtRef = (ctlGistTextBox)row.Cells[ReferenceNumberGridColumn].CellObject;
                    ctlGistTextBox txtAmount = (ctlGistTextBox)row.Cells[AmountGridColumn].CellObject;
                    ctlGistTextBox txtTax = (ctlGistTextBox)row.Cells[TaxGridColumn].CellObject;

                    txtRef.Text = entity.RefNumber;
                    // Restores the picked receipt line, so GetAdvanceAdjustment can return it
                    // again without the user re-selecting.
                    txtRef.SelectedId = entity.VoucherLineItemId;
                    txtAmount.Text = entity.Amount.ToString(SettingVariables.Business.AmountFormat);
                    txtTax.Text = entity.TaxPercentage.ToString(SettingVariables.Business.AmountFormat);

                    if(this.bindReceipt)
                    {
                        ctlGistTextBox txtDate = (ctlGistTextBox)row.Cells[VoucherDateGridColumn].CellObject;
                        txtDate.TextBoxDate = entity.RefDate;
                    }

                }
            }
            AddGridEmptyRow();
            this.CalculateAmount();
            this.grid.Focus();
        }

        /// <summary>
        /// Adds a new row only when the user edits the amount or tax of the last row, that row has
        /// a reference, and the edited value is above zero. Totals are recomputed on every change.
        /// </summary>
        private void Grid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            ctlGistTextBox txtBox = e.TextBoxControl;

            ctlGistTextBox txtRef = (ctlGistTextBox)this.grid.Rows[txtBox.RowIndex].Cells[ReferenceNumberGridColumn].CellObject;

            if (this.grid.Rows.Count - 1 == txtBox.RowIndex)
            {
                if (txtBox.ColumnName == AmountGridColumn || txtBox.ColumnName == TaxGridColumn)
                {
                    if (!string.IsNullOrEmpty(txtRef.Text) && txtBox.TextBoxDecimal > 0.00M)
                        AddGridEmptyRow();
                }
            }

            this.CalculateAmount();
        }

        /// <summary>
        /// Treats each amount as tax-inclusive and takes out the tax portion as amount / (100 +
        /// rate) × rate. For example, an amount of 118 at 18% gives 118 / 118 × 18 = 18 tax, and
        /// 118 is added to the total. Rows with a rate of zero or less add to the total only.
        /// </summary>
        private void CalculateAmount()
        {
            this.totalAmount = 0.00M;
            decimal taxAmount = 0.00M;

            foreach (var row in this.grid.Rows)
            {
                if (row.IsDeleted)
                    continue;

                ctlGistTextBox txtAmount = (ctlGistTextBox)row.Cells[AmountGridColumn].CellObject;
                ctlGistTextBox txtTax = (ctlGistTextBox)row.Cells[TaxGridColumn].CellObject;

                if (txtTax.TextBoxDecimal > 0.00M)
                    taxAmount += (txtAmount.TextBoxDecimal / (txtTax.TextBoxDecimal + 100)) * txtTax.TextBoxDecimal;

                this.totalAmount += txtAmount.TextBoxDecimal;
            }

            // Replaces the designer's "Tax Amount" caption with a "Tax Total" caption.
            this.txtTaxAmount.Text = string.Format("Tax Total: {0}", taxAmount.ToString(SettingVariables.Business.AmountFormat));
            this.lblTotalAmount.Text = string.Format("Total: {0}", this.totalAmount.ToString(SettingVariables.Business.AmountFormat));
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
        /// Lays out a header with the account name, a fill panel for the grid and a footer with the
        /// voucher number, totals and buttons. The final SetChildIndex calls put pnlMain at index
        /// 0, so it is docked last and fills the space between the header and footer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlTaxAdvanceAdjustment));
            this.boldLabel1 = new BoldLabel();
            this.pnlHeader = new NormalPanel();
            this.lblAccountName = new BoldLabel();
            this.normalLabel1 = new NormalLabel();
            this.pnlFooter = new NormalPanel();
            this.lblVoucherNumber = new BoldLabel();
            this.normalLabel2 = new NormalLabel();
            this.lblTotalAmount = new BoldLabel();
            this.btnClose = new CloseButton();
            this.btnDone = new SaveButton();
            this.pnlMain = new NormalPanel();
            this.txtTaxAmount = new BoldLabel();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new Point(650, 59);
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Font = new Font("Arial Narrow", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel1.Location = new Point(3, 4);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new Size(143, 17);
            this.boldLabel1.TabIndex = 1;
            this.boldLabel1.Text = "Advance and Adjustment";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblAccountName);
            this.pnlHeader.Controls.Add(this.normalLabel1);
            this.pnlHeader.Controls.Add(this.boldLabel1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(675, 53);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Font = new Font("Arial Narrow", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountName.Location = new Point(114, 30);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new Size(62, 17);
            this.lblAccountName.TabIndex = 3;
            this.lblAccountName.Text = "..................";
            // 
            // normalLabel1
            // 
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.normalLabel1.Location = new Point(6, 30);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new Size(81, 17);
            this.normalLabel1.TabIndex = 2;
            this.normalLabel1.Text = "Account Name";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.txtTaxAmount);
            this.pnlFooter.Controls.Add(this.lblVoucherNumber);
            this.pnlFooter.Controls.Add(this.normalLabel2);
            this.pnlFooter.Controls.Add(this.lblTotalAmount);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.btnDone);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 291);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(675, 74);
            this.pnlFooter.TabIndex = 2;
            // 
            // lblVoucherNumber
            // 
            this.lblVoucherNumber.AutoSize = true;
            this.lblVoucherNumber.Font = new Font("Arial Narrow", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVoucherNumber.Location = new Point(114, 34);
            this.lblVoucherNumber.Name = "lblVoucherNumber";
            this.lblVoucherNumber.Size = new Size(62, 17);
            this.lblVoucherNumber.TabIndex = 4;
            this.lblVoucherNumber.Text = "..................";
            // 
            // normalLabel2
            // 
            this.normalLabel2.AutoSize = true;
            this.normalLabel2.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.normalLabel2.Location = new Point(6, 34);
            this.normalLabel2.Name = "normalLabel2";
            this.normalLabel2.Size = new Size(98, 17);
            this.normalLabel2.TabIndex = 3;
            this.normalLabel2.Text = "Voucher Number: ";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.BorderStyle = BorderStyle.FixedSingle;
            this.lblTotalAmount.Font = new Font("Arial Narrow", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmount.Location = new Point(444, 2);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new Size(219, 23);
            this.lblTotalAmount.TabIndex = 2;
            this.lblTotalAmount.Text = "Total: 0.00";
            this.lblTotalAmount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = ((Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(566, 32);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(97, 35);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDone.FlatStyle = FlatStyle.Flat;
            this.btnDone.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Image = ((Image)(resources.GetObject("btnDone.Image")));
            this.btnDone.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDone.Location = new Point(444, 32);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new Size(97, 35);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "&Done";
            this.btnDone.TextAlign = ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 53);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(675, 238);
            this.pnlMain.TabIndex = 1;
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.BorderStyle = BorderStyle.FixedSingle;
            this.txtTaxAmount.Font = new Font("Arial Narrow", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxAmount.Location = new Point(201, 2);
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.Size = new Size(219, 23);
            this.txtTaxAmount.TabIndex = 5;
            this.txtTaxAmount.Text = "Tax Amount: 0.00";
            this.txtTaxAmount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ctlTaxAdvanceAdjustment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlTaxAdvanceAdjustment";
            this.Size = new Size(675, 365);
            this.Load += new EventHandler(this.ctlTaxAdvanceAdjustment_Load);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
