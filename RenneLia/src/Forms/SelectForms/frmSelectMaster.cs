/*
 * Every list the form shows comes from BindMaster, which picks a business layer by ListTypeEnum,
 * reduces its rows to id/name pairs and fills a one-column ListView whose item Tag holds the row's
 * Guid. The listType field set there is the only shared state: OpenSelected and DeleteSelected
 * switch on it again to reach the same master's form or business layer, so BindMaster must run
 * before any key or double-click is acted on. Enter and double-click open the selected row and
 * close this window, Delete removes it and rebinds, and closing reports to WindowManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;

namespace RenneLia
{
    /// <summary>
    /// Shared list of the rows of one inventory or cost master. The master forms open it through
    /// WindowManager (SelectMaster) and call BindMaster with their list type; choosing a row opens
    /// that master's form with the row loaded, and Delete removes the row through the master's BAL.
    /// </summary>
    public partial class frmSelectMaster : RenneLia.BaseWindow
    {
        /// <summary>
        /// The same value picks the business layer in BindMaster and DeleteSelected and the editing
        /// form in OpenSelected; any value not listed here, like SalesCounter itself, lands in the
        /// default branch of all three switches and is treated as Sales Counter.
        /// </summary>
        public enum ListTypeEnum
        {
            Unit = 1,
            ProductGroup = 2,
            Godown = 3,
            Color = 4,
            Size = 5,
            ProductCategory = 6,
            MFD = 7,
            SalesMan = 8,
            CostCategory = 9,
            CostCenter = 10,
            SalesCounter = 11
        }

        /// <summary>
        /// Set only by BindMaster. Before the first BindMaster call it holds 0, which is not a
        /// member, but the list is still empty then, so SelectedRowId returns null and nothing acts
        /// on it.
        /// </summary>
        private ListTypeEnum listType;

        public frmSelectMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list with the rows of the given master, by name.
        /// </summary>
        public void BindMaster(ListTypeEnum type)
        {
            listType = type;
            // These three ids come from the logged-in session and are passed to every
            // business-layer constructor, so the list holds only the current business and year's
            // rows as that layer returns them.
            Guid userId = GlobalVariables.UserId, businessId = GlobalVariables.BusinessId, yearId = GlobalVariables.YearId;
            // Every master is reduced to the same shape, id as Key and display name as Value, so
            // the filling loop below works for all of them; Select is lazy and runs in that loop.
            IEnumerable<KeyValuePair<Guid, string>> rows;
            string caption;
            switch (type)
            {
                case ListTypeEnum.Unit:
                    caption = "Unit";
                    rows = new UnitOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.UnitId, s.UnitName));
                    break;
                case ListTypeEnum.ProductGroup:
                    caption = "Product Group";
                    rows = new ProductGroupOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.GroupId, s.GroupName));
                    break;
                case ListTypeEnum.Godown:
                    caption = "Godown";
                    rows = new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.GodownId, s.GodownName));
                    break;
                case ListTypeEnum.Color:
                    caption = "Color";
                    rows = new ColorOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.ColorId, s.ColorName));
                    break;
                case ListTypeEnum.Size:
                    caption = "Size";
                    rows = new SizeOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.SizeId, s.SizeName));
                    break;
                case ListTypeEnum.ProductCategory:
                    caption = "Product Category";
                    rows = new CategoryOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.CategoryId, s.CategoryName));
                    break;
                // MFD rows are labelled "Manufacturer", so this list reads "Manufacturer List"
                // rather than using the enum name.
                case ListTypeEnum.MFD:
                    caption = "Manufacturer";
                    rows = new ManufacturerOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.MFDId, s.MFDName));
                    break;
                case ListTypeEnum.SalesMan:
                    caption = "Sales Man";
                    // Sales men are listed by PersonName, the only case whose display field is not
                    // named after the master.
                    rows = new SalesManOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.SalesManId, s.PersonName));
                    break;
                case ListTypeEnum.CostCategory:
                    caption = "Cost Category";
                    rows = new CostCategoryOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.CategoryId, s.CategoryName));
                    break;
                case ListTypeEnum.CostCenter:
                    caption = "Cost Center";
                    rows = new CostCenterOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.CostCenterId, s.CostCenterName));
                    break;
                default:
                    caption = "Sales Counter";
                    rows = new CounterOperationsBAL(userId, businessId, yearId).List().Select(s => new KeyValuePair<Guid, string>(s.CounterId, s.CounterName));
                    break;
            }

            // Example: for ProductGroup the window and title read "Product Group List" and the
            // single column is "Product Group Name", 400 pixels wide.
            Text = caption + " List";
            lblTitle.Text = Text;
            // Both items and columns are cleared, so a rebind after a delete, or for another list
            // type, starts from an empty view and never adds a second column.
            listViewMaster.Items.Clear();
            listViewMaster.Columns.Clear();
            listViewMaster.Columns.Add(caption + " Name", 400);
            foreach (var row in rows)
            {
                // The Guid goes in Tag so SelectedRowId can read it back without looking the name
                // up; two rows with the same name still keep their own ids.
                listViewMaster.Items.Add(new ListViewItem(row.Value) { Tag = row.Key });
            }
            // Selecting and focusing the first row lets Enter or Delete act at once without a
            // click; on an empty list nothing is selected and both keys do nothing.
            if (listViewMaster.Items.Count > 0)
            {
                listViewMaster.Items[0].Selected = true;
                listViewMaster.Items[0].Focused = true;
            }
            listViewMaster.Focus();
        }

        /// <summary>
        /// Returns the Tag of the single selected item (MultiSelect is off), or null when nothing
        /// is selected, which both callers treat as "do nothing".
        /// </summary>
        private Guid? SelectedRowId()
        {
            if (listViewMaster.SelectedItems.Count == 0)
                return null;
            // The unboxing cast relies on BindMaster having put a Guid into every Tag.
            return (Guid)listViewMaster.SelectedItems[0].Tag;
        }

        /// <summary>
        /// Opens the master's own form with the chosen row loaded.
        /// </summary>
        private void OpenSelected()
        {
            Guid? id = SelectedRowId();
            if (id == null)
                return;
            // Each branch casts the window WindowManager returns to the concrete form for that
            // master and calls its loader with the row id; the case must match the WindowInstances
            // value, or the cast fails.
            switch (listType)
            {
                case ListTypeEnum.Unit:
                    ((RenneLia.InventoryForms.frmUnit)WindowManager.OpenWindow(WindowManager.WindowInstances.Unit, true)).LoadUnit(id.Value);
                    break;
                case ListTypeEnum.ProductGroup:
                    ((RenneLia.InventoryForms.frmProductGroup)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Group, true)).LoadProductGroup(id.Value);
                    break;
                case ListTypeEnum.Godown:
                    ((RenneLia.InventoryForms.frmGodown)WindowManager.OpenWindow(WindowManager.WindowInstances.Godown, true)).LoadGodown(id.Value);
                    break;
                case ListTypeEnum.Color:
                    ((RenneLia.InventoryForms.frmColor)WindowManager.OpenWindow(WindowManager.WindowInstances.Color, true)).LoadColor(id.Value);
                    break;
                case ListTypeEnum.Size:
                    ((RenneLia.InventoryForms.frmSize)WindowManager.OpenWindow(WindowManager.WindowInstances.Size, true)).LoadSize(id.Value);
                    break;
                case ListTypeEnum.ProductCategory:
                    ((RenneLia.InventoryForms.frmProductCategory)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductCategory, true)).LoadCategory(id.Value);
                    break;
                case ListTypeEnum.MFD:
                    ((RenneLia.InventoryForms.frmMFD)WindowManager.OpenWindow(WindowManager.WindowInstances.Manufacturer, true)).LoadManufacturer(id.Value);
                    break;
                case ListTypeEnum.SalesMan:
                    ((RenneLia.InventoryForms.frmSalesMan)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesMan, true)).LoadSalesMan(id.Value);
                    break;
                case ListTypeEnum.CostCategory:
                    ((RenneLia.InventoryForms.frmCostCategory)WindowManager.OpenWindow(WindowManager.WindowInstances.CostCenterCategory, true)).LoadCostCategory(id.Value);
                    break;
                case ListTypeEnum.CostCenter:
                    ((RenneLia.InventoryForms.frmCostCenter)WindowManager.OpenWindow(WindowManager.WindowInstances.CostCenterMaster, true)).LoadCostCenter(id.Value);
                    break;
                default:
                    ((RenneLia.InventoryForms.frmSalesCounterMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesCounterMaster, true)).LoadCounter(id.Value);
                    break;
            }
            // The list closes only after the editing form has its row loaded; closing fires
            // FormClosed, which reports to WindowManager.
            Close();
        }

        /// <summary>
        /// Deletes the chosen row through the master's BAL; a refused delete (row in use) is shown
        /// and the row stays in the list.
        /// </summary>
        private void DeleteSelected()
        {
            Guid? id = SelectedRowId();
            if (id == null)
                return;
            Guid userId = GlobalVariables.UserId, businessId = GlobalVariables.BusinessId, yearId = GlobalVariables.YearId;
            // Every master's Delete returns the same DeleteResult type, so one status check below
            // covers all eleven lists.
            RenneLia.Common.DeleteOperations.DeleteResult result;
            switch (listType)
            {
                case ListTypeEnum.Unit: result = new UnitOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.ProductGroup: result = new ProductGroupOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.Godown: result = new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.Color: result = new ColorOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.Size: result = new SizeOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.ProductCategory: result = new CategoryOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.MFD: result = new ManufacturerOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.SalesMan: result = new SalesManOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.CostCategory: result = new CostCategoryOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                case ListTypeEnum.CostCenter: result = new CostCenterOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
                default: result = new CounterOperationsBAL(userId, businessId, yearId).Delete(id.Value); break;
            }
            // On success the whole list is reloaded from the business layer, which drops the
            // deleted row and selects the first row again.
            if (result.Status == RenneLia.Common.DeleteOperations.DeleteResult.DeleteState.DeleteSuccess)
            {
                BindMaster(listType);
            }
            else
            {
                // Any other status leaves the list unchanged and shows the business layer's
                // message next to the list.
                ShowMessage(listViewMaster, "Delete", result.Message, MessageBoxIcon.Error);
            }
        }

        private void listViewMaster_DoubleClick(object sender, EventArgs e)
        {
            OpenSelected();
        }

        private void listViewMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the row; Handled is set so the ListView does no further processing of
            // the key.
            if (e.KeyCode == Keys.Enter)
            {
                OpenSelected();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete acts immediately on the selected row, with no confirmation asked in this
                // form.
                DeleteSelected();
                e.Handled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Esc reaches this handler as well, because the designer sets btnClose as the form's
            // CancelButton.
            Close();
        }

        private void frmSelectMaster_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reported under the SelectMaster instance, the same one the master forms use to open
            // this list, whether it closed by button, Esc or after opening a row.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SelectMaster);
        }
    }
}
