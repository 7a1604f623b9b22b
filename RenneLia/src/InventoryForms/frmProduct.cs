/*
 * Hosts a ctlProduct editor inside pnlMain and routes the base form's clear, delete, list, search
 * and save actions to it, while toolbar buttons open related windows through WindowManager. Search
 * works in sessions: Search calls BindSearch to attach handlers to searchSingleEntry1, each query
 * fills its list view from ProductOperationsBAL by name or code, and closing the panel detaches
 * the handlers and may load the chosen product. The batch button is hidden whenever input is
 * cleared and shown again, per the batch setting, when a product is loaded. The merge popup is
 * built on first use and then reused.
 */
using InventoryControls;
using InventoryControls.MasterControls;
using RenneLia;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Windows.Forms;
using RenneLia.Forms.ReportForms.ProductReports;
using RenneLia.ReportForms.Lists;
using RenneLia.BaseForm;

namespace RenneLia.InventoryForms
{
    public partial class frmProduct : BaseEntryFormWrapper
    {
        /// <summary>
        /// Created in the constructor; nearly every handler below delegates its work to this
        /// editor.
        /// </summary>
        ctlProduct ctlproduct;
        /// <summary>
        /// Stays null until the first merge click, after which the same instance is shown on each
        /// later click.
        /// </summary>
        ctlMergeProductc mergeProductCOntrol = null;
        public frmProduct()
        {
            InitializeComponent();
            // The editor is built and docked only at runtime, not in the designer.
            if (!DesignMode)
            {
                ctlproduct = new ctlProduct();
                pnlMain.Controls.Add(ctlproduct);
                ctlproduct.Dock = DockStyle.Fill;
                tsbBatch.Visible = false;
                // Button text comes from the batch caption setting, e.g. a caption of "Lot" gives
                // "Manage Lot"; the button stays hidden until a product is loaded.
                tsbBatch.Text = string.Format("Manage {0}", SettingVariables.Product.BatchCaption); ;
            }

            // Flags on the base form for list, delete, clear and search; the overrides below
            // supply what each of these actions does here.
            CanList = true;
            CanDelete = true;
            CanClear = true;
            CanSearch = true;
            OnCloning += FrmProduct_OnCloning;
            ctlproduct.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlproduct_ControlCloseEvent);
            ctlproduct.SaveAccountEvent += new EventHandler<SaveEventArgs>(ctlproduct_SaveAccountEvent);
            AfterF2Selected += FrmProduct_AfterF2Selected;
            // Serial numbers are offered only when batches are off and serials are on; if
            // IsBatchAllowed is true the button stays hidden whatever EnableSerialNumber says.
            tsbSerial.Visible = (!(SettingVariables.Product.IsBatchAllowed) && SettingVariables.Product.EnableSerialNumber);
        }

        private void FrmProduct_OnCloning(object sender, EventArgs e)
        {
            ctlproduct.Cloning();
        }

