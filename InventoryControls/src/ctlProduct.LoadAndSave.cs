/*
 * Loads a product into the product editing control, builds the batch and opening-stock grid, and
 * saves the edited product. LoadProduct fetches one product through ProductOperationsBAL and
 * clears the inputs. It then copies the product's fields into text boxes and ProductAdvanceEntity,
 * fills the batch grid and recomputes totals. BindBatchGrid picks grid columns from the product's
 * option boxes and the business settings, so those boxes must hold their values before it runs.
 * Save validates each panel and rejects duplicate names and bar codes. It then gathers ids and
 * opening stock from the grid, sends everything to AddUpdateProduct in one call, and passes the
 * saved id to the parent window and to SaveAccountEvent.
 */
namespace InventoryControls
{
    #region NameSpaces

    using System;
    using System.Collections.Generic;

    using System.Drawing;
    using System.Windows.Forms;

    using InventoryMasterBAL = RenneLia.BAL.Master.InventoryMastersBAL;

    using InventoryMasterEntities = RenneLia.Master.InventoryMasterEntities;

    using ProductBAL = RenneLia.BAL.Master.ProductBAL;


    using AccountMasterEntities = RenneLia.Master.Account.Entities;
    using Common = RenneLia.Common;
    using Settings = RenneLia.Common.Settings;
    using RenneLia.BAL.BusinessConfigBAL;
    using RenneLia.CustomControls;
    using RenneLia.Common.Resources;
    using RenneLia.BAL.Masters.AccountMastersBAL;
    using RenneLia.BusinessEntities;

    #endregion NameSpaces

