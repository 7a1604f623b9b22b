    /*
     * Lists the physical stock vouchers that PhysicalStockOperationsBAL.GetPhysicalStockList
     * returns for the current user, business and year, and opens a chosen voucher in the physical
     * stock window. The constructor attaches the list view and worker handlers and starts the
     * load. The DoWork handler stores the result in lstPhysicalStock, and the completion handler
     * turns it into four columns with one row per voucher. Enter or double-click parses the row's
     * Tag as a GUID and hands it to the editor. Closing the form reports Physical_Stock_List to
     * WindowManager.
     */
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using RenneLia;
    using RenneLia.BaseDialogs;
    using System.Collections.ObjectModel;
    using RenneLia.Common;
    using RenneLia.Vouchers.InventoryEntities;
    using RenneLia.InventoryForms.StockForms;
    using RenneLia.BAL.Inventory.Vouchers;
    using RenneLia.Common.Settings;
    using System.ComponentModel;
    using RenneLia.Common.Resources;

    namespace RenneLia.ReportForms.Lists
    {
        public partial class frmPhysicalStockList : BaseListReportForm
        {
            #region Variables
            /// <summary>
            /// Filled by the DoWork handler; when it is null, the completion handler leaves the
            /// view unchanged.
            /// </summary>
            private ReadOnlyCollection<PhysicalStockEntity> lstPhysicalStock;
            /// <summary>
            /// The row last opened by Enter or double-click.
            /// </summary>
            private ListViewItem listViewItemSelected;
            /// <summary>
            /// The editor opened most recently from this list.
            /// </summary>
            frmPhysicalStock frm;
            #endregion

            #region Constructor
            public frmPhysicalStockList()
                : base(false)
            {
                InitializeComponent();
                this.ListViewObject.DoubleClick += new EventHandler(ListViewObject_DoubleClick);
                this.ListViewObject.KeyDown += new KeyEventHandler(ListViewObject_KeyDown);
                // Both worker handlers are attached before RunWorkerAsync so that the first load
                // reaches them.
                this.DoWorkEventArgs += new EventHandler<DoWorkEventArgs>(frmSalesList_DoWorkEventArgs);
                this.RunWorkerCompletedEventArgs += new EventHandler<RunWorkerCompletedEventArgs>(frmSalesList_RunWorkerCompletedEventArgs);
                this.RunWorkerAsync();
                // Progress shows 20 once the load has started; the completion handler moves it to
                // 60 and then 100.
                SetProgress(string.Empty, 20);
            }

            /// <summary>
            /// Clearing the columns too keeps a repeated load from adding duplicate headers.
            /// </summary>
            void frmSalesList_RunWorkerCompletedEventArgs(object sender, RunWorkerCompletedEventArgs e)
            {
                SetProgress(string.Empty, 60);
                if (lstPhysicalStock != null)
                {
                    ListViewObject.Items.Clear();
                    ListViewObject.Columns.Clear();
                    // The date, voucher and reference columns have fixed widths, while Narration
                    // takes half the form's width, for example 600 pixels on a form 1200 pixels
                    // wide.
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Dated", Name = "Physical Date", Tag = RenneLia.CommonEntities.Enums.DataType.Date, Width = 100 });
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Voucher Number", Name = "Voucher Number", Tag = RenneLia.CommonEntities.Enums.DataType.InputString, Width = 150 });
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Reference Number", Name = "Reference Number", Tag = RenneLia.CommonEntities.Enums.DataType.InputString, Width = 150 });
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Narration", Name = "Narration", Tag = RenneLia.CommonEntities.Enums.DataType.InputString, Width = this.Width / 2 });
                    ListViewItem item;
                    foreach (PhysicalStockEntity stock in lstPhysicalStock)
                    {
                        item = new ListViewItem();
                        // PhysicalId goes in the Tag so that the double-click handler can parse it
                        // back with Guid.Parse.
                        item.Tag = stock.PhysicalId;
                        // The first column is the item's own Text; the remaining three are
                        // sub-items added in column order.
                        item.Text = stock.PhysicalDate.ToString(SettingVariables.Business.DateFormat);
                        item.SubItems.Add(stock.VoucherNumber);
                        item.SubItems.Add(stock.ReferenceNumber);
                        item.SubItems.Add(stock.Narration);
                        ListViewObject.Items.Add(item);
                    }
                    ListViewObject.Focus();
                }
                // Set even when nothing was loaded, so progress ends at 100.
                SetProgress(string.Empty, 100);
            }

            /// <summary>
            /// Only assigns the field; all list view work waits for the completion handler.
            /// </summary>
            void frmSalesList_DoWorkEventArgs(object sender, System.ComponentModel.DoWorkEventArgs e)
            {
                lstPhysicalStock = new RenneLia.BAL.Inventory.Vouchers.PhysicalStockOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId).GetPhysicalStockList();
            }
            #endregion Constructor

            #region Properties

            #endregion Properties
            #region List Events
            void ListViewObject_KeyDown(object sender, KeyEventArgs e)
            {
                // Enter reuses the double-click path.
                if (e.KeyCode == Keys.Return)
                {
                    ListViewObject_DoubleClick(sender, e);
                }
            }

            void ListViewObject_DoubleClick(object sender, EventArgs e)
            {
                // A selected row is required, and only the first selected item is opened.
                if (ListViewObject.Items.Count > 0 && ListViewObject.SelectedItems.Count > 0)
                {
                    listViewItemSelected = ListViewObject.SelectedItems[0];
                    if (listViewItemSelected.Tag != null)
                    {
                        // Guid.Parse throws a FormatException if the Tag's text is not a GUID.
                        Guid id = Guid.Parse(listViewItemSelected.Tag.ToString());
                        // The returned window is cast to frmPhysicalStock; a window of any other
                        // type would throw an InvalidCastException here.
                        frm = (frmPhysicalStock)WindowManager.OpenWindow(WindowManager.WindowInstances.Physical_Stock, true);
                        frm.LoadPhysicalStock(id);
                        frm.CloseAfterSave = true;
                    }

                }
            }
            #endregion
            #region Print
            public override void Print()
            {
                base.Print();
            }
            #endregion
            #region On Close
            private void frmProductList_FormClosed(object sender, FormClosedEventArgs e)
            {
                // Tells WindowManager that the Physical_Stock_List window has closed.
                WindowManager.WindowClosed(WindowManager.WindowInstances.Physical_Stock_List);
            }
            #endregion
        }
    }