        /// <summary>
        /// Refreshes only the editor bind list that matches the F2 lookup type; any other F2 type
        /// does nothing.
        /// </summary>
        private void FrmProduct_AfterF2Selected(object sender, F2KeyDownEventArgs e)
        {
            if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.Group)
            {
                ctlproduct.RefreshGroupBindList();
            }
            else if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.Unit)
            {
                ctlproduct.RefreshUnitBindList();
            }
            else if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.Manufacturer)
            {
                ctlproduct.RefreshMfdBindList();
            }
            else if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.Classification)
            {
                ctlproduct.RefreshCategoryBindList();
            }

        }

        /// <summary>
        /// The editor's dialog answer becomes this form's DialogResult, then the form either closes
        /// or clears for the next entry, depending on CloseAfterSave.
        /// </summary>
        void ctlproduct_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            this.DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                ClearInput();
            }

        }

        /// <summary>
        /// The batch button is hidden because no product is loaded after clearing; the editor is
        /// cleared before the base form.
        /// </summary>
        protected override void ClearInput()
        {
            ctlproduct.ClearInput();
            tsbBatch.Visible = false;
            base.ClearInput();

        }
        /// <summary>
        /// Used by the search panel once a result is picked; shows the batch button only if batches
        /// are allowed.
        /// </summary>
        public void LoadProduct(Guid productId)
        {
            tsbBatch.Visible = SettingVariables.Product.IsBatchAllowed;
            ctlproduct.LoadProduct(productId);
        }

        /// <summary>
        /// Opens the product list window through WindowManager before the base list step.
        /// </summary>
        protected override void List()
        {
            frmProductList frmproduct = (frmProductList)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductList, true, false);
            base.List();
        }

        /// <summary>
        /// The editor deletes first, then the base form runs its own delete step.
        /// </summary>
        protected override void Delete()
        {
            ctlproduct.Delete();
            base.Delete();
        }

        /// <summary>
        /// When the editor asks to close, its result is passed on as this form's DialogResult.
        /// </summary>
        void ctlproduct_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            Close();
        }


        /// <summary>
        /// Tells WindowManager the Product window instance is gone.
        /// </summary>
        private void frmProduct_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Product);
        }

        private void frmProduct_Enter(object sender, EventArgs e)
        {
            ctlproduct.Focus();
        }

        /// <summary>
        /// The New Product button just clears input.
        /// </summary>
        private void customToolStripButton1_Click(object sender, EventArgs e)
        {
            ClearInput();
        }

        private void tsbColor_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Color);
        }

        private void tsbSize_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Size);
        }

        /// <summary>
        /// Handlers are bound on every search, and the panel is pinned 5 px from the right edge and
        /// 20 px from the top; e.g. form width 1882 and panel width 600 give Left = 1277.
        /// </summary>
        protected override void Search()
        {
            BindSearch();
            searchSingleEntry1.BringToFront();
            searchSingleEntry1.Visible = true;
            searchSingleEntry1.Left = Width - searchSingleEntry1.Width - 5;
            searchSingleEntry1.Top = 20;
            searchSingleEntry1.SetFocus();
            base.Search();
        }
        /// <summary>
        /// Each call adds one copy of each handler and searchSingleEntry1_FormClosedCompleted
        /// removes one copy, so a search must end through that close before the next one starts, or
        /// queries run more than once.
        /// </summary>
        void BindSearch()
        {
            this.searchSingleEntry1.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            this.searchSingleEntry1.SearchingEvent += new EventHandler<SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            var fields = new System.Collections.Generic.List<SearchField>();
            SearchField searchField = new SearchField();
            searchField.FieldName = "Product Name";
            fields.Add(searchField);
            searchField = new SearchField();
            searchField.FieldName = "Product Code";
            fields.Add(searchField);
            searchSingleEntry1.SearchFields = fields;
        }

        void searchSingleEntry1_SearchingEvent(object sender, SearchEventArgs e)
        {
            var searchKey = e.SearchValue.ToString();
            ProductOperationsBAL productOperationsBAL = new ProductOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            System.Collections.ObjectModel.ReadOnlyCollection<ProductEntity> entries;
            // Only "Product Name" is tested; any other field name, including "Product Code", uses
            // the code queries.
            if (e.FieldName == "Product Name")
            {
                // An unmatched operator falls back to starts-with, for name and code alike.
                switch (e.SearchOperator)
                {
                    case global::RenneLia.Enums.SearchOperators.BeginWith:
                        entries = productOperationsBAL.GetProductNameStartsWith(searchKey);
                        break;
                    case global::RenneLia.Enums.SearchOperators.EndWith:
                        entries = productOperationsBAL.GetProductByNameEndsWith(searchKey);
                        break;
                    case global::RenneLia.Enums.SearchOperators.Contains:
                        entries = productOperationsBAL.GetProductNameContains(searchKey);
                        break;
                    case global::RenneLia.Enums.SearchOperators.Equal:
                        entries = productOperationsBAL.GetProductNameEqual(searchKey);
                        break;
                    default:
                        entries = productOperationsBAL.GetProductNameStartsWith(searchKey);
                        break;
                }
            }
            else
            {
                switch (e.SearchOperator)
                {
                    case global::RenneLia.Enums.SearchOperators.BeginWith:
                        entries = productOperationsBAL.GetProductByProductCodeStartsWith(searchKey);
                        break;
                    case global::RenneLia.Enums.SearchOperators.EndWith:
                        entries = productOperationsBAL.GetProductByProductCodeEndsWith(searchKey);
                        break;
                    case global::RenneLia.Enums.SearchOperators.Contains:
                        entries = productOperationsBAL.GetProductByProductCodeContains(searchKey);
                        break;
                    case global::RenneLia.Enums.SearchOperators.Equal:
                        entries = productOperationsBAL.GetProductByProductCodeEqual(searchKey);
                        break;
                    default:
                        entries = productOperationsBAL.GetProductByProductCodeStartsWith(searchKey);
                        break;
                }
            }
            // Rows and columns are rebuilt on every query; the first column takes half the panel
            // width less 50, e.g. 600 gives 250.
            searchSingleEntry1.SearchListView.Items.Clear();
            searchSingleEntry1.SearchListView.Columns.Clear();
            System.Windows.Forms.ColumnHeader column = new System.Windows.Forms.ColumnHeader();
            column.Width = searchSingleEntry1.Width / 2 - 50;
            column.Text = "Product Name";
            searchSingleEntry1.SearchListView.Columns.Add(column);
            column = new System.Windows.Forms.ColumnHeader();
            column.Width = 150;
            column.Text = "P-Code";
            searchSingleEntry1.SearchListView.Columns.Add(column);
            column = new System.Windows.Forms.ColumnHeader();
            column.Width = 250;
            column.Text = "Group Name";
            searchSingleEntry1.SearchListView.Columns.Add(column);
            // A null result leaves only the headers; each row's Tag keeps the ProductId, the
            // P-Code column shows Alias, and the third column shows the group name.
            if (entries != null)
            {
                foreach (ProductEntity entry in entries)
                {
                    System.Windows.Forms.ListViewItem listViwItem = new System.Windows.Forms.ListViewItem();
                    listViwItem.Text = entry.ProductName;
                    listViwItem.Tag = entry.ProductId;
                    listViwItem.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem() { Text = entry.Alias });
                    listViwItem.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem() { Text = entry.ProductGroup.GroupName });
                    searchSingleEntry1.SearchListView.Items.Add(listViwItem);
                }
            }
        }

        /// <summary>
        /// Detaches both search handlers first, so the next Search call starts with one
        /// subscription each.
        /// </summary>
        void searchSingleEntry1_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            searchSingleEntry1.FormClosedCompleted -= new EventHandler<WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent -= new EventHandler<SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            // A product is loaded only when an Id is set and the result is OK; Guid.Parse throws
            // if the Id text is not a valid Guid.
            if (e.Id != null)
            {
                if (e.Result == DialogResult.OK)
                {
                    Guid entry = Guid.Parse(e.Id.Id.ToString());
                    LoadProduct(entry);
                }
            }
            // Focus returns to the editor and the panel is hidden whether or not a product was
            // picked.
            ctlproduct.Focus();
            searchSingleEntry1.Visible = false;
        }

        /// <summary>
        /// Wired to the Product Stock button; opens the stock summary window.
        /// </summary>
        private void tsbProductStock_Click(object sender, EventArgs e)
        {
            frmProductStockList frm = (frmProductStockList)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Stock_Summary);
        }

        private void frmProduct_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// The editor saves first, then the base form's after-save step runs.
        /// </summary>
        protected override void AfterSave()
        {
            ctlproduct.Save();
            base.AfterSave();
        }

        /// <summary>
        /// Does nothing until the base form has an Id; the batch window is then loaded with that Id
        /// parsed as a Guid.
        /// </summary>
        private void tsbBatch_Click(object sender, EventArgs e)
        {
            if (Id != null)
            {
                frmProductBatch frm = (frmProductBatch)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductBatch);
                frm.LoadBatch(Guid.Parse(Id.Id.ToString()));
            }

        }

        private void tsbGodown_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Godown);
        }

        private void frmProduct_Load(object sender, EventArgs e)
        {

        }

        private void tsbSerial_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.ProductBatchSerial);
        }

        /// <summary>
        /// The first click builds the control hidden, wires its close and save events once, and
        /// adds it to this form's Controls.
        /// </summary>
        private void tsbMergeProducts_Click(object sender, EventArgs e)
        {
            if (mergeProductCOntrol == null)
            {
                mergeProductCOntrol = new ctlMergeProductc();
                mergeProductCOntrol.Visible = false;
                mergeProductCOntrol.ControlCloseEvent += MergerProductControl_ControlCloseEvent;
                mergeProductCOntrol.SaveEvent += MergerProductControl_SaveEvent;
                this.Controls.Add(mergeProductCOntrol);
            }
            // Every click rebinds the product list, so each display reflects the current products.
            ShowPopup(mergeProductCOntrol);
            mergeProductCOntrol.BindProductsList();
            mergeProductCOntrol.Visible = true;
            mergeProductCOntrol.BringToFront();
            mergeProductCOntrol.Focus();
        }

        /// <summary>
        /// A completed merge hides the popup and then closes this whole form.
        /// </summary>
        private void MergerProductControl_SaveEvent(object sender, SaveEventArgs e)
        {
            HidePopup();
            Close();
        }

        /// <summary>
        /// Cancelling only hides the popup; the control stays in Controls for the next click.
        /// </summary>
        private void MergerProductControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            HidePopup();
        }

        private void tsbMultiProductUpdate_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.ProductMultipleUpdate);
        }

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveProductEvent;
    }
}
