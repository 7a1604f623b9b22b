/*
 * Edits one purchase order at a time. The constructor binds the supplier combo and the grid's
 * product column, then resets the entry. LoadOrder fills the header and grid from a stored order.
 * Save checks the grid, builds the header and line entities and passes them to the BAL. orderId
 * and statusId carry the loaded order between these calls: a null orderId means a new order, which
 * is sent as Guid.Empty, and ClearEntry resets both. After a save the preview opens, then the form
 * clears, or closes when CloseAfterSave is set, while CalculateTotal keeps row amounts and the
 * total label in step with edits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BaseForm;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Settings;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Order.OrderEntities;

namespace RenneLia.Forms.InventoryForms.OrderForms
{
    /// <summary>
    /// Purchase order entry: supplier, dates and the ordered products with quantity and rate,
    /// saved, altered, deleted and listed through the purchase order BAL. An order posts no stock
    /// or ledger; it is pending until a purchase takes it.
    /// </summary>
    public partial class frmPurchaseOrder : BaseEntryFormWrapper
    {
        /// <summary>
        /// Built with the global user, business and year ids; used for get, save, delete, the
        /// duplicate check and the next order number.
        /// </summary>
        private PurchaseOrderOperationsBAL purchaseOrderBAL;
        /// <summary>
        /// Id of the loaded or just saved order, null while a new order is entered; it is parsed
        /// through ToString wherever a Guid is needed.
        /// </summary>
        private object orderId;
        /// <summary>
        /// Written back on save, so an altered order keeps the status it was loaded with while a
        /// new one is saved as Pending.
        /// </summary>
        private short statusId = (short)Enums.OrderStatusEnum.Pending;

        public frmPurchaseOrder()
        {
            InitializeComponent();
            purchaseOrderBAL = new PurchaseOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CanSearch = false;
            CanPrint = false;
            CanClear = true;
            CanList = true;
            CanDelete = true;
            // Binding the supplier list selects its first account; the ClearInput that follows
            // sets the index back to -1 so a new order starts with no supplier.
            BindLists();
            ClearInput();
        }

        /// <summary>
        /// Loads a saved order for alteration (from the purchase order list).
        /// </summary>
        public void LoadOrder(Guid id)
        {
            // A null result leaves whatever entry is on screen untouched.
            PurchaseOrderEntity order = purchaseOrderBAL.Get(id);
            if (order == null)
            {
                ShowMessage(this, "Purchase Order", "The order was not found.", MessageBoxIcon.Error);
                return;
            }
            // Empties the grid and resets orderId and statusId first, so the rows below go into an
            // empty grid and no earlier state leaks in.
            ClearEntry();
            orderId = order.OrderId;
            cboSupplier.SelectedValue = order.SupplierId;
            dtpOrderDate.Value = order.OrderDate;
            // An unchecked due date picker stands for no due date; Save reads Checked back to
            // store null.
            dtpDueDate.Checked = order.DueDate.HasValue;
            if (order.DueDate.HasValue)
            {
                dtpDueDate.Value = order.DueDate.Value;
            }
            txtOrderNumber.Text = order.OrderNumber;
            txtNarration.Text = order.Narration;
            txtTerms.Text = order.Terms;
            statusId = order.StatusId;
            // Rows follow SequenceNumber, and a null line list adds none; the stored line id goes
            // into colId so Save sends it back instead of Guid.Empty.
            foreach (PurchaseOrderLineItemEntity line in (order.PurchaseOrderLineItems ?? new List<PurchaseOrderLineItemEntity>()).OrderBy(o => o.SequenceNumber))
            {
                int index = gridItems.Rows.Add();
                DataGridViewRow row = gridItems.Rows[index];
                row.Cells[colId.Index].Value = line.Id;
                row.Cells[colProduct.Index].Value = line.ProductId;
                // Written as current-culture text because ToDecimal reads cells back with the same
                // culture.
                row.Cells[colQuantity.Index].Value = line.Quantity.ToString(CultureInfo.CurrentCulture);
                row.Cells[colRate.Index].Value = line.Rate.ToString(CultureInfo.CurrentCulture);
                row.Cells[colAmount.Index].Value = line.Amount.ToString(CultureInfo.CurrentCulture);
                row.Cells[colNarration.Index].Value = line.Narration;
            }
            // Recomputes each row amount from quantity and rate, replacing the stored amounts just
            // written, and sets the total label.
            CalculateTotal();
            // Setting Id gives Print and PrintPreview an order to open.
            this.Id = new IdValue { Id = orderId, Text = order.OrderNumber };
        }

        protected override void ClearInput()
        {
            // With CloseAfterSave set, clearing closes the window instead of resetting it.
            if (CloseAfterSave)
            {
                this.Close();
                return;
            }
            ClearEntry();
            base.ClearInput();
        }

        protected override void Delete()
        {
            // Only a loaded order can be deleted; with orderId null nothing reaches the BAL.
            if (orderId != null)
            {
                DeleteResult result = purchaseOrderBAL.Delete(Guid.Parse(orderId.ToString()));
                if (result.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    // Clearing Id along with the entry stops F5 from previewing the deleted order.
                    this.Id = null;
                    ClearEntry();
                }
                else
                {
                    ShowMessage(this, "Purchase Order", result.Message ?? "The order could not be deleted.", MessageBoxIcon.Error);
                }
            }
            base.Delete();
        }

        protected override void List()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase_Order_List, true);
            base.List();
        }

        /// <summary>
        /// The saved order opens in its preview, as a saved sales order does.
        /// </summary>
        protected override void AfterSave()
        {
            // Runs before base.AfterSave; Save sets Id beforehand so the preview receives the new
            // order.
            PrintPreview();
            base.AfterSave();
        }

        protected override void PrintPreview()
        {
            RenneLia.ReportForms.Invoices.frmPurchaseOrderPreview frmOrder = (RenneLia.ReportForms.Invoices.frmPurchaseOrderPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.PurchaseOrderPreview, true);
            // Needs Id set, as LoadOrder and Save do before any preview.
            frmOrder.PrintInvoice(Guid.Parse(this.Id.Id.ToString()));
            base.PrintPreview();
        }

        protected override void Print()
        {
            // F5 opens the preview of the order loaded or just saved.
            if (this.Id != null)
                PrintPreview();
            base.Print();
        }

        private void ClearEntry()
        {
            orderId = null;
            statusId = (short)Enums.OrderStatusEnum.Pending;
            gridItems.Rows.Clear();
            cboSupplier.SelectedIndex = -1;
            // Uses GlobalVariables.CurrentDate, or today while that is still DateTime.MinValue;
            // the due date starts equal to it but unchecked.
            dtpOrderDate.Value = GlobalVariables.CurrentDate == DateTime.MinValue ? DateTime.Today : GlobalVariables.CurrentDate.Date;
            dtpDueDate.Value = dtpOrderDate.Value;
            dtpDueDate.Checked = false;
            // Proposes the next number from the BAL's maximum sequence as plain invariant digits;
            // the user may change it, and Save checks it for duplicates.
            txtOrderNumber.Text = purchaseOrderBAL.GetMaxOrderSequence().ToString(CultureInfo.InvariantCulture);
            txtNarration.Text = string.Empty;
            txtTerms.Text = string.Empty;
            CalculateTotal();
        }

        private void BindLists()
        {
            // Only active accounts of the sundry creditors type are offered as suppliers.
            List<AccountEntity> accounts = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAllActiveAccounts()
                .Where(w => w.AccountTypeId == (short)Enums.AccountTypeEnum.SundryCreditors).ToList();
            cboSupplier.DisplayMember = "AccountName";
            cboSupplier.ValueMember = "AccountId";
            cboSupplier.DataSource = accounts;
            // Each product cell's value is the ProductId Guid that Save reads back.
            List<ProductEntity> products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetActiveProducts().ToList();
            colProduct.DisplayMember = "ProductName";
            colProduct.ValueMember = "ProductId";
            colProduct.DataSource = products;
        }

        private void Save()
        {
            // SelectedValue is a Guid only when a supplier is picked; at index -1 it is null and
            // the check fails.
            if (!(cboSupplier.SelectedValue is Guid))
            {
                ShowMessage(cboSupplier, "Purchase Order", "Select the supplier.", MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrWhiteSpace(txtOrderNumber.Text))
            {
                ShowMessage(txtOrderNumber, "Purchase Order", "Enter the order number.", MessageBoxIcon.Error);
                return;
            }
            // A new order uses Guid.Empty both for the duplicate check and as OrderId in the saved
            // entity.
            Guid id = orderId != null ? Guid.Parse(orderId.ToString()) : Guid.Empty;
            // The order's own id is passed with the trimmed number.
            if (purchaseOrderBAL.IsDuplicate(id, txtOrderNumber.Text.Trim()))
            {
                ShowMessage(txtOrderNumber, "Purchase Order", string.Format("Order number {0} already exists.", txtOrderNumber.Text.Trim()), MessageBoxIcon.Error);
                return;
            }
            List<PurchaseOrderLineItemEntity> lines = new List<PurchaseOrderLineItemEntity>();
            foreach (DataGridViewRow row in gridItems.Rows)
            {
                // Skips the grid's blank entry row.
                if (row.IsNewRow)
                {
                    continue;
                }
                object productId = row.Cells[colProduct.Index].Value;
                // Blank or unreadable cells count as 0.
                decimal quantity = ToDecimal(row.Cells[colQuantity.Index].Value);
                decimal rate = ToDecimal(row.Cells[colRate.Index].Value);
                // A row with no product and no quantity, such as one with only a rate or narration
                // typed, is skipped. A row with a product but quantity 0, or a quantity but no
                // product, stops the save and reports its 1-based line number.
                if (!(productId is Guid) && quantity == 0)
                {
                    continue;
                }
                if (!(productId is Guid) || quantity <= 0)
                {
                    ShowMessage(gridItems, "Purchase Order", string.Format("Select the product and a quantity above zero on line {0}.", row.Index + 1), MessageBoxIcon.Error);
                    return;
                }
                object lineId = row.Cells[colId.Index].Value;
                // Amount is rounded to two places, e.g. quantity 2.5 at rate 10.333 gives 25.8325,
                // stored as 25.83.
                lines.Add(new PurchaseOrderLineItemEntity
                {
                    Id = lineId is Guid ? (Guid)lineId : Guid.Empty,
                    ProductId = (Guid)productId,
                    Quantity = quantity,
                    Rate = rate,
                    Amount = Math.Round(quantity * rate, 2),
                    Narration = Convert.ToString(row.Cells[colNarration.Index].Value, CultureInfo.CurrentCulture)
                });
            }
            // Reached when every row was empty or skipped.
            if (lines.Count == 0)
            {
                ShowMessage(gridItems, "Purchase Order", "Enter at least one product.", MessageBoxIcon.Error);
                return;
            }
            // OrderValue sums the rounded line amounts, so it matches the total label; TaxTotal is
            // always 0 from this form.
            PurchaseOrderEntity order = new PurchaseOrderEntity
            {
                OrderId = id,
                OrderNumber = txtOrderNumber.Text.Trim(),
                OrderDate = dtpOrderDate.Value.Date,
                DueDate = dtpDueDate.Checked ? dtpDueDate.Value.Date : (DateTime?)null,
                SupplierId = (Guid)cboSupplier.SelectedValue,
                Narration = txtNarration.Text,
                Terms = txtTerms.Text,
                StatusId = statusId,
                OrderValue = lines.Sum(s => s.Amount),
                TaxTotal = 0
            };
            // The returned id is kept in orderId and Id so the preview in AfterSave opens the
            // saved order.
            orderId = purchaseOrderBAL.AddUpdate(order, lines);
            this.Id = new IdValue { Id = orderId, Text = order.OrderNumber };
            // Reports OK to a caller that showed the form as a dialog.
            DialogResult = DialogResult.OK;
            AfterSave();
            // AfterSave may close the window, so ClearInput runs only on a live form; it then
            // resets for the next order or closes when CloseAfterSave is set.
            if (!IsDisposed)
            {
                ClearInput();
            }
        }

        private static decimal ToDecimal(object value)
        {
            decimal result;
            // Parses with the current culture and NumberStyles.Number, so in en-US "1,250.50"
            // reads 1250.50; null, empty or text gives 0.
            return decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        private void CalculateTotal()
        {
            decimal total = 0;
            foreach (DataGridViewRow row in gridItems.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Same rounding as Save, so the shown amounts equal the saved ones.
                    decimal amount = Math.Round(ToDecimal(row.Cells[colQuantity.Index].Value) * ToDecimal(row.Cells[colRate.Index].Value), 2);
                    row.Cells[colAmount.Index].Value = amount.ToString(CultureInfo.CurrentCulture);
                    total += amount;
                }
            }
            // Uses the business amount format, or "0.00" when no business settings are loaded.
            lblTotal.Text = string.Format("Order Value: {0}", total.ToString(SettingVariables.Business != null ? SettingVariables.Business.AmountFormat : "0.00"));
        }

        private void gridItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the row amount and total current after each edit.
            CalculateTotal();
        }

        private void gridItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling the event keeps the grid from showing its default error dialog, and
            // ThrowException false stops the error from being rethrown.
            e.ThrowException = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The finally block restores the button even when Save returns early or throws.
            btnSave.SetWait();
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                // Errors from the BAL or parsing are shown as a message instead of escaping the
                // click.
                ShowMessage(this, "Purchase Order", ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                btnSave.WaitOver();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmPurchaseOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports this window instance closed to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.PurchaseOrder);
        }
    }
}