    /// <summary>
    /// Summary description for ctlProduct.
    /// </summary>
    public partial class ctlProduct : InventoryControlBase
    {
        /// <summary>
        /// Loads the product.
        /// </summary>
        /// <param name="productId">The product id.</param>
        public void LoadProduct(Guid productId)
        {
            // A new ProductOperationsBAL is built from the global user, business and year ids.
            // Save and IsDuplicateBarCode build their own the same way, so no instance is shared
            // between calls.
            ProductBAL.ProductOperationsBAL productOperationsBAL = new ProductBAL.ProductOperationsBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
            // When GetProductEdit returns null, nothing is cleared or filled, and the control
            // keeps its current inputs and Id; only CalculateTotal still runs.
            InventoryMasterEntities.ProductEntity productEntity = productOperationsBAL.GetProductEdit(productId);
            if (productEntity != null)
            {
                // Inputs are cleared first so that values from a product loaded earlier don't
                // survive in fields this method may leave unset. Examples are discount when
                // DiscountPercentage is null, or manufacturer when none is linked.
                ClearInput();
                // Id is set before the batch lookup further down, which reads Id back rather than
                // using productId. Save also treats a non-null Id as an existing product and
                // reuses its Guid.
                this.Id = productId;
                // The option boxes are set only when ProductOption is present; otherwise they keep
                // the values ClearInput gave them.
                if (productEntity.ProductOption != null)
                {
                    //Set Product Options
                    this.txtMaintainBatch.TextBoxBoolean = productEntity.ProductOption.MaintainBatch;
                    this.txtMaintainColor.TextBoxBoolean = productEntity.ProductOption.MaintainColor;
                    this.txtMaintainSize.TextBoxBoolean = productEntity.ProductOption.MaintainSize;
                    this.txtRackWiseStock.TextBoxBoolean = productEntity.ProductOption.RackWiseStock;
                    this.txtExpiryDate.TextBoxBoolean = productEntity.ProductOption.ShowExpiry;
                    this.txtDecimalPlaces.TextBoxDecimal = productEntity.ProductOption.QuantityDecimalPlaces;
                }
                this.txtProductName.Text = productEntity.ProductName;
                this.txtAlias.Text = productEntity.Alias;
                this.txtDescription.Text = productEntity.Description;
                this.txtHSNCode.Text = productEntity.HSNCode;
                
                // Both the group text and SelectedId are set, and Save reads the group back from
                // SelectedId, not from Text.
                this.txtGroupName.Text = productEntity.ProductGroup.GroupName;
                this.txtGroupName.SelectedId = productEntity.GroupId;
                this.txtComposition.Text = productEntity.Compositions;
                this.txtIsActive.TextBoxBoolean = productEntity.IsActive;
                // Manufacturer is optional. When it is missing, the box stays cleared, and Save
                // turns the empty selection into a null manufacturer id.
                if (productEntity.Manufacturer != null)
                {
                    this.txtManufacturer.Text = productEntity.Manufacturer.MFDName;
                    this.txtManufacturer.SelectedId = productEntity.ManufacturerId;
                }
                // Missing purchase and sales tax percentages show as 0, and present ones use
                // default decimal formatting, so 12.5m shows as 12.5 under the current culture.
                // Cess below uses the business AmountFormat instead and stays empty when missing.
                this.txtPurTax.Text = System.Convert.ToString(
                    productEntity.PurTaxPercentage.HasValue ? productEntity.PurTaxPercentage.Value : 0m);
                this.txtSaleTax.Text = System.Convert.ToString(
                    productEntity.SalesTaxPercentage.HasValue ? productEntity.SalesTaxPercentage.Value : 0m);
                this.txtCess.Text =(productEntity.SCTax.HasValue) ? productEntity.SCTax.Value.ToString(Settings.SettingVariables.Business.AmountFormat) : string.Empty;
                // ProductTaxType fills the purchase tax type box and ProductTaxType1 fills the
                // sales tax type box; each is set only when its entity is present.
                if (productEntity.ProductTaxType != null)
                {
                    this.txtPurTaxType.Text = productEntity.ProductTaxType.TaxType;
                    this.txtPurTaxType.SelectedId = productEntity.PurTaxTypeId;
                }
                if (productEntity.ProductTaxType1 != null)
                {
                    this.txtSalesTaxType.Text = productEntity.ProductTaxType1.TaxType;
                    this.txtSalesTaxType.SelectedId = productEntity.SalesTaxTypeId;
                }
                // Discount is written only when present, formatted with AmountFormat; otherwise
                // the cleared value stays.
                if (productEntity.DiscountPercentage.HasValue)
                {
                    this.txtDiscount.Text = productEntity.DiscountPercentage.Value.ToString(Settings.SettingVariables.Business.AmountFormat);
                }
                // With unit conversion on, Unit goes to the bulk unit box and Unit1 to the unit
                // box. With it off, Unit goes to the single unit box and Unit1 is ignored. Save
                // mirrors this: it reads txtBulkUnit into unitId and txtUnit into bulkUnitId, so
                // each unit returns to the same argument position it came from.
                if (Settings.SettingVariables.Product.ShowUnitConversation)
                {
                    if (productEntity.Unit != null)
                    {
                        this.txtBulkUnit.SelectedId = productEntity.Unit.UnitId;
                        this.txtBulkUnit.Text = productEntity.Unit.UnitName;
                    }
                    if (productEntity.Unit1 != null)
                    {
                        this.txtUnit.Text = productEntity.Unit1.UnitName;
                        this.txtUnit.SelectedId = productEntity.Unit1.UnitId;
                    }
                }
                else if (productEntity.Unit != null)
                {
                    this.txtUnit.Text = productEntity.Unit.UnitName;
                    this.txtUnit.SelectedId = productEntity.Unit.UnitId;
                }

                // The conversion rate is shown even when conversion is off; in that case Save
                // ignores this box and sends 1.
                this.txtUnitConversionRate.Text = productEntity.UnitConversionRate.ToString();

                // These advanced options live in ProductAdvanceEntity rather than in visible
                // inputs. Save reads them back from there, so this block must run for an edited
                // product to keep them.
                ProductAdvanceEntity.AllowPurchase = productEntity.ProductOption.AllowPurchase;
                ProductAdvanceEntity.AllowSales = productEntity.ProductOption.AllowSales;
                ProductAdvanceEntity.EnableSerialNumber = productEntity.ProductOption.EnableSerialNumber;
                ProductAdvanceEntity.ProductRateSelectionMethod = productEntity.ProductOption.ProductRateSelectionMethod;
                ProductAdvanceEntity.WarrantyTypeId = productEntity.ProductOption.WarrantyTypeId;
                // A missing warranty type or category becomes an empty name, while its id is
                // copied as it stands.
                ProductAdvanceEntity.WarrantyName = (productEntity.ProductOption.WarrantyType != null) ? productEntity.ProductOption.WarrantyType.WarrantyName : string.Empty;
                ProductAdvanceEntity.CategoryId = productEntity.CategoryId;
                ProductAdvanceEntity.CategoryName = (productEntity.ProductCategory != null) ? productEntity.ProductCategory.CategoryName : string.Empty;
                // A null reorder level or minimum stock becomes 0, and Save sends that value on
                // unchanged.
                ProductAdvanceEntity.ReorderLevel = (productEntity.ReOrderLevel.HasValue) ? productEntity.ReOrderLevel.Value : 0;
                ProductAdvanceEntity.MinimumStock = (productEntity.MinStock.HasValue) ? productEntity.MinStock.Value : 0;
                // Aliases are held in lstProductAlias and passed as the last argument of
                // AddUpdateProduct when saving.
                this.lstProductAlias = productEntity.ProductAlias;

                //Bind Batch
                List<InventoryMasterEntities.ProductBatchOpeningEntity> lstProductBatchOpening = productOperationsBAL.GetProductBatchOpening(Guid.Parse(System.Convert.ToString(Id)));
                // Opening batches are fetched by the Id set above and handed to LoadBatch, which
                // fills the grid.
                this.LoadBatch(lstProductBatchOpening);
            }
            // Totals are recalculated after the grid is filled, so they reflect the loaded batch
            // rows.
            this.CalculateTotal();
        }

