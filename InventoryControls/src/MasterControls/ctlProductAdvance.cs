/*
 * Edits a product's advance options in place on a ProductAdvanceEntity. BindAdvance must run
 * first: it stores the entity, loads categories and (when the warranty setting is on) warranty
 * types into their pick lists, copies the entity's values into the input boxes and builds the
 * rate-method list. The Done button validates the left panel, writes the box values back into that
 * same entity and raises SaveAccountEvent with it. The Close button only raises ControlCloseEvent
 * with a Cancel result. The three pick lists are added to this control's own Controls and
 * positioned against their boxes.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.SystemBAL;
using RenneLia.CommonEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using DataTypeConversion = RenneLia.Common.DataTypeConversion;

#endregion

namespace InventoryControls.MasterControls
{
    /// <summary>
    /// Control to edit the advance options of a product
    /// </summary>
    public partial class ctlProductAdvance : InventoryControlBase
    {
        #region Events

        /// <summary>
        /// Raised only by the Close button, always with DialogResult.Cancel; nothing happens when
        /// no handler is attached.
        /// </summary>
        public event System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs> ControlCloseEvent;
        /// <summary>
        /// Carries the edited entity in AdditionalInfo with DialogAnswer set to Yes.
        /// </summary>
        public event System.EventHandler<RenneLia.EventArguments.SaveEventArgs> SaveAccountEvent;

        #endregion

        #region Private Members

        /// <summary>
        /// Filled only when ShowWarrantyDate is on; otherwise it stays null.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.CommonEntities.WarrantyTypeEntity> lstWarrantyTypes;
        GistListViewWithActionBar listviewWarrantyType;
        GistListViewWithActionBar listviewCategory;
        System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Master.InventoryMasterEntities.ProductCategoryEntity> lstCategory;
        SystemOperationsBAL systemOperations;
        GistListViewWithActionBar listviewProductRateMethod;

        #endregion

        #region Public Properties

        /// <summary>
        /// The caller's instance from BindAdvance; Done mutates it directly, so the caller sees the
        /// edits even without handling SaveAccountEvent.
        /// </summary>
        ProductAdvanceEntity productAdvanceEntity { get; set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ctlProductAdvance()
        {
            InitializeComponent();
            // Has no header and a fixed width of 200, so BindRateMethod gives its single column
            // 200 - 20 = 180 pixels.
            listviewProductRateMethod = new GistListViewWithActionBar()
            {
                Visible = false,
                Width = 200,
                HeaderStyle = ColumnHeaderStyle.None
            };
            this.Controls.Add(listviewProductRateMethod);
            // Both lists start hidden; their size and position are set in BindAdvance, where the
            // control's size is known.
            listviewWarrantyType = new GistListViewWithActionBar() { Visible = false };
            listviewCategory = new GistListViewWithActionBar() { Visible = false };
            this.Controls.Add(listviewWarrantyType);
            this.Controls.Add(listviewCategory);
            txtCategory.ListviewControl = listviewCategory;
            txtWarrantyType.ListviewControl = listviewWarrantyType;
            txtAllowPurchase.TextBoxBoolean = true;
            txtAllowSales.TextBoxBoolean = true;
            listviewCategory.Visible = false;
            // Evaluated once per instance: the serial number box is editable only when batches are
            // off and serial numbers are enabled.
            txtEnableSerialNumber.Enabled = !SettingVariables.Product.IsBatchAllowed && SettingVariables.Product.EnableSerialNumber;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Method to bind product advance
        /// </summary>
        /// <param name="productAdvanceEntity"></param>
        public void BindAdvance(ProductAdvanceEntity productAdvanceEntity)
        {
            this.productAdvanceEntity = productAdvanceEntity;
            // Reloaded on every BindAdvance call, using the global user, business and year ids.
            lstCategory = new CategoryOperationsBAL
                (GlobalVariables.UserId,
                GlobalVariables.BusinessId,
                GlobalVariables.YearId)
                .List();
            systemOperations = new SystemOperationsBAL
                (GlobalVariables.UserId,
                GlobalVariables.BusinessId,
                GlobalVariables.YearId);
            txtCategory.BindProductCategory(lstCategory, true);
            if (SettingVariables.Product.ShowWarrantyDate)
            {
                lstWarrantyTypes = systemOperations.GetWarrantyTypes();
                txtWarrantyType.BindWarrantyType(lstWarrantyTypes, false);
            }
            // When hidden, Done stores no warranty even if the entity had one.
            txtWarrantyType.Enabled = SettingVariables.Product.ShowWarrantyDate;
            txtWarrantyType.Visible = SettingVariables.Product.ShowWarrantyDate;
            txtAllowPurchase.Visible = SettingVariables.Product.ShowAllowPurSales;
            txtAllowSales.Visible = SettingVariables.Product.ShowAllowPurSales;
            txtMinimumStock.Visible = SettingVariables.Product.ShowMinimumQuantity;
            txtReorderLevel.Visible = SettingVariables.Product.ShowReOrderLevel;
            listviewCategory.Top = 0;
            // With all boxes above it visible, 367 - 100 - 20 = 247 pixels tall.
            listviewCategory.Height = this.Height - txtCategory.Top - 20;
            listviewCategory.Width = 450;
            // Right-aligns the list with this control: 798 - 450 = 348.
            listviewCategory.Left = this.Width - listviewCategory.Width;
            listviewCategory.BringToFront();
            listviewWarrantyType.Height = this.Height - txtWarrantyType.Top - 20;
            listviewWarrantyType.Width = 450;
            // Starts halfway across the warranty box and just below it: left 372 / 2 = 186, top
            // 125 + 25 = 150 with the designer layout.
            listviewWarrantyType.Left = txtWarrantyType.Left + txtWarrantyType.Width / 2;
            listviewWarrantyType.Top = txtWarrantyType.Top + txtWarrantyType.Height;
            listviewWarrantyType.BringToFront();
            txtAllowPurchase.TextBoxBoolean = this.productAdvanceEntity.AllowPurchase;
            txtAllowSales.TextBoxBoolean = this.productAdvanceEntity.AllowSales;
            txtEnableSerialNumber.TextBoxBoolean = this.productAdvanceEntity.EnableSerialNumber;
            txtCategory.Text = this.productAdvanceEntity.CategoryName;
            txtCategory.SelectedId = this.productAdvanceEntity.CategoryId;
            // Stock quantities are shown with the business amount format.
            txtMinimumStock.Text = this.productAdvanceEntity.MinimumStock.ToString(SettingVariables.Business.AmountFormat);
            txtReorderLevel.Text = this.productAdvanceEntity.ReorderLevel.ToString(SettingVariables.Business.AmountFormat);
            txtWarrantyType.Text = this.productAdvanceEntity.WarrantyName;
            txtWarrantyType.SelectedId = this.productAdvanceEntity.WarrantyTypeId;
            txtRateMethod.SelectedId = this.productAdvanceEntity.ProductRateSelectionMethod;
            // Shows the enum name with underscores replaced by spaces, the same text the rate list
            // uses for its items.
            txtRateMethod.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(Convert.ToString((Enums.ProductRateMethodEnum)this.productAdvanceEntity.ProductRateSelectionMethod));
            // Called on every bind; it clears items and columns first, so rebinding does not
            // duplicate entries.
            BindRateMethod();
        }
        #endregion



        #region Events OF Controls

        /// <summary>
        /// Event raised when clicked on save button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveButton2_Click(object sender, EventArgs e)
        {
            // Requires the host form to be a BaseWindow. If validation fails, the entity is left
            // untouched and no event is raised.
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlLeft, false)) return;
            productAdvanceEntity.AllowPurchase = txtAllowPurchase.TextBoxBoolean;
            productAdvanceEntity.AllowSales = txtAllowSales.TextBoxBoolean;
            productAdvanceEntity.EnableSerialNumber = txtEnableSerialNumber.TextBoxBoolean;
            // A null or empty selection clears both the category id and its name.
            if (txtCategory.SelectedId != null &&
                !string.IsNullOrEmpty(Convert.ToString(txtCategory.SelectedId)))
            {
                // Category ids are parsed as Guids from the selected id's string form.
                productAdvanceEntity.CategoryId = Guid.Parse(Convert.ToString(txtCategory.SelectedId));
                productAdvanceEntity.CategoryName = txtCategory.Text;
            }
            else
            {
                productAdvanceEntity.CategoryId = null;
                productAdvanceEntity.CategoryName = String.Empty;
            }

            // A warranty is kept only while the warranty setting is on; otherwise it is cleared.
            if (SettingVariables.Product.ShowWarrantyDate && 
                txtWarrantyType.SelectedId != null &&
                !string.IsNullOrEmpty(Convert.ToString(txtWarrantyType.SelectedId)))
            {
                productAdvanceEntity.WarrantyTypeId = short.Parse(Convert.ToString(txtWarrantyType.SelectedId));
                productAdvanceEntity.WarrantyName = txtWarrantyType.Text;
            }
            else
            {
                productAdvanceEntity.WarrantyTypeId = null;
                productAdvanceEntity.WarrantyName = String.Empty;
            }
            // SelectedId holds either the short Tag of a chosen list item or the value set in
            // BindAdvance, so its string form parses as a short.
            productAdvanceEntity.ProductRateSelectionMethod = short.Parse(txtRateMethod.SelectedId.ToString());
           
            // The numeric values come from TextBoxDecimal, not from the formatted Text.
            productAdvanceEntity.ReorderLevel = txtReorderLevel.TextBoxDecimal;
            productAdvanceEntity.MinimumStock = txtMinimumStock.TextBoxDecimal;
            // The entity is already updated here, whether or not a handler is attached.
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(sender, new RenneLia.EventArguments.SaveEventArgs()
                {
                    AdditionalInfo = productAdvanceEntity,
                    DialogAnswer = DialogResult.Yes
                });
            }
        }

        /// <summary>
        /// Event raised when clicked on close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton1_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(sender, new RenneLia.EventArguments.WindowCloseEventArgs()
                {
                    Result = DialogResult.Cancel
                });
            }
        }
        #endregion

        #region Private Methods



        /// <summary>
        /// Method to BindRateMethod
        /// </summary>
        private void BindRateMethod()
        {
            // Places the list to the right of the rate box: left 0 + 372 = 372 and the same top,
            // 175.
            this.txtRateMethod.ListviewControl = this.listviewProductRateMethod;
            this.listviewProductRateMethod.Left = this.txtRateMethod.Left + this.txtRateMethod.Width;
            this.listviewProductRateMethod.Top = this.txtRateMethod.Top;
            this.listviewProductRateMethod.BringToFront();
            // Opens the list when the box gets focus, keeps its fixed items between uses and shows
            // it at its actual size.
            this.txtRateMethod.ListviewOnFocus = true;
            this.txtRateMethod.DoNotClearListViewItems = true;
            this.txtRateMethod.ShowListviewActualSize = true;

            listviewProductRateMethod.Items.Clear();
            listviewProductRateMethod.Columns.Clear();
            listviewProductRateMethod.Columns.Add("Rate Method", this.listviewProductRateMethod.Width - 20);
            // Each enum value becomes one item: the Tag is its short value, which Done parses
            // back, and the text is its name with underscores replaced by spaces.
            foreach (Enums.ProductRateMethodEnum items in Enum.GetValues(typeof(Enums.ProductRateMethodEnum)).Cast<Enums.ProductRateMethodEnum>())
            {
                ListViewItem lv = new ListViewItem()
                {
                    Tag = (short)items,
                    Text = DataTypeConversion.ReplaceUnderScoreWithSpace(items.ToString())
                };
                this.listviewProductRateMethod.Items.Add(lv);
            }
        }

        /// <summary>
        /// Method to enable the product rate method as per the settings
        /// </summary>
        private void ctlProductAdvance_Enter(object sender, EventArgs e)
        {
            // Checked again on every Enter, so the rate method is editable only while the setting
            // equals 1.
            this.txtRateMethod.Enabled = SettingVariables
            .Product.ProductRateSelectionMethod == 1;
        }
        #endregion
    }
}
