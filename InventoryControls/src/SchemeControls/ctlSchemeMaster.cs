/*
 * Provides the entry form for a sales scheme. The constructor fills the scheme-type list and, when
 * a business is set, loads the product, group, category and manufacturer lists that every other
 * method reads. LoadScheme clears the form and copies a saved scheme into it. Save reads the same
 * controls back into a SchemeMasterEntity, adding it when Id is empty and updating it otherwise.
 * The four list fields are shared state: LoadScheme looks names up in them and the tick button
 * filters the checked list by the same ids, so BindLists must have run first. Each slab row
 * carries its SchemeBillDiscountEntity in Tag, and Save collects those entities as they are.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.SchemeControls
{
    /// <summary>
    /// Entry of a sales scheme: its kind, validity, the discount or free quantity it gives, the
    /// products it covers (the sales screens look schemes up by product) and, for a scheme on the
    /// whole bill, the bill-amount slabs.
    /// </summary>
    public partial class ctlSchemeMaster : InventoryControlBase
    {
        /// <summary>
        /// Raised after a save with Id = the scheme id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// These start as empty lists so that LoadScheme's name lookups find nothing, instead of
        /// failing, when no business is set and BindLists never ran.
        /// </summary>
        private ReadOnlyCollection<ProductEntity> products = new ReadOnlyCollection<ProductEntity>(new List<ProductEntity>());
        private ReadOnlyCollection<ProductGroupEntity> groups = new ReadOnlyCollection<ProductGroupEntity>(new List<ProductGroupEntity>());
        private ReadOnlyCollection<ProductCategoryEntity> categories = new ReadOnlyCollection<ProductCategoryEntity>(new List<ProductCategoryEntity>());
        private ReadOnlyCollection<ManufacturerEntity> manufacturers = new ReadOnlyCollection<ManufacturerEntity>(new List<ManufacturerEntity>());

        public ctlSchemeMaster()
        {
            InitializeComponent();
            cmbSchemeType.DisplayMember = "Value";
            cmbSchemeType.ValueMember = "Key";
            // Each item pairs a short value from the scheme-type enum with its display text, so
            // SelectedValue is a short; Save casts it back with (short).
            cmbSchemeType.DataSource = new List<KeyValuePair<short, string>>
            {
                new KeyValuePair<short, string>((short)RenneLia.Enums.SchemeTypeEnum.Flat_Discount_Percentage, "Flat discount %"),
                new KeyValuePair<short, string>((short)RenneLia.Enums.SchemeTypeEnum.Flat_Discount_Amount, "Flat discount amount"),
                new KeyValuePair<short, string>((short)RenneLia.Enums.SchemeTypeEnum.Buy_XXQuantity_and_Get_X_FreeQuantity, "Buy quantity, get free quantity"),
                new KeyValuePair<short, string>((short)RenneLia.Enums.SchemeTypeEnum.Buy_XXQuantity_and_Get_Discount_Percentage, "Buy quantity, get discount %"),
                new KeyValuePair<short, string>((short)RenneLia.Enums.SchemeTypeEnum.Buy_XXQuantity_and_Get_FreeProduct, "Buy quantity, get free product")
            };
            // Without a business, the product list and the free-product combo stay empty.
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                BindLists();
            }
            // This runs last, so the form opens with the first scheme type selected and a validity
            // from today to a month ahead.
            ClearInput();
        }

        /// <summary>
        /// Builds a new operations object on each call from the current global user, business and
        /// year.
        /// </summary>
        private SchemeOperationsBAL CreateSchemeOperations()
        {
            return new SchemeOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// The checked list holds the ProductEntity objects themselves, which LoadScheme, the tick
        /// button and Save cast back. The free-product combo is bound to a ToList copy of the same
        /// products. Groups, categories and manufacturers then go into the three pick boxes.
        /// </summary>
        private void BindLists()
        {
            products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetActiveProducts();
            clbProducts.Items.Clear();
            clbProducts.DisplayMember = "ProductName";
            foreach (ProductEntity product in products)
            {
                clbProducts.Items.Add(product);
            }
            cmbGetProduct.DisplayMember = "ProductName";
            cmbGetProduct.ValueMember = "ProductId";
            cmbGetProduct.DataSource = products.ToList();
            groups = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
            categories = new CategoryOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
            manufacturers = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
            txtGroup.BindProductGroup(groups, true);
            txtCategory.BindProductCategory(categories, true);
            txtManufacturer.BindMFD(manufacturers, true);
        }

        /// <summary>
        /// Returns null when the value is null, does not parse as a Guid, or is Guid.Empty. For
        /// example, a Guid's string form gives that Guid, while "abc" gives null. Null means no
        /// filter to the tick button and not set to Save.
        /// </summary>
        private static Guid? ToGuid(object value)
        {
            Guid id;
            return value != null && Guid.TryParse(value.ToString(), out id) && id != Guid.Empty ? id : (Guid?)null;
        }

        /// <summary>
        /// Shows a saved scheme for editing.
        /// </summary>
        public void LoadScheme(Guid schemeId)
        {
            // Clearing first keeps fields, ticks and slabs from an earlier scheme from carrying
            // over, even when the scheme is not found.
            ClearInput();
            SchemeMasterEntity scheme = CreateSchemeOperations().Get(schemeId);
            if (scheme == null)
            {
                return;
            }
            // With Id set, a later Save updates this scheme rather than adding a new one.
            Id = scheme.SchemeId;
            txtSchemeName.Text = scheme.SchemeName;
            cmbSchemeType.SelectedValue = scheme.SchemeTypeId;
            dtpStartDate.Value = scheme.StartDate;
            dtpEndDate.Value = scheme.EndDate;
            chkIsActive.Checked = scheme.IsActive;
            chkApplicableOnTotalBill.Checked = scheme.ApplicableOnTotalBill;
            nudFlatDiscountPercent.Value = scheme.FlatDiscountPercent;
            nudFlatDiscountAmount.Value = scheme.FlatDiscountAmount;
            nudOnAmount.Value = scheme.OnAmount;
            nudBuyQuantity.Value = scheme.BuyXXQuantity1;
            nudGetQuantity.Value = scheme.GetXQuantity;
            nudGetDiscount.Value = scheme.GetXDiscount;
            // When there is no free product, the combo keeps its current selection; Save stores a
            // product only when the free quantity is above zero.
            if (scheme.GetProductId.HasValue)
            {
                cmbGetProduct.SelectedValue = scheme.GetProductId.Value;
            }
            // A null free quantity is shown as 0.
            nudGetProductQuantity.Value = scheme.GetProductQuantity ?? 0;
            // Names come from the lists loaded in BindLists. An id missing from them is still kept
            // as SelectedId, but its text is blank.
            SetSelection(txtGroup, scheme.GroupId, groups.Where(w => w.GroupId == scheme.GroupId).Select(s => s.GroupName).FirstOrDefault());
            SetSelection(txtCategory, scheme.CategoryId, categories.Where(w => w.CategoryId == scheme.CategoryId).Select(s => s.CategoryName).FirstOrDefault());
            SetSelection(txtManufacturer, scheme.ManufacturerId, manufacturers.Where(w => w.MFDId == scheme.ManufacturerId).Select(s => s.MFDName).FirstOrDefault());
            if (scheme.SchemeLineItems != null)
            {
                // Only active line items that have a product id tick a product. Products not in
                // the active list cannot be ticked, so they are left out of the line items that
                // Save builds.
                var schemeProducts = new HashSet<Guid>(scheme.SchemeLineItems.Where(w => w.IsActive && w.ProductId.HasValue).Select(s => s.ProductId.Value));
                for (int index = 0; index < clbProducts.Items.Count; index++)
                {
                    clbProducts.SetItemChecked(index, schemeProducts.Contains(((ProductEntity)clbProducts.Items[index]).ProductId));
                }
            }
            if (scheme.SchemeBillDiscounts != null)
            {
                // Slabs are listed in ascending order of start amount; for example, slabs stored
                // as 5000 and then 0 are shown as 0, then 5000.
                foreach (SchemeBillDiscountEntity slab in scheme.SchemeBillDiscounts.OrderBy(o => o.FromBillAmount))
                {
                    AddSlab(slab);
                }
            }
        }

        /// <summary>
        /// The text is blank when the id is null, and also when a set id has no matching name.
        /// </summary>
        private static void SetSelection(RenneLia.CustomControls.ctlGistTextBox textBox, Guid? id, string name)
        {
            textBox.SelectedId = id;
            textBox.Text = id.HasValue ? name ?? string.Empty : string.Empty;
        }

        /// <summary>
        /// Sets Id to null so the next Save adds a new scheme, and returns every control to its
        /// default.
        /// </summary>
        public override void ClearInput()
        {
            Id = null;
            txtSchemeName.Text = string.Empty;
            if (cmbSchemeType.Items.Count > 0)
            {
                cmbSchemeType.SelectedIndex = 0;
            }
            dtpStartDate.Value = DateTime.Today;
            dtpEndDate.Value = DateTime.Today.AddMonths(1);
            chkIsActive.Checked = true;
            chkApplicableOnTotalBill.Checked = false;
            nudFlatDiscountPercent.Value = 0;
            nudFlatDiscountAmount.Value = 0;
            nudOnAmount.Value = 0;
            nudBuyQuantity.Value = 0;
            nudGetQuantity.Value = 0;
            nudGetDiscount.Value = 0;
            nudGetProductQuantity.Value = 0;
            txtGroup.Text = string.Empty;
            txtGroup.SelectedId = null;
            txtCategory.Text = string.Empty;
            txtCategory.SelectedId = null;
            txtManufacturer.Text = string.Empty;
            txtManufacturer.SelectedId = null;
            // Unticks every product but leaves the product list itself loaded.
            for (int index = 0; index < clbProducts.Items.Count; index++)
            {
                clbProducts.SetItemChecked(index, false);
            }
            lvSlabs.Items.Clear();
        }

        /// <summary>
        /// This hides the base Focus with new, so a call through a base-class reference still runs
        /// the base Focus.
        /// </summary>
        public new void Focus()
        {
            txtSchemeName.Focus();
        }

        /// <summary>
        /// Ticks the products of the chosen group, category and manufacturer (those left empty
        /// do not narrow).
        /// </summary>
        private void btnTickMatching_Click(object sender, EventArgs e)
        {
            // Ticking only adds, and products already ticked stay ticked. For example, with only a
            // group chosen, every product in that group is ticked whatever its category or
            // manufacturer; with nothing chosen, every product is ticked.
            Guid? groupId = ToGuid(txtGroup.SelectedId);
            Guid? categoryId = ToGuid(txtCategory.SelectedId);
            Guid? manufacturerId = ToGuid(txtManufacturer.SelectedId);
            for (int index = 0; index < clbProducts.Items.Count; index++)
            {
                var product = (ProductEntity)clbProducts.Items[index];
                if ((!groupId.HasValue || product.GroupId == groupId.Value) &&
                    (!categoryId.HasValue || product.CategoryId == categoryId) &&
                    (!manufacturerId.HasValue || product.ManufacturerId == manufacturerId))
                {
                    clbProducts.SetItemChecked(index, true);
                }
            }
        }

        /// <summary>
        /// Each row shows from, to and discount with two decimals. The discount column is blank
        /// when the percentage is null.
        /// </summary>
        private void AddSlab(SchemeBillDiscountEntity slab)
        {
            var item = new ListViewItem(slab.FromBillAmount.ToString("0.00")) { Tag = slab };
            item.SubItems.Add(slab.ToBillAmount.ToString("0.00"));
            item.SubItems.Add(slab.DiscountPercentage.HasValue ? slab.DiscountPercentage.Value.ToString("0.00") : string.Empty);
            lvSlabs.Items.Add(item);
        }

        private void btnAddSlab_Click(object sender, EventArgs e)
        {
            // Equal bounds such as 1000 to 1000 are accepted; only an end below the start is
            // refused. Overlap with existing slabs is not checked.
            if (nudSlabTo.Value < nudSlabFrom.Value)
            {
                ShowMessage(nudSlabTo, GistResource.ErrorTitle, "The slab must end at or above its start.", MessageBoxIcon.Warning);
                return;
            }
            AddSlab(new SchemeBillDiscountEntity { FromBillAmount = nudSlabFrom.Value, ToBillAmount = nudSlabTo.Value, DiscountPercentage = nudSlabDiscount.Value });
            // Moves the next slab's start to this slab's end, so after a slab from 0 to 5000 the
            // From box shows 5000. The value is capped at the box's Maximum because NumericUpDown
            // throws on a larger value.
            nudSlabFrom.Value = Math.Min(nudSlabFrom.Maximum, nudSlabTo.Value);
        }

        private void btnRemoveSlab_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvSlabs.SelectedItems)
            {
                lvSlabs.Items.Remove(item);
            }
        }

        public override void Save()
        {
            // The host window's validation runs first when the control sits in a BaseWindow; in
            // any other form that step is skipped.
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            if (baseWindow != null && !baseWindow.ValidateInput(this))
            {
                return;
            }
            // A name made only of spaces counts as empty after Trim.
            string name = txtSchemeName.Text.Trim();
            if (name.Length == 0)
            {
                ShowMessage(txtSchemeName, GistResource.ErrorTitle, "Enter the scheme name.", MessageBoxIcon.Warning);
                return;
            }
            // Only the dates are compared, so a start and end on the same day pass whatever the
            // picker times are.
            if (dtpEndDate.Value.Date < dtpStartDate.Value.Date)
            {
                ShowMessage(dtpEndDate, GistResource.ErrorTitle, "The scheme must end on or after its start.", MessageBoxIcon.Warning);
                return;
            }
            // A bill-wide scheme needs at least one slab, and any other scheme needs at least one
            // ticked product. The message and the control it points to follow the same choice.
            if (chkApplicableOnTotalBill.Checked ? lvSlabs.Items.Count == 0 : clbProducts.CheckedItems.Count == 0)
            {
                ShowMessage(chkApplicableOnTotalBill.Checked ? (Control)lvSlabs : clbProducts, GistResource.ErrorTitle,
                    chkApplicableOnTotalBill.Checked ? "Add the bill-amount slabs." : "Tick the products the scheme covers.", MessageBoxIcon.Warning);
                return;
            }
            BeforeMasterSave();
            SchemeOperationsBAL operations = CreateSchemeOperations();
            // Guid.Empty marks a new scheme for both the duplicate check and the add-or-update
            // choice below.
            Guid schemeId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            // A duplicate name stops the save before anything is written.
            if (operations.IsDuplicate(schemeId, name))
            {
                ShowMessage(txtSchemeName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, name), MessageBoxIcon.Warning);
                return;
            }
            // A free product is stored only when a Guid is selected and its quantity is above
            // zero; otherwise both fields are null. For example, a picked product with quantity 0
            // saves neither.
            bool freeProduct = cmbGetProduct.SelectedValue is Guid && nudGetProductQuantity.Value > 0;
            // Line items and slabs are both sent whatever the bill-wide flag, and every ticked
            // product becomes an active line item.
            var scheme = new SchemeMasterEntity
            {
                SchemeId = schemeId,
                BusinessId = GlobalVariables.BusinessId,
                SchemeName = name,
                SchemeTypeId = (short)cmbSchemeType.SelectedValue,
                StartDate = dtpStartDate.Value.Date,
                EndDate = dtpEndDate.Value.Date,
                IsActive = chkIsActive.Checked,
                ApplicableOnTotalBill = chkApplicableOnTotalBill.Checked,
                FlatDiscountPercent = nudFlatDiscountPercent.Value,
                FlatDiscountAmount = nudFlatDiscountAmount.Value,
                OnAmount = nudOnAmount.Value,
                BuyXXQuantity1 = nudBuyQuantity.Value,
                GetXQuantity = nudGetQuantity.Value,
                GetXDiscount = nudGetDiscount.Value,
                GetProductId = freeProduct ? (Guid?)cmbGetProduct.SelectedValue : null,
                GetProductQuantity = freeProduct ? (decimal?)nudGetProductQuantity.Value : null,
                GroupId = ToGuid(txtGroup.SelectedId),
                CategoryId = ToGuid(txtCategory.SelectedId),
                ManufacturerId = ToGuid(txtManufacturer.SelectedId),
                SchemeLineItems = clbProducts.CheckedItems.Cast<ProductEntity>()
                    .Select(s => new SchemeLineItemEntity { ProductId = s.ProductId, IsActive = true }).ToList(),
                SchemeBillDiscounts = lvSlabs.Items.Cast<ListViewItem>().Select(s => (SchemeBillDiscountEntity)s.Tag).ToList()
            };
            // Add returns the new id, which replaces Guid.Empty.
            if (schemeId == Guid.Empty)
            {
                schemeId = operations.Add(scheme);
            }
            else
            {
                operations.Update(scheme);
            }
            // Keeping the id makes a second Save an update. The host window and SaveAccountEvent
            // receive the same id and name.
            Id = schemeId;
            if (baseWindow != null)
            {
                baseWindow.Id = new RenneLia.IdValue { Id = schemeId, Text = name };
            }
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = schemeId, Text = name, DialogAnswer = DialogResult.Yes });
            }
        }

        public override void Delete()
        {
            // An unsaved scheme has nothing to delete.
            if (Id == null)
            {
                return;
            }
            BeforeMasterDelete();
            DeleteResult result = CreateSchemeOperations().Delete(Guid.Parse(Id.ToString()));
            // A failed delete shows an error, but the result is still passed to the base
            // Delete(result). A null result shows no message.
            if (result != null && result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(txtSchemeName, GistResource.ErrorTitle, GistResource.DeleteFailure, MessageBoxIcon.Error);
            }
            Delete(result);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing neither saves nor clears; listeners get a Cancel result.
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
