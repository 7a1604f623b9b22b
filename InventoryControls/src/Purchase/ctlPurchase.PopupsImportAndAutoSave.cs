/*
 * Runs the side actions of the purchase voucher control: the other-details, supplier
 * purchase-order, supplier address and expenses popups, the product history panel, spreadsheet
 * import, and local auto-save with recovery. Each popup is created once on first use, shown
 * through the parent window's ShowPopup, and reports back through SaveEvent or CloseEvent handlers
 * that hide it and move focus on. The import and purchase-order handlers fill grid rows through
 * each cell's CellObject text box and put batch and godown ids in the row's AdditionalInfo. After
 * filling rows they recalculate with CalculatePurchaseNetAmount. Auto-save writes and reads one
 * intermediate entity through VoucherObjectSerializer, keyed by year and ParentVoucherTypeEnum,
 * and does nothing unless the AutoSave setting is on.
 */
using InventoryControls.PurchaseControls;
using InventoryControls.SalesControls;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Utility.ImportExportData.Classes.Entities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InventoryControls.Purchase
{
    public partial class ctlPurchase : InventoryControlBase
    {
        #region OtherDetails Events

        private void lblOtherDetails_Click(object sender, EventArgs e)
        {
            // The popup is built and its SaveEvent is wired only on the first click, so later
            // clicks reuse the same instance and the handler is never attached twice.
            if (purchaseOtherDetailsControl == null)
            {
                purchaseOtherDetailsControl = new RenneLia.CommonUserControls.ctlInvoiceOtherDetails();
                purchaseOtherDetailsControl.SaveEvent += purchaseOtherDetailsControl_SaveEvent;
                Controls.Add(purchaseOtherDetailsControl);
            }

            // The popup is rebound on every opening, so it shows the details last kept in
            // purchaseOtherDetailEntity and not text that was typed and then cancelled.
            purchaseOtherDetailsControl.BindDetails(purchaseOtherDetailEntity);
            ((RenneLia.BaseWindow)(ParentForm)).ShowPopup(purchaseOtherDetailsControl, txtNarration);
            purchaseOtherDetailsControl.Focus();
        }

        private void purchaseOtherDetailsControl_SaveEvent(object sender, SaveEventArgs e)
        {
            // Any answer other than Cancel replaces the stored details with the popup's
            // AdditionalInfo, while Cancel keeps the earlier entity; in both cases the popup is
            // hidden and focus goes back to the narration box.
            if (e.DialogAnswer != DialogResult.Cancel)
            {
                purchaseOtherDetailEntity = ((InvoiceOtherDetailEntity)e.AdditionalInfo);
            }
            ((RenneLia.BaseWindow)(ParentForm)).HidePopup();
            txtNarration.SetFocus();
        }

        #endregion OtherDetails Events

        #region Import Events

        private void lblImportExcelData_Click(object sender, EventArgs e)
        {
            // A new import form is made on each click, with the selected supplier id as its
            // template name, or an empty name when no supplier is chosen.
            importInvoiceData = new RenneLia.Utility.ImportExportData.Forms.frmImportPurchaseInvoiceData();
            importInvoiceData.TemplateName = txtSupplier.SelectedId != null ? txtSupplier.SelectedId.ToString() : string.Empty;
            importInvoiceData.OnClose += importInvoiceData_OnClose;
            importInvoiceData.ShowDialog();
        }

        private void importInvoiceData_OnClose(object sender, EventArgs e)
        {
            // The handler is detached as soon as it runs, so this import form's close event is
            // handled only once.
            importInvoiceData.OnClose -= importInvoiceData_OnClose;
            // The import form passes the parsed lines as the sender, a List of
            // ImportInvoiceEntity; a null sender means nothing was imported and the method does
            // nothing.
            if (sender != null)
            {
                try
                {
                    int currProduct = 0;
                    GridRow row;
                    Guid batchId = default(Guid);
                    // Every imported line is booked to the default godown, and any new product
                    // goes into the first product group in the list, so at least one product group
                    // must exist.
                    Guid purGodownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
                    Guid productGroupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List()[0].GroupId;
                    string batchNumber = "-";
                    string taxaccountname = string.Empty;
                    Dictionary<decimal, string> taxPercentageView = new Dictionary<decimal, string>();
                    List<ImportTaxAccountEntity> importTaxcount = new List<ImportTaxAccountEntity>();
                    ProductOperationsBAL productsBal = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    List<ImportInvoiceEntity> ImportInvoiceEntities = (List<ImportInvoiceEntity>)sender;

                    // Tax-free businesses skip the check for missing tax accounts entirely.
                    if (SettingVariables.Business.BusinessTaxType != BusinessTaxTypeEnum.TaxFree)
                    {
                        //Find Whether current product tax percentage account is exist or not
                        foreach (var temp in ImportInvoiceEntities)
                        {
                            // A line is skipped when its tax is zero or when a purchase tax
                            // account already exists for that percentage and voucher type; the
                            // dictionary keeps each missing percentage once, so three lines at 12%
                            // and one at 18% with no accounts yield two entries, "Tax 12%" and
                            // "Tax 18%".
                            if (accountOperationsBAL.IsPurchaseTaxAccountExist(temp.Tax, SelectedVoucherTypeEnum) == Guid.Empty && temp.Tax != 0)
                            {
                                if (!taxPercentageView.ContainsKey(temp.Tax))
                                {
                                    taxaccountname = string.Format("Tax {0}%", temp.Tax);
                                    taxPercentageView.Add(temp.Tax, taxaccountname);
                                    importTaxcount.Add(new ImportTaxAccountEntity() { TaxName = taxaccountname, TaxPercentage = temp.Tax });
                                }
                            }
                        }
                    }
                    // When any tax account is missing, the user must confirm in the create-tax
                    // dialog; any answer other than Yes ends the import before a single grid row
                    // is touched.
                    if (taxPercentageView.Count > 0 && SettingVariables.Business.BusinessTaxType != BusinessTaxTypeEnum.TaxFree)
                    {
                        //Create New Tax Accounts From XL Data
                        InventoryControls.PurchaseControls.frmImportCreateTax frmCreateTax = new InventoryControls.PurchaseControls.frmImportCreateTax();
                        frmCreateTax.BindTax(importTaxcount,SelectedVoucherTypeEnum);
                        if (frmCreateTax.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // The wait indicator is hidden in the finally block, so it clears even when a
                    // line fails and the exception is rethrown to the caller.
                    try
                    {
                        ((RenneLia.BaseWindow)(ParentForm)).ShowWait();
                        // Refresh makes the wait indicator paint before the long loop runs.
                        Refresh();
                        foreach (var importInvoiceEntity in ImportInvoiceEntities)
                        {
                            // Lines without a product name are skipped and do not advance
                            // currProduct.
                            if (!string.IsNullOrEmpty(importInvoiceEntity.ProductName))
                            {
                                // The first product fills the grid's last row, the empty entry
                                // row, and each later product first appends a new empty row; a
                                // grid holding one blank row and an import of three products ends
                                // with that row plus two new ones filled.
                                if (currProduct != 0)
                                {
                                    row = AddGridEmptyRow(false);
                                }
                                else
                                {
                                    row = grid.Rows[grid.Rows.Count - 1];
                                }

                                if (RenneLia.Common.Settings.SettingVariables.Product.IsBatchAllowed)
                                {
                                    ((ctlGistTextBox)row.Cells[RenneLia.Common.Settings.SettingVariables.Product.BatchCaption].CellObject).Text = importInvoiceEntity.BatchNumber;
                                }
                                // A missing expiry or manufacturing date, or one equal to
                                // DateTime.MinValue, becomes the current date, so the batch and
                                // opening records below always get a real date.
                                importInvoiceEntity.ExpDate = importInvoiceEntity.ExpDate ?? GlobalVariables.CurrentDate;
                                importInvoiceEntity.ExpDate = importInvoiceEntity.ExpDate != null && importInvoiceEntity.ExpDate != DateTime.MinValue ? importInvoiceEntity.ExpDate : GlobalVariables.CurrentDate;
                                importInvoiceEntity.MfgDate = importInvoiceEntity.MfgDate ?? GlobalVariables.CurrentDate;
                                importInvoiceEntity.MfgDate = importInvoiceEntity.MfgDate != null && importInvoiceEntity.MfgDate != DateTime.MinValue ? importInvoiceEntity.MfgDate : GlobalVariables.CurrentDate;

                                // This opening record has zero quantity and amount;
                                // AddUpdateProduct receives it only when the product has to be
                                // created.
                                List<ProductBatchOpeningEntity> batchOpening = new List<ProductBatchOpeningEntity>();
                                batchOpening.Add(new ProductBatchOpeningEntity()
                                {
                                    BatchNumber = batchNumber,
                                    ExpDate = importInvoiceEntity.ExpDate ?? GlobalVariables.CurrentDate,
                                    MfgDate = importInvoiceEntity.MfgDate ?? GlobalVariables.CurrentDate,
                                    Deal = importInvoiceEntity.Deal,
                                    IsActive = true,
                                    GodownId = purGodownId,
                                    MRP = importInvoiceEntity.MRP,
                                    PurchaseRate = importInvoiceEntity.PurchaseRate,
                                    SalesRate = importInvoiceEntity.SalesRate,
                                    YearId = GlobalVariables.YearId,
                                    BusinessId = GlobalVariables.BusinessId,
                                    OpeningDate = DateTime.Now,
                                    OpeningQuantity = 0,
                                    BarCode = string.Empty,
                                    IsEstimate = false,
                                    Amount = 0
                                });

                                ProductOpeningEntity openingEntity = new ProductOpeningEntity()
                                {
                                    BusinessId = GlobalVariables.BusinessId,
                                    YearId = GlobalVariables.YearId,
                                    VoucherTypeId = (short)VoucherTypeEnum.OpeningStock,
                                    GrandTotal = 0,
                                    IsEstimate = false,
                                    LineItemTotal = 0,
                                    BatchOpening = batchOpening
                                };

                                // A blank batch number on the line becomes "-".
                                batchNumber = !string.IsNullOrEmpty(importInvoiceEntity.BatchNumber) ? importInvoiceEntity.BatchNumber : "-";
                                // Products are matched by exact name and the first match is
                                // reused; otherwise a new product is created using the batch and
                                // expiry flags from settings, the taxable, tax-inclusive types,
                                // and the opening record above.
                                var Product = productsBal.GetProductNameEqual(importInvoiceEntity.ProductName);
                                Guid productId;
                                if (Product == null || Product.Count == 0)
                                {
                                    productId = productsBal.AddUpdateProduct(Guid.Empty, importInvoiceEntity.ProductName, string.Empty, null, null, null, null, productGroupId, string.Empty, string.Empty, 0, 0, true, true, null, null, null, 0, 0, 0, 0, SettingVariables.Product.IsBatchAllowed, SettingVariables.Product.IsExpiryDateAllowed, false, false, false, 1, (short)ProductTaxTypeEnum.Taxable, (short)TaxTypeEnum.TaxInclusive, (short)0, true, true, 0, null, 0, 0, 0, string.Empty, false, (short)ProductRateMethodEnum.Product_Master, openingEntity, GlobalVariables.CurrentDate, null);
                                }
                                else
                                {
                                    productId = Product[0].ProductId;
                                }

                                // The batch is added or updated with the line's purchase, sales,
                                // MRP and PTR rates, and its returned id goes into the row's
                                // AdditionalInfo, which ties the grid line to that batch and to
                                // the default godown.
                                batchId = productsBal.AddUpdateBatch(productId, null, batchNumber, importInvoiceEntity.ExpDate ?? GlobalVariables.CurrentDate, importInvoiceEntity.MfgDate ?? System.DateTime.Now, null, null, importInvoiceEntity.PurchaseRate, importInvoiceEntity.SalesRate, importInvoiceEntity.PurchaseRate, importInvoiceEntity.SalesRate, importInvoiceEntity.SalesRate, importInvoiceEntity.SalesRate, importInvoiceEntity.MRP, importInvoiceEntity.PTR, string.Empty, true, true);

                                // Setting both the text and SelectedId marks the product cell as a
                                // chosen product and not just typed text.
                                ctlGistTextBox ctlProduct = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;
                                ctlProduct.Text = importInvoiceEntity.ProductName;
                                ctlProduct.SelectedId = productId;

                                // The sales rate cell is filled only when settings allow sales
                                // rate entry, just as batch, deal and MRP cells are filled only
                                // when their settings are on.
                                if (SettingVariables.Purchase.AllowSalesRateEntry)
                                {
                                    ((ctlGistTextBox)row.Cells[SalesRateGridColumn].CellObject).Text = importInvoiceEntity.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                                }
                                ctlGistTextBox ctlQuantity = (ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject;
                                ctlGistTextBox ctlTax = (ctlGistTextBox)row.Cells[TaxGridColumn].CellObject;
                                ctlGistTextBox ctlDiscount = (ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject;
                                // The tax cell is filled only for a positive tax, and the account
                                // is looked up again here because the create-tax dialog may have
                                // just added it.
                                if (importInvoiceEntity.Tax > 0)
                                {
                                    Guid accountId = accountOperationsBAL.IsPurchaseTaxAccountExist(importInvoiceEntity.Tax, SelectedVoucherTypeEnum);
                                    ctlTax.Text = importInvoiceEntity.Tax.ToString(SettingVariables.Business.AmountFormat);
                                    ctlTax.SelectedId = accountId;
                                }

                                ctlDiscount.Text = importInvoiceEntity.Discount.ToString(SettingVariables.Business.AmountFormat);
                                ctlGistTextBox ctlRate = (ctlGistTextBox)row.Cells[PurRateGridColumn].CellObject;
                                ctlRate.Text = importInvoiceEntity.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                                ctlQuantity.Text = importInvoiceEntity.Quantity.ToString(SettingVariables.Business.AmountFormat);

                                if (SettingVariables.Product.IsDealAllowed)
                                {
                                    ((ctlGistTextBox)row.Cells[DealGridColumn].CellObject).Text = importInvoiceEntity.Deal;
                                }

                                if (SettingVariables.Business.ShowMRP)
                                {
                                    ((ctlGistTextBox)row.Cells[MRPGridColumn].CellObject).Text = importInvoiceEntity.MRP.ToString(SettingVariables.Business.AmountFormat);
                                }

                                PurchaseGridAdditionalInfo info = new PurchaseGridAdditionalInfo();
                                info.BatchId = batchId;
                                info.GodownId = (Guid)purGodownId;
                                row.AdditionalInfo = info;
                                // The row filled for this product is recalculated by its own grid
                                // index, so earlier lines in the grid are not recalculated instead.
                                CalculateLineItemTotal(row.RowIndex);
                                // currProduct counts the filled lines, and it decides whether the
                                // next product reuses the last row or appends a new one.
                                currProduct++;
                            }
                        }
                        // A trailing empty row is left for manual entry, and the net amount is
                        // worked out once after all lines are in.
                        AddGridEmptyRow(false);
                        CalculatePurchaseNetAmount();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        ((RenneLia.BaseWindow)(ParentForm)).HideWait();
                    }
                }
                catch (Exception e1)
                {
                    throw e1;
                }
            }
        }
        #endregion Import Events

        #region Others

        private void normalPanel2_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion
        
        #region PurchaseOrder Events

        private void lblPurchaseOrder_Click(object sender, EventArgs e)
        {
            // Purchase orders belong to a supplier, so with no supplier selected focus moves to
            // the supplier box and no popup opens.
            if (txtSupplier.SelectedId == null)
            {
                txtSupplier.SetFocus();
                return;
            }
            // As with the other popups, it is built and its Save and Close events are wired only
            // on the first click.
            if (supplierPurchaseOrdersControl == null)
            {
                supplierPurchaseOrdersControl = new InventoryControls.PurchaseControls.ctlSupplierPurchaseOrders();
                supplierPurchaseOrdersControl.SaveEvent += SupplierPurchaseOrdersControl_SaveEvent;
                supplierPurchaseOrdersControl.CloseEvent += SupplierPurchaseOrdersControl_CloseEvent;
                Controls.Add(supplierPurchaseOrdersControl);
            }

            ((RenneLia.BaseWindow)(ParentForm)).ShowPopup(supplierPurchaseOrdersControl, txtFormula);
            // The orders are bound after the popup is shown, using the supplier id parsed as a
            // Guid and the supplier name.
            supplierPurchaseOrdersControl.BindPurchaseOrders(Guid.Parse(txtSupplier.SelectedId.ToString()), txtSupplier.Text);
        }

        private void SupplierPurchaseOrdersControl_CloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((RenneLia.BaseWindow)(ParentForm)).HidePopup();
            // Closing without saving hides the popup and sends focus back to the supplier box.
            txtSupplier.SetFocus();
        }

        private void SupplierPurchaseOrdersControl_SaveEvent(object sender, SaveEventArgs e)
        {
            // Only OK or Yes adds the chosen order items; other answers just hide the popup,
            // though the net amount is still recalculated.
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                Guid purGodownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
                productOperationsBAL = new RenneLia.BAL.Master.ProductBAL.ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                foreach (PurchaseOrderItemEntity product in (List<PurchaseOrderItemEntity>)e.AdditionalInfo)
                {
                    // Each item fills the grid's current last row and then appends a fresh empty
                    // row, so the items land after the existing lines, one per row, with an empty
                    // row left at the end.
                    GridRow row = grid.Rows[grid.Rows.Count - 1];
                    ctlGistTextBox ctlProduct = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;
                    ctlProduct.Text = product.ProductName;
                    ctlProduct.SelectedId = product.ProductId;
                    // Order items carry no batch, so each row uses the product's default batch and
                    // puts its batch id, product id, batch number and the default godown in
                    // AdditionalInfo.
                    ProductBatchEntity DefaultBatch = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductDefaultBatch(product.ProductId);
                    row.AdditionalInfo = new PurchaseGridAdditionalInfo()
                    {
                        BatchId = DefaultBatch.BatchId,
                        ProductId = DefaultBatch.ProductId,
                        BatchNumber = DefaultBatch.BatchNumber,
                        GodownId = (Guid)purGodownId
                    };
                    ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).Text = product.Quantity.ToString(SettingVariables.Business.AmountFormat);
                    ((ctlGistTextBox)row.Cells[PurRateGridColumn].CellObject).Text = product.Rate.ToString(SettingVariables.Business.AmountFormat);
                    ((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).Text = product.Amount.ToString(SettingVariables.Business.AmountFormat);
                    AddGridEmptyRow(false);
                }
            }
            CalculatePurchaseNetAmount();
            ((RenneLia.BaseWindow)(ParentForm)).HidePopup();
            txtFormula.SetFocus();
        }

        #endregion PurchaseOrder Events

        #region State Sales

        private void lblLocalOrInterstatePurchase_Click(object sender, EventArgs e)
        {
            // Both labels open the same supplier address popup.
            lblStateAndTaxNumber_Click(sender, e);
        }

        private void lblStateAndTaxNumber_Click(object sender, EventArgs e)
        {
            // The popup opens only when a supplier with a non-empty id is selected; the account is
            // reloaded on each opening, so it shows current address and tax details.
            if (txtSupplier.SelectedId != null && !string.IsNullOrEmpty(txtSupplier.SelectedId.ToString()))
            {
                Guid customerId = Guid.Parse(txtSupplier.SelectedId.ToString());
                AccountEntity account = accountOperationsBAL.GetAccount(customerId, SettingVariables.Business.ExciseAllowed, true, true, true, true);
                ShowSupplierAddessPopup(account);
            }
        }

        #endregion State Sales

        private void txtInvoiceNumber_Load(object sender, EventArgs e)
        {
        }

        #region Expences

        private void btnExpenses_Click(object sender, EventArgs e)
        {
            // The interstate flag is set before binding so the popup uses the matching tax split,
            // and it is bound with the current expense list, basic total and line item total.
            expencesEntryControl.IsInterstate = isInterstatePurchase;
            ((RenneLia.BaseWindow)(ParentForm)).ShowPopup(expencesEntryControl, txtNarration);
            expencesEntryControl.BindExpences(lstExpences, basicTotal, purchaseLineItemTotal);
            expencesEntryControl.Focus();
        }

        private void SetExpensesLabel()
        {
            // Interstate purchases show one IGST expense total and hide the second label; local
            // purchases show CGST and SGST in two labels, giving text such as "Exp.CGST:" followed
            // by the amount in the business amount format.
            expencesEntryControl.IsInterstate = isInterstatePurchase;
            lblExpensesTotal.Text = string.Format("Exp.Total:{0}", expensesTotal.ToString(SettingVariables.Business.AmountFormat));
            if (isInterstatePurchase)
            {
                lblExpensesTax1Total.Text = string.Format("Exp.IGST:{0}", expensesIGSTTotal.ToString(SettingVariables.Business.AmountFormat));
                lblExpensesTax2Total.Visible = false;
            }
            else
            {
                lblExpensesTax1Total.Text = string.Format("Exp.CGST:{0}", expensesCGSTTotal.ToString(SettingVariables.Business.AmountFormat));
                lblExpensesTax2Total.Text = string.Format("Exp.SGST:{0}", expensesSGSTTotal.ToString(SettingVariables.Business.AmountFormat));
                lblExpensesTax2Total.Visible = true;
            }
        }

        #endregion Expences

        #region AutoSave

        /// <summary>
        /// Save the unsaved voucher locally if the option is enabled in settings
        /// </summary>
        private void SaveIntermediateData()
        {
            // Nothing is written when AutoSave is off in the business settings.
            if (SettingVariables.Business.AutoSave)
            {
                PurchaseIntermediateSaveEntity salesIntermediateEntity = new PurchaseIntermediateSaveEntity();
                salesIntermediateEntity.InvoiceNumber = txtInvoiceNumber.Text;
                salesIntermediateEntity.Narration = txtNarration.Text;
                salesIntermediateEntity.Expenses = Expenses;
                // The draft holds the invoice number, narration, expenses and grid items, plus the
                // invoice date only when one is entered.
                salesIntermediateEntity.PurchaseItems = GetPurchaseItems();

                if (txtInvoiceDate.TextBoxDate.HasValue)
                {
                    salesIntermediateEntity.InvoiceDate = (DateTime)txtInvoiceDate.TextBoxDate;
                }
                // PurchaseId is set only when Id holds a non-empty value that parses as a Guid, so
                // an unsaved new voucher's draft has no purchase id.
                if (Id != null && !string.IsNullOrEmpty(Convert.ToString(Id)))
                {
                    salesIntermediateEntity.PurchaseId = Guid.Parse(Convert.ToString(Id));
                }
                // The draft is stored under the year and ParentVoucherTypeEnum, the same keys
                // LoadIntermediateSavedData reads it back with.
                new VoucherObjectSerializer().IntermediateVoucherSave(salesIntermediateEntity, GlobalVariables.YearId, ParentVoucherTypeEnum);
            }
        }

        private void LoadIntermediateSavedData()
        {
            // Recovery runs only with AutoSave on and only when a stored draft is found.
            if (SettingVariables.Business.AutoSave)
            {
                PurchaseIntermediateSaveEntity salesIntermediateEntity = new VoucherObjectSerializer().GetIntermediateSavedVoucher<PurchaseIntermediateSaveEntity>(GlobalVariables.YearId, ParentVoucherTypeEnum);
                if (salesIntermediateEntity != null)
                {
                    // When the draft belongs to a saved purchase, that voucher is loaded first;
                    // after that the grid is cleared and rebuilt, and the draft's header fields,
                    // expenses and items overwrite what was loaded.
                    if (salesIntermediateEntity.PurchaseId != null && salesIntermediateEntity.PurchaseId != Guid.Empty)
                    {
                        Id = salesIntermediateEntity.PurchaseId;
                        LoadPurchase((Guid)salesIntermediateEntity.PurchaseId);
                    }
                    grid.ClearRows();
                    BindGrid(true);
                    txtNarration.Text = salesIntermediateEntity.Narration;
                    txtInvoiceNumber.Text = salesIntermediateEntity.InvoiceNumber;
                    txtInvoiceDate.TextBoxDate = salesIntermediateEntity.InvoiceDate;
                    lstExpences = salesIntermediateEntity.Expenses;
                    LoadPurchaseItem(salesIntermediateEntity.PurchaseItems);
                    // Totals are recalculated from the restored items, and a message at the
                    // invoice date tells the user that unsaved data was recovered.
                    CalculatePurchaseNetAmount();
                    ShowMessage(txtInvoiceDate, "Recovery of unsaved data", "Direct software shutdown. Unsaved data loaded.", MessageBoxIcon.Hand);
                }
            }
        }

        #endregion AutoSave
	
	#region Product history

        private void lblAllHistory_Click(object sender, EventArgs e)
        {
            // The product label's Tag holds the ProductEntity of the product last shown; when it
            // is empty there is nothing to show and the click is ignored.
            if (lblLastPurchaseProductName.Tag == null)
            {
                return;
            }
            ProductEntity product = (ProductEntity)lblLastPurchaseProductName.Tag;
            // The history panel is built once and added to the parent form, not to this control,
            // placed at this control's left edge with its bottom lined up with this control's
            // bottom.
            if (productPurchaseSalesHistoryControl == null)
            {
                productPurchaseSalesHistoryControl = new InventoryControls.SalesControls.ctlProductPurchaseSalesHistory();
                ParentForm.Controls.Add(productPurchaseSalesHistoryControl);
                productPurchaseSalesHistoryControl.Left = Left;
                productPurchaseSalesHistoryControl.Top = Top + Height - productPurchaseSalesHistoryControl.Height;
            }
            // The focused control is kept in the panel's Tag; when nothing has focus, the Tag from
            // an earlier opening is left as it is.
            if (ActiveControl != null)
            {
                productPurchaseSalesHistoryControl.Tag = ActiveControl;
            }
            // History is loaded by product id each time, with the label text used as the product's
            // display name.
            productPurchaseSalesHistoryControl.LoadHistory(product.ProductId, lblLastPurchaseProductName.Text);
            productPurchaseSalesHistoryControl.Visible = true;
            productPurchaseSalesHistoryControl.BringToFront();
            productPurchaseSalesHistoryControl.Focus();
        }

		#endregion Product history
    }
}