        /// <summary>
        /// Binds the batch grid.
        /// </summary>
        private void BindBatchGrid()
        {
            // Existing columns are cleared first, so each call rebuilds the column set instead of
            // adding to the previous one.
            this.batchGrid.ClearColumns();
            // Columns are added to this list in display order, and the grid takes the whole list
            // at the end. Every column object is created up front, but only those added to the
            // list appear.
            List<GridColumn> lstGridColumn = new List<GridColumn>();
            GridColumn gridColumnBatch = new GridColumn();
            GridColumn gridColumnBarCode = new GridColumn();
            GridColumn gridColumnColor = new GridColumn();
            GridColumn gridColumnExpDate = new GridColumn();
            GridColumn gridColumnSize = new GridColumn();
            GridColumn gridColumnGodown = new GridColumn();
            GridColumn gridColumnMfd = new GridColumn();
            GridColumn gridColumnOpeningStock = new GridColumn();
            GridColumn gridColumnPurRate = new GridColumn();
            GridColumn gridColumnSalesRate = new GridColumn();
            GridColumn gridColumnOpeningValue = new GridColumn();
            GridColumn gridColumnBulkSalesRate = new GridColumn();
            GridColumn gridColumnSalesRateB = new GridColumn();
            GridColumn gridColumnSalesRateC = new GridColumn();
            GridColumn gridColumnBulkPurRate = new GridColumn();
            GridColumn gridColumnBulkOpeningStock = new GridColumn();
            GridColumn gridColumnDeal = new GridColumn();


            GridColumn gridColumnRackNumber = new GridColumn();
            GridColumn gridColumnMRP = new GridColumn();
            GridColumn gridColumnPTR = new GridColumn();
            GridColumn gridColumnOpeningDate = new GridColumn();

            // The batch column needs both the product's own Maintain Batch box and the
            // business-wide IsBatchAllowed setting. Expiry date is nested inside, so it appears
            // only when batch is shown and the expiry box is ticked.
            if (this.txtMaintainBatch.TextBoxBoolean && Settings.SettingVariables.Product.IsBatchAllowed)
            {
                gridColumnBatch.HeaderName = BatchColumnName;
                gridColumnBatch.RequiredField = true;
                gridColumnBatch.IsFirstObject = true;
                gridColumnBatch.ColumnWidth = 130;
                lstGridColumn.Add(gridColumnBatch);


                if (this.txtExpiryDate.TextBoxBoolean)
                {
                    gridColumnExpDate.HeaderName = ExpDateColumnName;
                    gridColumnExpDate.RequiredField = true;
                    gridColumnExpDate.ValueType = GridColumn.DataType.Date;
                    gridColumnExpDate.ColumnWidth = 70;
                    lstGridColumn.Add(gridColumnExpDate);
                }
            }


            // The bar code column depends only on the business setting, not on any product box.
            // IsDuplicateBarCode reads cells by BarCodeColumnName under the same setting, so the
            // two conditions must stay in step.
            if (Settings.SettingVariables.Business.BarcodeAllowed)
            {
                gridColumnBarCode.HeaderName = BarCodeColumnName;
                gridColumnBarCode.ColumnWidth = 120;
                gridColumnBarCode.RequiredField = false;
                gridColumnBarCode.IsFirstObject = true;
                lstGridColumn.Add(gridColumnBarCode);
            }

            // Color is a lookup column. Two headers describe each list row: a visible name and a
            // hidden primary ColorId. One ListDataSourceValue per entry of lstColor supplies the
            // choices.
            if (this.txtMaintainColor.TextBoxBoolean && Settings.SettingVariables.Product.IsColorAllowed)
            {
                //Color
                gridColumnColor.HeaderName = ColorColumnName;
                gridColumnColor.ColumnWidth = 120;
                gridColumnColor.RequiredField = true;

                gridColumnColor.ListDataHeaders = new List<ListDataSourceHeader>();
                ListDataSourceHeader listDataSourceHeader = new ListDataSourceHeader();
                listDataSourceHeader.CanDisplay = true;
                listDataSourceHeader.ColumnName = "Color Name";
                listDataSourceHeader.ColumnWidth = 300;
                listDataSourceHeader.DisplayName = "Color Name";
                listDataSourceHeader.IsPrimaryField = false;
                gridColumnColor.ListDataHeaders.Add(listDataSourceHeader);

                listDataSourceHeader = new ListDataSourceHeader();
                listDataSourceHeader.CanDisplay = false;
                listDataSourceHeader.ColumnName = "ColorId";
                listDataSourceHeader.ColumnWidth = 0;
                listDataSourceHeader.DisplayName = "ColorId";
                listDataSourceHeader.IsPrimaryField = true;
                gridColumnColor.ListDataHeaders.Add(listDataSourceHeader);
                // AddEndOfList on color is true only when batch is off: batch off with color on
                // gives true, and batch on gives false.
                gridColumnColor.AddEndOfList = !this.txtMaintainBatch.TextBoxBoolean;
                gridColumnColor.ListDataRows = new List<ListDataSourceValue>();
                // Each row's dictionary keys must match the ColumnName values of the headers
                // above, "Color Name" and "ColorId".
                foreach (RenneLia.Master.InventoryMasterEntities.ColorMasterEntity colorMasterEntity in this.lstColor)
                {
                    ListDataSourceValue listDataSourceValue = new ListDataSourceValue();
                    listDataSourceValue.Values = new System.Collections.Generic.Dictionary<string, string>();
                    listDataSourceValue.Values.Add("Color Name", colorMasterEntity.ColorName);
                    listDataSourceValue.Values.Add("ColorId", System.Convert.ToString(colorMasterEntity.ColorId));
                    gridColumnColor.ListDataRows.Add(listDataSourceValue);
                }
                lstGridColumn.Add(gridColumnColor);
            }

            // Size follows the same lookup pattern as color, with its own header names and keys.
            if (this.txtMaintainSize.TextBoxBoolean && Settings.SettingVariables.Product.IsSizeAllowed)
            {
                //Size
                gridColumnSize.HeaderName = SizeColumnName;
                gridColumnSize.ColumnWidth = 120;
                gridColumnSize.RequiredField = true;

                gridColumnSize.ListDataHeaders = new List<ListDataSourceHeader>();
                ListDataSourceHeader listDataSourceHeader = new ListDataSourceHeader();
                listDataSourceHeader.CanDisplay = true;
                listDataSourceHeader.ColumnName = "Size Name";
                listDataSourceHeader.ColumnWidth = 300;
                listDataSourceHeader.DisplayName = "Size Name";
                listDataSourceHeader.IsPrimaryField = false;
                gridColumnSize.ListDataHeaders.Add(listDataSourceHeader);

                listDataSourceHeader = new ListDataSourceHeader();
                listDataSourceHeader.CanDisplay = false;
                listDataSourceHeader.ColumnName = "SizeId";
                listDataSourceHeader.ColumnWidth = 0;
                listDataSourceHeader.DisplayName = "SizeId";
                listDataSourceHeader.IsPrimaryField = true;
                gridColumnSize.ListDataHeaders.Add(listDataSourceHeader);
                // Size gets AddEndOfList only when the color box is off; otherwise the flag is
                // left unset here.
                if (!this.txtMaintainColor.TextBoxBoolean)
                {
                    gridColumnSize.AddEndOfList = true;
                }
                gridColumnSize.ListDataRows = new List<ListDataSourceValue>();
                // A null size list leaves the column with no choices rather than failing.
                if (this.lstSize != null)
                {
                    foreach (RenneLia.Master.InventoryMasterEntities.SizeMasterEntity sizeMasterEntity in this.lstSize)
                    {
                        ListDataSourceValue listDataSourceValue = new ListDataSourceValue();
                        listDataSourceValue.Values = new System.Collections.Generic.Dictionary<string, string>();
                        listDataSourceValue.Values.Add("Size Name", sizeMasterEntity.SizeName);
                        listDataSourceValue.Values.Add("SizeId", System.Convert.ToString(sizeMasterEntity.SizeId));
                        gridColumnSize.ListDataRows.Add(listDataSourceValue);
                    }
                }
                lstGridColumn.Add(gridColumnSize);
            }

            // The rack number column depends only on the product box, with no business setting
            // check.
            if (this.txtRackWiseStock.TextBoxBoolean)
            {
                gridColumnRackNumber.HeaderName = RackColumnName;
                gridColumnRackNumber.ColumnWidth = 80;
                gridColumnRackNumber.RequiredField = false;
                lstGridColumn.Add(gridColumnRackNumber);
            }

            // Godown is a required lookup column shown only when the business allows multiple
            // godowns. It is also marked IsFirstObject, as the batch and bar code columns are.
            if (Settings.SettingVariables.Business.MultipleGodownAllowed)
            {
                //Godown
                gridColumnGodown.HeaderName = GodownColumnName;
                gridColumnGodown.ColumnWidth = 120;
                gridColumnGodown.RequiredField = true;
                gridColumnGodown.IsFirstObject = true;
                // Godown gets AddEndOfList only when the color, size and batch boxes are all off.
                // These checks read the boxes alone, not the business settings.
                if (!this.txtMaintainColor.TextBoxBoolean && !this.txtMaintainSize.TextBoxBoolean && !this.txtMaintainBatch.TextBoxBoolean)
                {
                    gridColumnGodown.AddEndOfList = true;
                }

                gridColumnGodown.ListDataHeaders = new List<ListDataSourceHeader>();
                ListDataSourceHeader listDataSourceHeader = new ListDataSourceHeader();
                listDataSourceHeader.CanDisplay = true;
                listDataSourceHeader.ColumnName = "Godown Name";
                listDataSourceHeader.ColumnWidth = 300;
                listDataSourceHeader.DisplayName = "Godown Name";
                listDataSourceHeader.IsPrimaryField = false;
                gridColumnGodown.ListDataHeaders.Add(listDataSourceHeader);

                listDataSourceHeader = new ListDataSourceHeader();
                listDataSourceHeader.CanDisplay = false;
                listDataSourceHeader.ColumnName = "GodownId";
                listDataSourceHeader.ColumnWidth = 0;
                listDataSourceHeader.DisplayName = "GodownId";
                listDataSourceHeader.IsPrimaryField = true;
                gridColumnGodown.ListDataHeaders.Add(listDataSourceHeader);

                gridColumnGodown.ListDataRows = new List<ListDataSourceValue>();
                // A null godown list gives an empty choice list.
                if (this.lstGodown != null)
                {
                    foreach (GodownEntity godownEntity in this.lstGodown)
                    {
                        ListDataSourceValue listDataSourceValue = new ListDataSourceValue();
                        listDataSourceValue.Values = new System.Collections.Generic.Dictionary<string, string>();
                        listDataSourceValue.Values.Add("Godown Name", godownEntity.GodownName);
                        listDataSourceValue.Values.Add("GodownId", System.Convert.ToString(godownEntity.GodownId));
                        gridColumnGodown.ListDataRows.Add(listDataSourceValue);
                    }
                }
                lstGridColumn.Add(gridColumnGodown);
            }

            if (Settings.SettingVariables.Product.ShowMfd)
            {
                gridColumnMfd.HeaderName = MfgDateColumnName;
                gridColumnMfd.ColumnWidth = 60;
                gridColumnMfd.RequiredField = false;
                gridColumnMfd.ValueType = GridColumn.DataType.Date;
                lstGridColumn.Add(gridColumnMfd);
            }

            // With unit conversion on, bulk opening stock is added just before the plain opening
            // stock column.
            if (Settings.SettingVariables.Product.ShowUnitConversation)
            {
                gridColumnBulkOpeningStock.HeaderName = BulkOpeningStockColumnName;
                gridColumnBulkOpeningStock.ValueType = GridColumn.DataType.Double;
                gridColumnBulkOpeningStock.RequiredField = true;
                gridColumnBulkOpeningStock.ColumnWidth = 100;
                lstGridColumn.Add(gridColumnBulkOpeningStock);
            }

            // Opening stock, purchase rate, sales rate, opening date and opening value are added
            // regardless of any setting.
            gridColumnOpeningStock.HeaderName = OpeningStockColumnName;
            gridColumnOpeningStock.ValueType = GridColumn.DataType.Double;
            gridColumnOpeningStock.RequiredField = true;
            gridColumnOpeningStock.ColumnWidth = 100;
            lstGridColumn.Add(gridColumnOpeningStock);

            if (Settings.SettingVariables.Product.IsDealAllowed)
            {
                gridColumnDeal.HeaderName = DealColumnName;
                gridColumnDeal.RequiredField = false;
                gridColumnDeal.ValueType = GridColumn.DataType.Double4;
                gridColumnDeal.ColumnWidth = 70;
                gridColumnDeal.TextAlignment = GridColumn.TextAlign.Center;
                lstGridColumn.Add(gridColumnDeal);
            }

            // The purchase rate column is configured here but added after the bulk purchase rate,
            // so with conversion on the bulk rate appears first.
            gridColumnPurRate.HeaderName = PurRateColumnName;
            gridColumnPurRate.ValueType = GridColumn.DataType.Double;
            gridColumnPurRate.ColumnWidth = 100;
            gridColumnPurRate.RequiredField = true;
            if (Settings.SettingVariables.Product.ShowUnitConversation)
            {
                gridColumnBulkPurRate.HeaderName = BulkPurRateColumnName;
                gridColumnBulkPurRate.ValueType = GridColumn.DataType.Double;
                gridColumnBulkPurRate.ColumnWidth = 100;
                gridColumnBulkPurRate.RequiredField = true;
                lstGridColumn.Add(gridColumnBulkPurRate);
            }

            lstGridColumn.Add(gridColumnPurRate);

            if (Settings.SettingVariables.Product.ShowUnitConversation)
            {
                gridColumnBulkSalesRate.HeaderName = BulkSalesRateColumnName;
                gridColumnBulkSalesRate.ValueType = GridColumn.DataType.Double;
                gridColumnBulkSalesRate.ColumnWidth = 100;
                gridColumnBulkSalesRate.RequiredField = true;
                lstGridColumn.Add(gridColumnBulkSalesRate);
            }

            gridColumnSalesRate.HeaderName = SalesRateColumnName;
            gridColumnSalesRate.ValueType = GridColumn.DataType.Double;
            gridColumnSalesRate.ColumnWidth = 100;
            gridColumnSalesRate.RequiredField = true;
            lstGridColumn.Add(gridColumnSalesRate);

            // Sales rates B and C are added together, and only when MultipleSalesRate is on.
            if (Settings.SettingVariables.Product.MultipleSalesRate)
            {
                gridColumnSalesRateB.HeaderName = SalesRateBColumnName;
                gridColumnSalesRateB.ValueType = GridColumn.DataType.Double;
                gridColumnSalesRateB.ColumnWidth = 100;
                gridColumnSalesRateB.RequiredField = true;
                lstGridColumn.Add(gridColumnSalesRateB);

                gridColumnSalesRateC.HeaderName = SalesRateCColumnName;
                gridColumnSalesRateC.ValueType = GridColumn.DataType.Double;
                gridColumnSalesRateC.ColumnWidth = 100;
                gridColumnSalesRateC.RequiredField = true;
                lstGridColumn.Add(gridColumnSalesRateC);
            }

            

            
            // When MRP is shown, MRP is flagged as the last column; otherwise the plain sales rate
            // is. Opening date and opening value below also set this flag.
            if (Settings.SettingVariables.Business.ShowMRP)
            {
                gridColumnMRP.HeaderName = MRPColumnName;
                gridColumnMRP.ColumnWidth = 100;
                gridColumnMRP.RequiredField = true;
                gridColumnMRP.ValueType = GridColumn.DataType.Double;
                gridColumnMRP.IsLastColumn = true;
                lstGridColumn.Add(gridColumnMRP);
            }
            else
            {
                gridColumnSalesRate.IsLastColumn = true;
            }

            if (Settings.SettingVariables.Product.EnablePTR)
            {
                gridColumnPTR.HeaderName = PTRColumnName;
                gridColumnPTR.ColumnWidth = 90;
                gridColumnPTR.RequiredField = false;
                gridColumnPTR.ValueType = GridColumn.DataType.Double;
                lstGridColumn.Add(gridColumnPTR);
            }

            // Opening date is required, typed as a date and centred, and it comes after all the
            // optional rate columns.
            gridColumnOpeningDate.HeaderName = OpeningDateColumnName;
            gridColumnOpeningDate.RequiredField = true;
            gridColumnOpeningDate.IsLastColumn = true;
            gridColumnOpeningDate.ColumnWidth = 100;
            gridColumnOpeningDate.ValueType = GridColumn.DataType.Date;
            gridColumnOpeningDate.TextAlignment = GridColumn.TextAlign.Center;
            lstGridColumn.Add(gridColumnOpeningDate);

            // Opening value is added last and left enabled.
            gridColumnOpeningValue.HeaderName = OpeningValueColumnName;
            gridColumnOpeningValue.ValueType = GridColumn.DataType.Double;
            gridColumnOpeningValue.IsDisabled = false;
            gridColumnOpeningValue.ColumnWidth = 110;
            gridColumnOpeningValue.IsLastColumn = true;
            lstGridColumn.Add(gridColumnOpeningValue);





            // Assigning the list applies all columns at once; AddEmptyRow, given Guid.Empty, then
            // adds one row after the columns exist.
            this.batchGrid.Columns = lstGridColumn;
            this.AddEmptyRow(Guid.Empty);
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public override void Save()
        {
            // BeforeMasterSave runs and messages are hidden before validation starts; each check
            // below that fails returns early without saving.
            this.BeforeMasterSave();
            this.HideMessage();
            // Validation runs on the control itself and then on each panel in turn, always passing
            // false as the second argument. The first failure stops the save with nothing written.
            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this, false)) return;
            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this.pnlOptions, false)) return;
            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this.pnlDescription, false)) return;
            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this.pnlGroup, false)) return;
            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this.pnlTax, false)) return;

            // The name duplicate check runs before the bar code check, so a duplicate name is
            // reported first and bar codes are not checked at all.
            if (this.IsDuplicate)
            {
                this.ShowMessage(this.txtProductName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, this.txtProductName.Text), MessageBoxIcon.Error);
                return;
            }

            // IsDuplicateBarCode shows its own message, so this return adds none.
            if (this.IsDuplicateBarCode()) return;
            ProductBAL.ProductOperationsBAL productOperationsBAL = new ProductBAL.ProductOperationsBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
            // unitConversionRate starts at 1 and changes only when unit conversion is on.
            decimal unitConversionRate = 1;
            Guid? unitId = null;
            Guid? bulkUnitId = null;
            // With conversion on, the unit box supplies bulkUnitId, the bulk unit box supplies
            // unitId, and the rate comes from its box. This matches where LoadProduct put Unit and
            // Unit1.
            if (Settings.SettingVariables.Product.ShowUnitConversation)
            {
                bulkUnitId = (this.txtUnit.SelectedId == null) ? Guid.Empty : Guid.Parse(System.Convert.ToString(this.txtUnit.SelectedId));
                unitId = (this.txtBulkUnit.SelectedId == null) ? Guid.Empty : Guid.Parse(System.Convert.ToString(this.txtBulkUnit.SelectedId));
                unitConversionRate = this.txtUnitConversionRate.TextBoxDecimal;
            }
            else
            {
                // Without conversion, both unit ids come from the single unit box, so they are
                // equal, and the rate stays 1.
                unitId = (this.txtUnit.SelectedId == null) ? Guid.Empty : Guid.Parse(System.Convert.ToString(this.txtUnit.SelectedId));
                bulkUnitId = (this.txtUnit.SelectedId == null) ? Guid.Empty : Guid.Parse(System.Convert.ToString(this.txtUnit.SelectedId));
            }
            // An empty manufacturer selection becomes Guid.Empty here and is turned into null at
            // the AddUpdateProduct call; unit ids are handled the same way.
            Guid? ManufacturerId = (this.txtManufacturer.SelectedId == null) ? Guid.Empty : Guid.Parse(System.Convert.ToString(this.txtManufacturer.SelectedId));
            short? purTaxTypeId = null;
            // Tax type ids are parsed as short only when a non-empty selection exists; otherwise
            // null is sent. For example, a selected id of 3 gives purTaxTypeId 3.
            if (this.txtPurTaxType.SelectedId != null && !string.IsNullOrEmpty(this.txtPurTaxType.SelectedId.ToString()))
            {
                purTaxTypeId = short.Parse(System.Convert.ToString(this.txtPurTaxType.SelectedId));
            }
            short? salesTaxTypeId = null;
            if (this.txtSalesTaxType.SelectedId != null && !string.IsNullOrEmpty(this.txtSalesTaxType.SelectedId.ToString()))
            {
                salesTaxTypeId = short.Parse(System.Convert.ToString(this.txtSalesTaxType.SelectedId)); 
            }
            short decimalPlaces = 0;
            // TryParse leaves decimalPlaces at 0 when the text is not a valid short, such as an
            // empty box or "abc".
            short.TryParse(this.txtDecimalPlaces.Text, out decimalPlaces);
            // A non-null Id marks an existing product, and its Guid is reused. Otherwise a new
            // Guid is created here, before the opening entity is built with it.
            if (this.Id != null)
            {
                this.productId = Guid.Parse(System.Convert.ToString(Id));
            }
            else
            {
                this.productId = Guid.NewGuid();
            }
            // Opening rows are collected from the grid using the product id and defualtGodownId. A
            // null result or an empty BatchOpening list stops the save, so at least one opening
            // row is required.
            InventoryMasterEntities.ProductOpeningEntity productOpeningEntity = this.GetProductBatchOpening(this.productId, this.defualtGodownId);
            if (productOpeningEntity == null || productOpeningEntity.BatchOpening == null || productOpeningEntity.BatchOpening.Count == 0)
            {
                this.ShowMessage(this.batchGrid, GistResource.ProductInvalidOpeningStockTitle, GistResource.ProductInvalidOpeningStockMsg, MessageBoxIcon.Information);
                return;
            }
            // hasBatch needs the business setting and the product's batch box. hasExpiry also
            // needs IsExpiryDateAllowed and the expiry box. For example, batch allowed and ticked
            // with expiry unticked gives hasBatch true and hasExpiry false.
            bool hasBatch = (Settings.SettingVariables.Product.IsBatchAllowed && this.txtMaintainBatch.TextBoxBoolean) ? true
                : false;
            bool hasExpiry = (Settings.SettingVariables.Product.IsExpiryDateAllowed && this.txtMaintainBatch.TextBoxBoolean && this.txtExpiryDate.TextBoxBoolean) ? true
                : false;

            // All fields go to AddUpdateProduct in one call, including the opening entity, year
            // start date and alias list. Its return value replaces Id, so later steps and the next
            // save use the stored id. Literal zeros and nulls fill positions that have no input on
            // this control. totalValue is passed as it stands and is not recomputed here.
            Id = productOperationsBAL.AddUpdateProduct(productId, this.txtProductName.Text, this.txtAlias.Text
                    , ProductAdvanceEntity.CategoryId, (unitId == Guid.Empty) ? (Guid?)null : unitId
                    , (bulkUnitId == Guid.Empty) ? (Guid?)null : bulkUnitId
                    , (ManufacturerId == Guid.Empty) ? (Guid?)null : ManufacturerId
                    , Guid.Parse(System.Convert.ToString(this.txtGroupName.SelectedId)), this.txtDescription.Text, this.txtComposition.Text
                    , ProductAdvanceEntity.MinimumStock, ProductAdvanceEntity.ReorderLevel, this.txtIsActive.TextBoxBoolean, true, null, null, null
                    , txtDiscount.TextBoxDecimal, this.txtPurTax.TextBoxDecimal, txtSaleTax.TextBoxDecimal, txtCess.TextBoxDecimal
                    , hasBatch, hasExpiry, this.txtMaintainColor.TextBoxBoolean, this.txtMaintainSize.TextBoxBoolean
                    , this.txtRackWiseStock.TextBoxBoolean, unitConversionRate, purTaxTypeId, salesTaxTypeId, decimalPlaces
                    , this.ProductAdvanceEntity.AllowPurchase, this.ProductAdvanceEntity.AllowSales, totalValue
                    , this.ProductAdvanceEntity.WarrantyTypeId, 0, 0, 0, this.txtHSNCode.Text, this.ProductAdvanceEntity.EnableSerialNumber
                    , this.ProductAdvanceEntity.ProductRateSelectionMethod, productOpeningEntity, Common.GlobalVariables.YearStartDate
                    , lstProductAlias);

            // The cast yields null when ParentForm is null, so the window update is skipped in
            // that case; otherwise the window's Id receives the saved id and product name.
            RenneLia.BaseWindow baseWindow = (RenneLia.BaseWindow)ParentForm;
            if (baseWindow != null)
            {
                baseWindow.Id = new RenneLia.IdValue()
                {
                    Id = this.Id,
                    Text = this.txtProductName.Text
                };
            }

            // SaveAccountEvent is raised only when it has subscribers, and it carries the saved
            // id, the name, the parent window and DialogResult.OK.
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new RenneLia.EventArguments.SaveEventArgs()
                {
                    Id = this.Id,
                    Text = this.txtProductName.Text,
                    Form = (RenneLia.BaseWindow)ParentForm,
                    DialogAnswer = DialogResult.OK
                });
            }
          
            // base.Save runs last, after the id has reached the window and any listeners.
            base.Save();
            
        }


        /// <summary>
        /// Determines whether [is duplicate bar code].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is duplicate bar code]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsDuplicateBarCode()
        {
            // isDuplicate stays false when bar codes are disabled, so no rows are checked.
            bool isDuplicate = false;

            if (Settings.SettingVariables.Business.BarcodeAllowed)
            {
                ProductBAL.ProductOperationsBAL productOperationsBAL = new ProductBAL.ProductOperationsBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
                // Every non-deleted row is checked, and the loop doesn't stop at the first hit.
                // With two duplicate rows, each gets a message and the last one ends with focus.
                foreach (GridRow gridRow in this.batchGrid.Rows)
                {
                    if (!gridRow.IsDeleted)
                    {
                        // The row Tag holds the bar code's id; a null or empty Tag is sent as
                        // Guid.Empty.
                        object barCodeIdValue = gridRow.Tag;
                        // The cell object is cast to ctlGistTextBox. This relies on the bar code
                        // column existing, which BindBatchGrid adds under the same BarcodeAllowed
                        // setting.
                        ctlGistTextBox ctlGistBarCodeTextBox = (ctlGistTextBox)gridRow.Cells[BarCodeColumnName].CellObject;
                        string barcode = ctlGistBarCodeTextBox.Text;
                        // Each row triggers its own IsDuplicateBarCode call, with its id and the
                        // text in its bar code cell.
                        if (productOperationsBAL.IsDuplicateBarCode((barCodeIdValue != null && !string.IsNullOrEmpty(barCodeIdValue.ToString())) ? Guid.Parse(barCodeIdValue.ToString()) : Guid.Empty, barcode))
                        {
                            this.ShowMessage(string.Format(GistResource.DuplicateRecordMessage, BarCodeColumnName));
                            ctlGistBarCodeTextBox.SetFocus();
                            ctlGistBarCodeTextBox.ShowToolTip(string.Format(GistResource.DuplicateRecordMessage, BarCodeColumnName));
                            isDuplicate = true;

                        }

                    }
                }
            }
            return isDuplicate;
        }

    }
}
