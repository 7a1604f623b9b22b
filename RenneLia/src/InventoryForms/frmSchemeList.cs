    /*
     * Loads every scheme that SchemeOperationsBAL.List returns for the current user, business and
     * year into a four-column list view, and opens a chosen scheme in the scheme master window.
     * The constructor wires the list view and worker events and starts the load at once. The
     * DoWork handler fills lstSchemes, and the completion handler rebuilds the columns and rows
     * from it. Enter or double-click reads the row's Tag as a GUID, opens the editor and
     * subscribes to its close, and an OK close with an Id reruns the whole load.
     */
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using RenneLia;
    using RenneLia.BaseDialogs;
    using RenneLia.BAL.Inventory.Vouchers;
    using RenneLia.Vouchers.InventoryEntities;
    using RenneLia.DAL.SqlHelperDAL;
    using System.Collections.ObjectModel;
    using System.Data.SqlClient;
    using RenneLia.Common;
    using RenneLia.BAL.Master.InventoryMastersBAL;
    using RenneLia.Master.InventoryMasterEntities;
    using RenneLia.Common.Settings;
    using RenneLia.Common.Resources;

    namespace RenneLia.InventoryForms
    {
        public partial class frmSchemeList : BaseListReportForm
        {
            #region Variables
            /// <summary>
            /// Set by the DoWork handler and read by the completion handler; when it is null the
            /// list view keeps whatever it showed before.
            /// </summary>
            private ReadOnlyCollection<SchemeMasterEntity> lstSchemes;
            /// <summary>
            /// The row last opened by Enter or double-click.
            /// </summary>
            private ListViewItem listViewItemSelected;
            /// <summary>
            /// The editor opened most recently; the close handler uses it to detach its
            /// subscription.
            /// </summary>
            frmSchemeMaster frm;
            #endregion

            #region Constructor
            public frmSchemeList()
                : base(false)
            {
                InitializeComponent();
                CanPrint = false;
                this.ListViewObject.DoubleClick += new EventHandler(ListViewObject_DoubleClick);
                this.ListViewObject.KeyDown += new KeyEventHandler(ListViewObject_KeyDown);
                // Both worker handlers are attached before RunWorkerAsync so that the first load's
                // work and completion reach them.
                this.DoWorkEventArgs += new EventHandler<DoWorkEventArgs>(frmSalesList_DoWorkEventArgs);
                this.RunWorkerCompletedEventArgs += new EventHandler<RunWorkerCompletedEventArgs>(frmSchemeList_RunWorkerCompletedEventArgs);
                // The load starts from the constructor, before the form is shown; progress is set
                // to 20 right after, then to 60 and 100 in the completion handler.
                this.RunWorkerAsync();
                SetProgress(string.Empty, 20);
            }

            /// <summary>
            /// Columns as well as items are cleared, so each rerun after an edit rebuilds the view
            /// from scratch instead of adding a second set of headers.
            /// </summary>
            void frmSchemeList_RunWorkerCompletedEventArgs(object sender, RunWorkerCompletedEventArgs e)
            {
                SetProgress(string.Empty, 60);
                if (lstSchemes != null)
                {
                    ListViewObject.Items.Clear();
                    ListViewObject.Columns.Clear();
                    // The two text columns each take a third of the form's width, so a form 1080
                    // pixels wide gives 360 each; the date columns are fixed at 100, and each Tag
                    // records the column's data type.
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Scheme Name", Name = "SchemeName", Tag = RenneLia.CommonEntities.Enums.DataType.InputString, Width = base.Width / 3 });
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Scheme Type", Name = "SchemeType", Tag = RenneLia.CommonEntities.Enums.DataType.InputString, Width = base.Width / 3 });
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "Start Date", Name = "StartDate", Tag = RenneLia.CommonEntities.Enums.DataType.Date, Width = 100 });
                    ListViewObject.Columns.Add(new ColumnHeader() { Text = "End Date", Name = "EndDate", Tag = RenneLia.CommonEntities.Enums.DataType.Date, Width = 100 });
                    ListViewItem item;
                    foreach (SchemeMasterEntity scheme in lstSchemes)
                    {
                        item = new ListViewItem();
                        // The Tag carries the id that the double-click handler parses back into a
                        // Guid.
                        item.Tag = scheme.SchemeId;
                        item.Text = scheme.SchemeName;
                        item.SubItems.Add(scheme.SchemeType.TypeName);
                        // Both dates are formatted with the pattern in
                        // SettingVariables.Business.DateFormat.
                        item.SubItems.Add(scheme.StartDate.ToString(SettingVariables.Business.DateFormat));
                        item.SubItems.Add(scheme.EndDate.ToString(SettingVariables.Business.DateFormat));
                        ListViewObject.Items.Add(item);
                    }
                    ListViewObject.Focus();
                }
                // Also reached when lstSchemes is null, so the progress still ends at 100.
                SetProgress(string.Empty, 100);
            }

            /// <summary>
            /// Only assigns the field and leaves the list view to the completion handler; each run
            /// builds a fresh SchemeOperationsBAL from the current global user, business and year
            /// ids.
            /// </summary>
            void frmSalesList_DoWorkEventArgs(object sender, System.ComponentModel.DoWorkEventArgs e)
            {
                lstSchemes = new RenneLia.BAL.Master.InventoryMastersBAL.SchemeOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId).List();
            }
            #endregion Constructor

            #region Properties

            #endregion Properties
            #region List Events
            void ListViewObject_KeyDown(object sender, KeyEventArgs e)
            {
                // Enter takes the same path as a double-click.
                if (e.KeyCode == Keys.Return)
                {
                    ListViewObject_DoubleClick(sender, e);
                }
            }

            void ListViewObject_DoubleClick(object sender, EventArgs e)
            {
                // Nothing happens without a selected row, and only SelectedItems[0] is opened.
                if (ListViewObject.Items.Count > 0 && ListViewObject.SelectedItems.Count > 0)
                {
                    listViewItemSelected = ListViewObject.SelectedItems[0];
                    if (listViewItemSelected.Tag != null)
                    {
                        // Guid.Parse throws a FormatException if the Tag's text is not a GUID.
                        Guid id = Guid.Parse(listViewItemSelected.Tag.ToString());
                        frm = (frmSchemeMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.SchemeMaster, true);
                        frm.LoadSceheme(id);
                        frm.CloseAfterSave = true;
                        // A handler is subscribed on each open, and the close handler detaches it
                        // again.
                        frm.FormClosedCompleted += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(frm_AccountFormClosedCompleted);
                    }

                }
            }

            void frm_AccountFormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
            {
                // Detaching first means that, if the same editor instance is handed back later, a
                // new subscription does not stack on an old one.
                frm.FormClosedCompleted -= new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(frm_AccountFormClosedCompleted);
                if (e.Result == DialogResult.OK)
                {
                    if (e.Id != null)
                    {
                        // Reruns the full load rather than patching the selected row, so the
                        // columns and all items are rebuilt.
                        RunWorkerAsync();
                    }
                }
            }
            #endregion
            #region Print
            /// <summary>
            /// Delegates to the base form; CanPrint is set to false for this list in the
            /// constructor.
            /// </summary>
            public override void Print()
            {
                base.Print();
            }
            #endregion
            #region On Close
            private void frmSchemeList_FormClosed(object sender, FormClosedEventArgs e)
            {
                // Reports this list's window kind to WindowManager when the form closes.
                WindowManager.WindowClosed(WindowManager.WindowInstances.SchemeList);
            }
            #endregion
        }
    }
