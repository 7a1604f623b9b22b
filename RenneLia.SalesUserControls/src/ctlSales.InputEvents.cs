/*
 * Handles the sales voucher control's input events, chiefly grid cell edits. Each changed cell
 * passes through three checks in order: a stock check on the quantity columns, a derived sales
 * rate under the MRP formula, and a line amount recalculation. After that a blank row is kept at
 * the grid's end. The other handlers cover the invoice number, doctor name suggestions, the
 * voucher type, a stock lookup on a background worker, the tax creation popup, and the discount
 * and round-off boxes. They share the BAL fields from CreateBALObjectInstances, the lazily built
 * list view and popup, and SelectedVoucherTypeEnum.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RenneLia.CoreControls.BindItems;
using RenneLia;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.DAL.SqlHelperDAL.Entities;
using InventoryControls.TaxControls;

namespace RenneLia.SalesUserControls {
    public partial class ctlSales : SalesBaseControl {
        #region Grid Value Changed

        /// <summary>
        /// Runs after a grid cell is validated. The blocks run in a fixed order: stock check, then
        /// rate derivation, then recalculation. CalculateItemAmount therefore sees any rate this
        /// method has just written. The stock check's early return skips both the recalculation and
        /// the blank-row step.
        /// </summary>
        void grid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e) {
            SelectedBatchAddionalInfo adInfo = null;
            // The colour is reset to black on every validation, so a red warning from an earlier
            // edit clears once the value is valid again.
            e.TextBoxControl.textBoxInput.ForeColor = Color.Black;

            // A rate typed by hand replaces the cell's ActualValue. That value may hold an earlier
            // unrounded derived rate, so the typed rate must overwrite it.
            if (e.IsValueChanged && e.ColumnName == SalesRateGridColumn) {
                ctlGistTextBox cell = (ctlGistTextBox)grid.Rows[e.RowIndex].Cells[SalesRateGridColumn].CellObject;
                cell.ActualValue = cell.TextBoxDecimal;
            }
            if (e.IsValueChanged) {
                // Only rows that carry batch information from a chosen batch are checked against
                // stock. Rows with no godown, or with an empty godown id, skip the check.
                if (e.ColumnName == QuantityGridColumn || e.ColumnName == BulkQuantityGridColumn) {
                    if (grid.Rows[e.RowIndex].AdditionalInfo != null) {
                        adInfo = (SelectedBatchAddionalInfo)grid.Rows[e.RowIndex].AdditionalInfo;
                        grid.CellValidationMessageClear();
                        if (adInfo.GodownId != null && adInfo.GodownId != null && adInfo.GodownId != Guid.Empty) {
                            Guid godownId = adInfo.GodownId.Value;
                            Guid batchId = adInfo.BatchId;
                            decimal bulkQuantity = 0;
                            decimal quantity = ((ctlGistTextBox)grid.Rows[e.RowIndex].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                            if (SettingVariables.Product.ShowUnitConversation) {
                                bulkQuantity = ((ctlGistTextBox)grid.Rows[e.RowIndex].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;
                            }
                            decimal conversionRatio = 1;

                            // Reads the batch's available stock in the godown and returns the
                            // bulk-to-unit conversion ratio through the out parameter. The method
                            // uses productSqlHelperBAL, so CreateBALObjectInstances must have run
                            // before any grid edit.
                            decimal available = productSqlHelperBAL.GetBatchTotalStock(batchId, godownId, out conversionRatio);
                            // Bulk units are converted to units before they are compared. For
                            // example, 2 bulk at a ratio of 10 plus 5 units gives 25. Against an
                            // available 20, the check below fails.
                            decimal totalQuantity = (bulkQuantity * conversionRatio) + (quantity);

                            // The warning applies only while the edited box holds a positive
                            // value, so clearing or zeroing a quantity never warns.
                            if (available < totalQuantity && e.TextBoxControl.TextBoxDecimal > decimal.Zero) {
                                e.TextBoxControl.textBoxInput.ForeColor = Color.Red;
                                // When negative stock is not allowed, the entry is cleared and
                                // focus returns to it. A message then shows the available stock,
                                // and the method returns before any recalculation.
                                if (!SettingVariables.Product.AllowNegativeStock) {
                                    e.TextBoxControl.SetFocus();

                                    e.TextBoxControl.Text = string.Empty;

                                    ShowMessage(e.TextBoxControl, GistResource.NegativeStockTitle, string.Format(GistResource.NegativeStockMsg, available.ToString(SettingVariables.Business.AmountFormat)), MessageBoxIcon.Warning);
                                    return;
                                }
                                else {
                                    // When negative stock is allowed, the entry is kept. The red
                                    // text, a cell validation message and a tooltip show the
                                    // available stock instead.
                                    grid.CellValidationMessage(e.TextBoxControl, string.Format(GistResource.NegativeStockMsg, available.ToString(SettingVariables.Business.AmountFormat)));
                                    e.TextBoxControl.ShowToolTip((string.Format(GistResource.NegativeStockMsg, available.ToString(SettingVariables.Business.AmountFormat))));
                                }
                            }
                        }
                    }
                }
            }

            if (e.IsValueChanged) {
                if (e.ColumnName == MRPGridColumn || e.ColumnName == DiscOnMRPGridColumn || e.ColumnName == Discount2AmountGridColumn || e.ColumnName == TaxGridColumn) {
                    // The rate is derived only under the MRP-wise formula with MRP shown. Under
                    // any other formula, edits to these columns go straight to recalculation.
                    if (salesFormulaEnum == Enums.SalesFormulaTypeEnum.MRPWiseRateWithDealOnFreeTax && SettingVariables.Business.ShowMRP) {
                        decimal quantity = 0;
                        ctlGistTextBox discountFloatControl = salesFormulaEnum == Enums.SalesFormulaTypeEnum.MRPWiseRateWithDealOnFreeTax ? (ctlGistTextBox)grid.Rows[e.RowIndex].Cells[DiscOnMRPGridColumn].CellObject : (ctlGistTextBox)grid.Rows[e.RowIndex].Cells[Discount2AmountGridColumn].CellObject;
                        ctlGistTextBox mrpFloatControl = (ctlGistTextBox)grid.Rows[e.RowIndex].Cells[MRPGridColumn].CellObject;
                        if (SettingVariables.Sales.ShowTaxColumn) {
                            // The tax cell is read only when the tax column is shown. Otherwise
                            // the value stays zero, and the derived rate below equals the net amount.
                            quantity = ((ctlGistTextBox)grid.Rows[e.RowIndex].Cells[TaxGridColumn].CellObject).TextBoxDecimal;
                        }
                        // The derived rate goes to the bulk rate cell when unit conversion is
                        // shown, and to the sales rate cell otherwise.
                        ctlGistTextBox grossFloatControl = SettingVariables.Product.ShowUnitConversation ? (ctlGistTextBox)grid.Rows[e.RowIndex].Cells[BulkSalesRateGridColumn].CellObject : (ctlGistTextBox)grid.Rows[e.RowIndex].Cells[SalesRateGridColumn].CellObject;
                        // Both the MRP and the discount must be positive, or the rate cell is left
                        // as it was.
                        if (mrpFloatControl.TextBoxDecimal > decimal.Zero && discountFloatControl.TextBoxDecimal > decimal.Zero) {
                            decimal DiscountPer = discountFloatControl.TextBoxDecimal;
                            decimal mrp = mrpFloatControl.TextBoxDecimal;
                            decimal netAmount = 0;
                            // The discount percent is rounded to a whole number and added to 1 as
                            // a fraction to form the divisor. For example, 12 gives 1.12, so an MRP
                            // of 112 yields a net amount of 100.
                            netAmount = DiscountPer > decimal.Zero ? (mrp / (1 + Math.Round(DiscountPer, 0) / 100)) : decimal.Zero;
                            // The tax value is divided by 100 and added to 1 to form the divisor.
                            // For example, 12 gives 0.12, then 1.12, so a net amount of 100 gives
                            // a rate of about 89.286. If the tax is zero, the rate is the net
                            // amount.
                            decimal totalRate = quantity > decimal.Zero ? (netAmount / (1 + quantity / 100)) : netAmount;
                            // The cell shows the rate to three decimals, and ActualValue keeps the
                            // unrounded value.
                            grossFloatControl.Text = totalRate.ToString("0.000");
                            grossFloatControl.ActualValue = totalRate;

                            // adInfo is taken from the row, as only the quantity branch above sets it.
                            adInfo = grid.Rows[e.RowIndex].AdditionalInfo as SelectedBatchAddionalInfo;
                            // The row's batch information also keeps the discount percent used for
                            // this rate.
                            if (adInfo != null)
                                adInfo.Discount2Percent = DiscountPer;
                        }

                    }
                }
            }

            // Any column that feeds the line amount triggers a recalculation of that row only.
            if (e.IsValueChanged) {
                if (e.ColumnName == QuantityGridColumn || e.ColumnName == BulkQuantityGridColumn
                   || e.ColumnName == SalesRateGridColumn || e.ColumnName == BulkSalesRateGridColumn
                   || e.ColumnName == DealGridColumn || e.ColumnName == DiscountGridColumn
                   || e.ColumnName == Discount2AmountGridColumn || e.ColumnName == MRPGridColumn
                   || e.ColumnName == DiscOnMRPGridColumn || e.ColumnName == TaxGridColumn || e.ColumnName == Tax2GridColumn
                   || e.ColumnName == Tax3GridColumn
                   || e.ColumnName == ChargePerQtyGridColumn || e.ColumnName == FixChargeGridColumn) {
                    CalculateItemAmount(e.RowIndex);
                }
            }
            // When the edited row is the last one, an empty row is appended, so the grid always
            // ends with a row ready for input.
            if (grid.Rows.Count == e.RowIndex + 1)
                AddGridEmptyRow(true);
        }

        #endregion

        #region Browser Methods

        /// <summary>
        /// Builds the shared BAL fields from the global user, business and year ids.
        /// productSqlHelperBAL must exist before grid_AfterValueChanged runs its stock check.
        /// </summary>
        private void CreateBALObjectInstances() {
            accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            accountOperationsSqlHelperBAL = new AccountOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        #endregion Browser Methods

        #region InvoiceNumber

        /// <summary>
        /// When the invoice box is left empty, the next bill number is filled in first. The
        /// duplicate check runs every time the box is left, whether the number was typed or
        /// generated.
        /// </summary>
        private void txtInvoiceNumber_OnLeave(object sender, TextBoxOnLeaveEventArgs e) {
            if (string.IsNullOrEmpty(txtInvoiceNumber.Text))
                SetBillNumber();
            IsDuplicateInvoiceNumber();
        }
        #endregion

        #region Doctor Name

        /// <summary>
        /// Suggests doctor names from earlier sales once the box holds at least three characters.
        /// Every key other than Enter or Tab refreshes the list. Enter and Tab hide it.
        /// PreviewKeyDown fires before the key reaches the box, so the query uses the text from
        /// before this key.
        /// </summary>
        private void txtDoctorName_OnKeyPreview(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab && txtDoctorName.Text.Length > 2) {
                // The list view is built once and then reused. Its double-click handler is
                // attached only at creation, so it never stacks.
                if (listviewDoctorName == null) {
                    listviewDoctorName = new GistListView() { Visible = false };
                    Controls.Add(listviewDoctorName);
                    listviewDoctorName.DoubleClick += new EventHandler(listviewDoctorName_DoubleClick);
                    listviewDoctorName.Columns.Clear();
                    listviewDoctorName.Width = txtDoctorName.Width;
                    listviewDoctorName.Left = this.Width - listviewDoctorName.Width;
                    // Top is the footer's top plus the box's top, minus the list's height. The
                    // list's bottom edge therefore meets that sum, and the list sits right-aligned
                    // at the control's edge.
                    listviewDoctorName.Top = txtDoctorName.Top + pnlFooter.Top - listviewDoctorName.Height;
                    listviewDoctorName.Columns.Add("Doctor Name", txtDoctorName.Width - 20);
                    listviewDoctorName.HeaderStyle = ColumnHeaderStyle.None;
                }

                ReadOnlyCollection<string> doctorNames = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDoctorFromSales(txtDoctorName.Text);
                // A null result leaves the earlier items and visibility in place. The list is
                // still filtered by the current text below.
                if (doctorNames != null) {
                    listviewDoctorName.Items.Clear();
                    ListViewItem lstViewItem;
                    foreach (string name in doctorNames) {
                        lstViewItem = new ListViewItem();
                        lstViewItem.Text = name;
                        listviewDoctorName.Items.Add(lstViewItem);
                    }
                    listviewDoctorName.Visible = true;
                    listviewDoctorName.BringToFront();
                }
                listviewDoctorName.SearchItems(txtDoctorName.Text);
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
                if (listviewDoctorName != null)
                    listviewDoctorName.Visible = false;
            }
        }

        /// <summary>
        /// Copies the first selected name into the box, hides the list and returns focus to the
        /// box. Nothing happens when no item is selected.
        /// </summary>
        void listviewDoctorName_DoubleClick(object sender, EventArgs e) {
            if (listviewDoctorName != null && listviewDoctorName.SelectedItems != null && listviewDoctorName.SelectedItems.Count > 0) {
                txtDoctorName.Text = listviewDoctorName.SelectedItems[0].Text;
                listviewDoctorName.Visible = false;
                txtDoctorName.SetFocus();
            }
        }
        #endregion

        /// <summary>
        /// Shows the result on the label passed in with the request. A negative result leaves the
        /// label's text unchanged, but the label is still made visible.
        /// </summary>
        private void backgroundWorkerProductStock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            InventoryControls.ProductBalanceParams result = (InventoryControls.ProductBalanceParams)e.Result;
            if (result.Result >= decimal.Zero) {
                result.Control.Text = String.Format(CultureInfo.InvariantCulture, "  Stock: {0}", result.Result.ToString(SettingVariables.Business.AmountFormat));
            }
            result.Control.Visible = true;
        }

        /// <summary>
        /// Runs on the worker thread and creates its own ProductSqlHelperBAL instead of using the
        /// shared field. It returns the same parameter object with Result set, so the completed
        /// handler knows which label to update.
        /// </summary>
        private void backgroundWorkerProductStock_DoWork(object sender, DoWorkEventArgs e) {
            InventoryControls.ProductBalanceParams param = (InventoryControls.ProductBalanceParams)e.Argument;
            Guid productBatchId = param.Id;
            ProductSqlHelperBAL productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            decimal result = productSqlHelperBAL.GetBatchCurrentStockInBulk(productBatchId);
            param.Result = result;
            e.Result = param;
        }

        private void txtInvoiceNumber_OnKeyPreview(object sender, PreviewKeyDownEventArgs e) {
            // Enter on an empty number fills the next bill number, as leaving the box does, before
            // the box checks that a number is given.
            if (e.KeyCode == Keys.Return && string.IsNullOrEmpty(txtInvoiceNumber.Text))
                SetBillNumber();
        }

        #region Product Method

        /// <summary>
        /// Fills the product selection list for names starting with the given text. Fast selection
        /// lists active sales-only products. Otherwise the list holds products with stock. The
        /// binder's last flag is true only in the stock mode.
        /// </summary>
        void ProductList(string productNameStart) {
            ProductSqlHelperBAL accountOperationsSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            List<ProductSqlHelperEntity> productNames = null;

            if (SettingVariables.Sales.FastProductSelection)
                productNames = accountOperationsSqlHelperBAL.GetActiveProductList(productNameStart, SettingVariables.Product.SearchByProductCode, Enums.IncludePurchaseSalesProductEnum.SalesOnly);
            else
                productNames = accountOperationsSqlHelperBAL.GetProductWithStockForSales(productNameStart, SettingVariables.Product.SearchByProductCode);
            BindListItems.BindProductForSalesList(listViewProductSelect, productNames, false,true, !SettingVariables.Sales.FastProductSelection);
            listViewProductSelect.BringToFront();
            listViewProductSelect.Visible = true;
            listViewProductSelect.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        }

        #endregion

        #region Popups
        /// <summary>
        /// Handles the answer to the yes/no prompt. The handler detaches itself first, so each
        /// prompt is handled once. The sender is expected to be the rate box; any other sender
        /// makes the method do nothing.
        /// </summary>
        void taxCreate_MessageYesNoClosedCompleted(object sender, WindowCloseEventArgs e) {
            ((BaseWindow)ParentForm).MessageYesNoClosedCompleted -= new EventHandler<WindowCloseEventArgs>(taxCreate_MessageYesNoClosedCompleted);
            ctlGistTextBox currentRateFloatControl = sender as ctlGistTextBox;

            // On OK or Yes, three lookups must all succeed: the voucher type, its tax type and
            // that type's sales duty tax classes. If any one is missing, the box keeps its text
            // and focus, and a tax-type error is shown.
            if (e.Result == DialogResult.OK || e.Result == DialogResult.Yes) {
                if (currentRateFloatControl != null) {
                    SystemOperationsSqlHelperBAL systemOperationsSqlHelperBAL = new SystemOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    VoucherTypeEntity voucherType = systemOperationsSqlHelperBAL.GetVoucherType((short)SelectedVoucherTypeEnum);
                    if (voucherType != null) {
                        if (voucherType.TaxTypeId.HasValue) {
                            ReadOnlyCollection<DutyTaxClassEntity> dutyTaxClasses = systemOperationsSqlHelperBAL.GetDutyTaxClassesForSales(voucherType.TaxTypeId.Value);
                            if (dutyTaxClasses != null && dutyTaxClasses.Count > 0) {
                                // The class with the lowest ClassId is used to open the popup.
                                DutyTaxClassEntity dutyTaxClassEntity = dutyTaxClasses.OrderBy<DutyTaxClassEntity, int>(o => o.ClassId).FirstOrDefault();
                                if (taxCreatePopupControl == null) {
                                    taxCreatePopupControl = new ctlTaxCreatePopupControl();
                                    Controls.Add(taxCreatePopupControl);
                                }
                                // The save handler is attached each time the popup opens and
                                // detached in taxCreatePopupControl_SaveAccountEvent, so a save is
                                // handled once.
                                taxCreatePopupControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(taxCreatePopupControl_SaveAccountEvent);
                                // The popup is prefilled with the voucher type, the chosen class
                                // and the typed rate. It also receives the rate box it was opened
                                // from.
                                taxCreatePopupControl.BindTaxDetails(SelectedVoucherTypeEnum, dutyTaxClassEntity.ClassId, currentRateFloatControl.TextBoxDecimal, currentRateFloatControl);
                                ((BaseWindow)ParentForm).ShowPopup(taxCreatePopupControl, currentRateFloatControl);
                                taxCreatePopupControl.Focus();
                                return;
                            }
                            else {
                                currentRateFloatControl.SetFocus();

                                ShowMessage(currentRateFloatControl, GistResource.TaxTypeUndefinedTitle, GistResource.TaxTypeUndefinedMsg, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else {
                            currentRateFloatControl.SetFocus();

                            ShowMessage(currentRateFloatControl, GistResource.TaxTypeUndefinedTitle, GistResource.TaxTypeUndefinedMsg, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else {
                        currentRateFloatControl.SetFocus();

                        ShowMessage(currentRateFloatControl, GistResource.TaxTypeUndefinedTitle, GistResource.TaxTypeUndefinedMsg, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            // This is reached only when the answer is neither OK nor Yes, because every path after
            // those answers returns. The typed rate is cleared, and the row is recalculated
            // without it.
            if (currentRateFloatControl != null) {
                currentRateFloatControl.Text = string.Empty;
                currentRateFloatControl.SetFocus();
                CalculateItemAmount(currentRateFloatControl.RowIndex);
            }
        }

        /// <summary>
        /// Closes the tax popup after a save and detaches the save handler. Focus goes back to the
        /// sender, which is cast to the text box.
        /// </summary>
        void taxCreatePopupControl_SaveAccountEvent(object sender, SaveEventArgs e) {
            if (taxCreatePopupControl != null)
                taxCreatePopupControl.SaveAccountEvent -= new EventHandler<SaveEventArgs>(taxCreatePopupControl_SaveAccountEvent);

            ((BaseWindow)ParentForm).HidePopup();
            ((ctlGistTextBox)sender).SetFocus();
        }

        #endregion Popups

        #region Sales Events

        #region SalesRoundOff
        /// <summary>
        /// Only a real change to the round-off recalculates the net amount, so leaving the box
        /// unchanged does no work.
        /// </summary>
        private void txtSalesRoundOff_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e) {
            if (e.IsValueChanged) {
                CalculateSalesNetAmount();
            }
        }
        #endregion
        #region SalesDiscount
        /// <summary>
        /// As with round-off, only a changed discount recalculates the net amount.
        /// </summary>
        private void txtSalesDiscount_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e) {
            if (e.IsValueChanged) {
                CalculateSalesNetAmount();
            }
        }
        #endregion

        #endregion Sales Events

        #region Voucher Type

        private void txtVoucherType_AfterSelect(object sender, ListAfterSelectEventArgs e) {
            if (txtVoucherType.SelectedId != null) {
                // The selected id is turned into a string and parsed as a short, so it must be an
                // integer in the short range. The bill number is then reset for the new voucher
                // type.
                SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)short.Parse(e.Id.ToString());
                SetBillNumber();
            }
        }

        #endregion

        #region General Methods

        /// <summary>
        /// When focus leaves the grid, it goes to the POS cash account if the business is POS and
        /// the POS control exists and is visible. Otherwise it goes to the sales discount box.
        /// </summary>
        void SetGridNextControl() {
            grid.NextControl = (Control)(salesPOSControl != null && salesPOSControl.Visible && SettingVariables.Business.IsPOS ? salesPOSControl.txtCashAccount : txtSalesDiscount);
        }

        /// <summary>
        /// Loads the voucher types under the parent type. With several types, the list is enabled
        /// and the first type is preselected. With exactly one, the box shows that type's name and
        /// is disabled.
        /// </summary>
        private void BindVoucherType() {
            SystemOperationsSqlHelperBAL systemOperationsBAL = new SystemOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<VoucherTypeEntity> voucherTypeEntities = systemOperationsBAL.GetVoucherTypes(ParentVoucherTypeEnum);
            if (voucherTypeEntities != null) {
                if (voucherTypeEntities.Count > 1) {
                    listviewVoucherType.Left = txtVoucherType.Left + txtVoucherType.Width + 50;
                    txtVoucherType.ListviewControl = listviewVoucherType;
                    txtVoucherType.Enabled = true;
                    txtVoucherType.BindVoucherType(voucherTypeEntities);
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)voucherTypeEntities[0].VoucherTypeId;
                    txtVoucherType.SelectedId = voucherTypeEntities[0].VoucherTypeId;
                }
                else if (voucherTypeEntities.Count == 1) {
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)voucherTypeEntities[0].VoucherTypeId;
                    txtVoucherType.SelectedId = voucherTypeEntities[0].VoucherTypeId;
                    txtVoucherType.Text = voucherTypeEntities[0].VoucherTypeName;
                    txtVoucherType.Enabled = false;
                }
                // The first entry becomes the selected entity before SetVoucherTypeEntity runs.
                // SelectedVoucherTypeEnum is set from the same entry, which the tax popup handler
                // reads later.
                selectedVoucherTypeEntity = voucherTypeEntities[0];

                SetVoucherTypeEntity();
            }
        }

        /// <summary>
        /// Sets the unit hints on a row's quantity cells. With unit conversion, the bulk quantity
        /// cell shows the sales unit name and the quantity cell shows the purchase unit name.
        /// Without it, only the quantity cell is set, with the purchase unit name.
        /// </summary>
        private void SetUnitName(int rowId, string purchaseUnitName, string salesUnitName) {
            if (SettingVariables.Product.ShowUnitConversation) {
                ctlGistTextBox bulkQuantityFloatControl = (ctlGistTextBox)grid.Rows[rowId].Cells[BulkQuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(bulkQuantityFloatControl, rowId, salesUnitName);
                ctlGistTextBox quantityFloatControl = (ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(quantityFloatControl, rowId, purchaseUnitName);
            }
            else {
                ctlGistTextBox quantityFloatControl = (ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(quantityFloatControl, rowId, purchaseUnitName);
            }
        }
        #endregion
    }
}
