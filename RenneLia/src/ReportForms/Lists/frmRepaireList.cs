    /*
     * Lists the repair entries that RepaireOperationsBAL.List(31) returns for the current user,
     * business and year, opens a chosen entry in the repair window, and can print through the
     * report builder preview. The constructor attaches the handlers and starts the load. The
     * DoWork handler fills lstRepaire, and the completion handler builds four columns with a row
     * per entry. When an editor opened from the list closes with OK and an Id, only the selected
     * row is refetched and rewritten in place. That requires the row to still be
     * listViewItemSelected and its sub-item order to match the columns.
     */
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using RenneLia;
    using RenneLia.BaseDialogs;
    using System.Collections.ObjectModel;
    using RenneLia.Common;
    using RenneLia.Vouchers.AccountEntities;
    using Common = RenneLia.Common.GlobalVariables;
    using RenneLia.BAL.Masters.AccountMastersBAL;
    using RenneLia.Master.Account.Entities;
    using RenneLia.Vouchers.InventoryEntities;
    using RenneLia.InventoryForms.StockForms;
    using RenneLia.BAL.Inventory.Vouchers;
    using RenneLia.Common.Settings;
    using System.ComponentModel;
    using RenneLia.Common.Resources;
    using RenneLia.Forms.ReportForms.CustomReports;

    namespace RenneLia.ReportForms.Lists
    {
        public partial class frmRepaireList : BaseListReportForm
        {
            #region Variables
            /// <summary>
            /// Set by the DoWork handler and read by the completion handler; later edits patch the
            /// view, not this collection.
            /// </summary>
            private ReadOnlyCollection<RepaireEntity> lstRepaire;
            /// <summary>
            /// The row opened for editing; the close handler later rewrites this same row.
            /// </summary>
            private ListViewItem listViewItemSelected;
            /// <summary>
            /// The latest editor, kept so that the close handler can detach from it.
            /// </summary>
            frmRepaire frm;
            #endregion

            #region Constructor
            public frmRepaireList()
                : base(false)
            {
                InitializeComponent();
                // Print is overridden below to open the report builder preview.
                CanPrint = true;
                this.ListViewObject.DoubleClick += new EventHandler(ListViewObject_DoubleClick);
                this.ListViewObject.KeyDown += new KeyEventHandler(ListViewObject_KeyDown);
                // Handlers are attached before RunWorkerAsync so that the first load reaches both.
                this.DoWorkEventArgs += new EventHandler<DoWorkEventArgs>(frmRepaireList_DoWorkEventArgs);
                this.RunWorkerCompletedEventArgs += new EventHandler<RunWorkerCompletedEventArgs>(frmRepaireList_RunWorkerCompletedEventArgs);
                this.RunWorkerAsync();
                SetProgress(string.Empty, 20);
            }

            /// <summary>
            /// Columns are cleared along with the items so a repeated load does not duplicate
            /// headers; when lstRepaire is null, the previous view stays.
            /// </summary>
            void frmRepaireList_RunWorkerCompletedEventArgs(object sender, RunWorkerCompletedEventArgs e)
            {
                SetProgress(string.Empty, 60);
                if (lstRepaire != null)
                {
                    ListViewObject.Items.Clear();
                    ListViewObject.Columns.Clear();
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Receive Date", Name = "ReturnDate", Tag = RenneLia.CommonEntities.Enums.DataType.Date, Width = 100 });
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Ref. No.", Name = "RefNo", Tag = RenneLia.CommonEntities.Enums.DataType.InputString, Width =100 });
                    // Customer takes a third of the form's width, for example 400 pixels on a form
                    // 1200 pixels wide; the other columns are fixed.
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Customer", Name = "Customer", Tag = RenneLia.CommonEntities.Enums.DataType.InputString, Width = this.Width / 3 });
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Narration", Name = "Narration", Tag = RenneLia.CommonEntities.Enums.DataType.String, Width = 250 });
                    ListViewItem item;
                    foreach (RepaireEntity RepaireEntity in lstRepaire)
                    {
                        item = new ListViewItem();
                        item.Tag = RepaireEntity.RepaireId;
                        item.Text = RepaireEntity.ReceiveDate.ToString(SettingVariables.Business.DateFormat);
                        item.SubItems.Add(RepaireEntity.ReferenceNumber);
                        // Entries without an Account show an empty Customer cell; the close
                        // handler repeats this rule for SubItems[2].
                        item.SubItems.Add(RepaireEntity.Account != null ? Convert.ToString(RepaireEntity.Account.AccountName) : string.Empty);
                        item.SubItems.Add(RepaireEntity.Narration);
                        ListViewObject.Items.Add(item);
                    }
                    ListViewObject.Focus();
                }
                SetProgress(string.Empty, 100);
            }

            /// <summary>
            /// Assigns the field only; the list view is filled in the completion handler.
            /// </summary>
            void frmRepaireList_DoWorkEventArgs(object sender, System.ComponentModel.DoWorkEventArgs e)
            {
                lstRepaire = new RenneLia.BAL.Inventory.Vouchers.RepaireOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId).List(31);
            }
            #endregion Constructor

            #region Properties

            #endregion Properties
            #region List Events
            void ListViewObject_KeyDown(object sender, KeyEventArgs e)
            {
                // Enter follows the double-click path.
                if (e.KeyCode == Keys.Return)
                {
                    ListViewObject_DoubleClick(sender, e);
                }
            }

            void ListViewObject_DoubleClick(object sender, EventArgs e)
            {
                // Only the first selected item is used, and nothing happens without a selection.
                if (ListViewObject.Items.Count > 0 && ListViewObject.SelectedItems.Count > 0)
                {
                    listViewItemSelected = ListViewObject.SelectedItems[0];
                    if (listViewItemSelected.Tag != null)
                    {
                        // Guid.Parse throws a FormatException if the Tag's text is not a GUID.
                        Guid id = Guid.Parse(listViewItemSelected.Tag.ToString());
                        frm = (frmRepaire)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductRepairing, true);
                        frm.LoadRepaireEntry(id);
                        frm.CloseAfterSave = true;
                        // Subscribed on every open and removed in the handler, so each editor
                        // close is handled once.
                        frm.FormClosedCompleted += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(frm_AccountFormClosedCompleted);
                    }
                }
            }

            void frm_AccountFormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
            {
                // Detached first, before any refetch, so the handler does not stay attached to
                // frm.
                frm.FormClosedCompleted -= new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(frm_AccountFormClosedCompleted);
                if (e.Result == DialogResult.OK)
                {
                    if (e.Id != null)
                    {
                        // e.Id.Id is turned into text and parsed as a GUID to fetch just the saved
                        // entry, instead of reloading the whole list.
                        RepaireEntity RepaireEntity = new RenneLia.BAL.Inventory.Vouchers.RepaireOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId).Get(Guid.Parse(Convert.ToString(e.Id.Id)));
                        // When Get returns null, the row keeps its old values.
                        if (RepaireEntity != null)
                        {
                            listViewItemSelected.Tag = RepaireEntity.RepaireId;
                            listViewItemSelected.Text = RepaireEntity.ReceiveDate.ToString(SettingVariables.Business.DateFormat);
                            // SubItems[0] is the item's Text, so indexes 1 to 3 are Ref. No.,
                            // Customer and Narration, in the order the completion handler added
                            // them.
                            listViewItemSelected.SubItems[1].Text = RepaireEntity.ReferenceNumber;
                            listViewItemSelected.SubItems[2].Text = RepaireEntity.Account != null ? Convert.ToString(RepaireEntity.Account.AccountName) : string.Empty;
                            listViewItemSelected.SubItems[3].Text = RepaireEntity.Narration;
                        }
                    }
                }
            }
            #endregion
            #region Print
            public override void Print()
            {
                // Opens the report builder preview window and loads it with 176 before the base
                // Print runs.
                frmBuilderReportsPreview frm = (frmBuilderReportsPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportBuilderPreview, true);
                frm.LoadControls(176);
            base.Print();
            }
            #endregion
            #region On Close
            private void frmProductList_FormClosed(object sender, FormClosedEventArgs e)
            {
                // Reports Repaire_List to WindowManager when this form closes.
                WindowManager.WindowClosed(WindowManager.WindowInstances.Repaire_List);
            }
            #endregion
        }
    }
