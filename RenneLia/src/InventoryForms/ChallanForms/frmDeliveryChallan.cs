/*
 * Collects a delivery challan's customer, godown, voucher type, number, date and product lines,
 * checks them, and hands the challan and its lines to the challan BAL, which returns the saved id.
 * The constructor builds the BALs, fills the combo boxes and the product column, then resets the
 * entry. challanId holds the id of the challan being altered and is null for a new one. Save,
 * Delete and LoadDeliveryChallan read or set it, while this.Id mirrors it for printing and the
 * base form. Every grid edit recomputes the line amounts and the total through CalculateTotal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.BaseForm;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.InventoryForms.ChallanForms
{
    /// <summary>
    /// Delivery challan entry: goods sent to a customer from a godown ahead of the invoice. The
    /// challan BAL saves it with its lines and posts the stock going out of the godown; altering
    /// or deleting the challan rewrites or removes those stock rows.
    /// </summary>
    public partial class frmDeliveryChallan : BaseEntryFormWrapper
    {
        /// <summary>
        /// Scoped to the user, business and year in GlobalVariables, and used for get, save,
        /// delete, numbering and duplicate checks.
        /// </summary>
        private DeliveryChallanOperationsBAL deliveryChallanBAL;
        private ProductOperationsBAL productBAL;
        /// <summary>
        /// Kept in the same order as the names added to cboVoucherType, so a combo index is also an
        /// index into this list, which SelectedVoucherTypeId and LoadDeliveryChallan rely on.
        /// </summary>
        private ReadOnlyCollection<VoucherTypeEntity> voucherTypes;
        /// <summary>
        /// Null for a new entry and the saved challan's Guid otherwise; it is held as object and
        /// turned back into a Guid through ToString where a Guid is needed.
        /// </summary>
        private object challanId;

        public frmDeliveryChallan()
        {
            InitializeComponent();
            deliveryChallanBAL = new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CanSearch = false;
            CanPrint = false;
            CanClear = true;
            CanList = true;
            CanDelete = true;
            // BindLists must run first, because ClearEntry selects the first voucher type, asks
            // for that type's next number and picks the default godown, all of which need the
            // filled lists.
            BindLists();
            ClearEntry();
        }

        /// <summary>
        /// The voucher type chosen for the challan; the parent type itself when the business has
        /// no challan series.
        /// </summary>
        private short SelectedVoucherTypeId
        {
            get
            {
                // Falls back to the parent type when the list is not loaded or nothing is
                // selected, as with SelectedIndex -1 after the items are cleared.
                return voucherTypes != null && cboVoucherType.SelectedIndex >= 0 && cboVoucherType.SelectedIndex < voucherTypes.Count
                    ? voucherTypes[cboVoucherType.SelectedIndex].VoucherTypeId : (short)Enums.VoucherTypeEnum.DeliveryChallan;
            }
        }

        /// <summary>
        /// Loads a saved challan for alteration (from the challan list and the voucher drill-downs).
        /// </summary>
        public void LoadDeliveryChallan(Guid id)
        {
            DeliveryChallanEntity challan = deliveryChallanBAL.Get(id);
            if (challan == null)
            {
                ShowMessage(this, "Delivery Challan", "The challan was not found.", MessageBoxIcon.Error);
                return;
            }
            // Resets the grid and sets challanId to null before the saved values go in; the fresh
            // number ClearEntry fetches is overwritten with the saved number a few lines below.
            ClearEntry();
            challanId = challan.ChallanId;
            cboCustomer.SelectedValue = challan.AccountId;
            dtpChallanDate.Value = challan.ChallanDate;
            txtChallanNumber.Text = challan.ChallanNumber;
            txtNarration.Text = challan.Narration;
            // If the saved type is not in the list, the combo stays on the first type that
            // ClearEntry chose.
            int typeIndex = voucherTypes.ToList().FindIndex(t => t.VoucherTypeId == challan.VoucherTypeId);
            if (typeIndex >= 0)
            {
                cboVoucherType.SelectedIndex = typeIndex;
            }
            // The screen has a single godown, so the first line that carries one decides it; Save
            // then writes that godown on every line.
            bool godownSet = false;
            foreach (DeliveryChallanLineItemEntity line in challan.DeliveryChallanLineItems ?? new List<DeliveryChallanLineItemEntity>())
            {
                if (!godownSet && line.GodownId.HasValue)
                {
                    cboGodown.SelectedValue = line.GodownId.Value;
                    godownSet = true;
                }
                int index = gridItems.Rows.Add();
                DataGridViewRow row = gridItems.Rows[index];
                row.Cells[colId.Index].Value = line.Id;
                // The grid holds the product, not the batch, so the product is read back from the
                // line's batch, and Save picks the product's default batch again.
                row.Cells[colProduct.Index].Value = productBAL.GetProductBatch(line.BatchId).ProductId;
                // Written as current-culture text, the same form that ToDecimal parses back.
                row.Cells[colQuantity.Index].Value = line.Quantity.ToString(CultureInfo.CurrentCulture);
                row.Cells[colRate.Index].Value = line.SalesRate.ToString(CultureInfo.CurrentCulture);
                row.Cells[colAmount.Index].Value = line.Amount.ToString(CultureInfo.CurrentCulture);
            }
            // Rewrites each amount cell as quantity times rate, rounded, and shows the total.
            CalculateTotal();
            // Setting Id makes print and preview work for the loaded challan.
            this.Id = new IdValue { Id = challanId, Text = challan.ChallanNumber };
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
            // Only a loaded or saved challan is sent to the BAL; on a new entry nothing is
            // deleted.
            if (challanId != null)
            {
                DeleteResult result = deliveryChallanBAL.Delete(Guid.Parse(challanId.ToString()));
                if (result.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    // Clearing Id stops print and preview, and the entry starts over as a new
                    // challan.
                    this.Id = null;
                    ClearEntry();
                }
                else
                {
                    ShowMessage(this, "Delivery Challan", result.Message ?? "The challan could not be deleted.", MessageBoxIcon.Error);
                }
            }
            base.Delete();
        }

        protected override void List()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Delivery_Challan_List, true);
            base.List();
        }

        void LoadPrintPreviewInvoice(bool preview)
        {
            // Print and preview do nothing until a challan has been loaded or saved and Id is set.
            if (this.Id != null)
            {
                RenneLia.ReportForms.Invoices.frmDeliveryChallanPreview frmReport = WindowManager.OpenWindow(WindowManager.WindowInstances.DeliveryChallanPreview, true) as RenneLia.ReportForms.Invoices.frmDeliveryChallanPreview;
                // Id.Id is held as object, so it is parsed back into a Guid through its text.
                frmReport.PrintInvoice(Guid.Parse(Id.Id.ToString()), preview);
            }
        }

        protected override void Print()
        {
            this.LoadPrintPreviewInvoice(false);
            base.Print();
        }

        protected override void PrintPreview()
        {
            this.LoadPrintPreviewInvoice(true);
            base.PrintPreview();
        }

        /// <summary>
        /// After a save, offers printing the challan as the sales screens do.
        /// </summary>
        protected override void AfterSave()
        {
            this.PrintAfterSave(Enums.VoucherTypeEnum.DeliveryChallan, SelectedVoucherTypeId, null);
            base.AfterSave();
        }

        private void BindLists()
        {
            // Only active accounts of the Sundry Debtors type are offered as customers; the value
            // is the AccountId Guid that Save tests for.
            List<AccountEntity> accounts = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAllActiveAccounts()
                .Where(w => w.AccountTypeId == (short)Enums.AccountTypeEnum.SundryDebtors).ToList();
            cboCustomer.DisplayMember = "AccountName";
            cboCustomer.ValueMember = "AccountId";
            cboCustomer.DataSource = accounts;

            GodownOperationsBAL godownBAL = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            cboGodown.DisplayMember = "GodownName";
            cboGodown.ValueMember = "GodownId";
            cboGodown.DataSource = godownBAL.List().ToList();

            voucherTypes = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherTypes(Enums.VoucherTypeEnum.DeliveryChallan);
            // The combo is filled with names rather than bound, so its SelectedIndex is the only
            // link back to voucherTypes.
            cboVoucherType.Items.Clear();
            foreach (VoucherTypeEntity type in voucherTypes)
            {
                cboVoucherType.Items.Add(type.VoucherTypeName);
            }

            colProduct.DisplayMember = "ProductName";
            colProduct.ValueMember = "ProductId";
            // ValueMember is ProductId, so a product cell holds a Guid once a product is chosen;
            // Save and gridItems_CellEndEdit test for that.
            colProduct.DataSource = productBAL.GetActiveProducts().ToList();
        }

        private void ClearEntry()
        {
            challanId = null;
            gridItems.Rows.Clear();
            // Index -1 leaves SelectedValue null, so Save insists on a customer being chosen.
            cboCustomer.SelectedIndex = -1;
            if (cboVoucherType.Items.Count > 0)
            {
                cboVoucherType.SelectedIndex = 0;
            }
            // When the business has no default godown, the godown combo keeps whatever it already
            // shows.
            GodownEntity defaultGodown = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown();
            if (defaultGodown != null)
            {
                cboGodown.SelectedValue = defaultGodown.GodownId;
            }
            // DateTime.MinValue means no working date is set, so today's date is used.
            dtpChallanDate.Value = GlobalVariables.CurrentDate == DateTime.MinValue ? DateTime.Today : GlobalVariables.CurrentDate.Date;
            long sequence;
            // Uses the number for the selected type. When the BAL returns no text, the sequence is
            // shown instead, so an empty number with sequence 15 shows "15".
            string number = deliveryChallanBAL.GetMaxVoucherNumber(SelectedVoucherTypeId, out sequence);
            txtChallanNumber.Text = string.IsNullOrEmpty(number) ? sequence.ToString(CultureInfo.InvariantCulture) : number;
            txtNarration.Text = string.Empty;
            CalculateTotal();
        }

        private void Save()
        {
            // SelectedValue is a Guid only while a bound item is selected.
            if (!(cboCustomer.SelectedValue is Guid))
            {
                ShowMessage(cboCustomer, "Delivery Challan", "Select the customer.", MessageBoxIcon.Error);
                return;
            }
            if (!(cboGodown.SelectedValue is Guid))
            {
                ShowMessage(cboGodown, "Delivery Challan", "Select the godown.", MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrWhiteSpace(txtChallanNumber.Text))
            {
                ShowMessage(txtChallanNumber, "Delivery Challan", "Enter the challan number.", MessageBoxIcon.Error);
                return;
            }
            // Guid.Empty marks a new challan, both for the duplicate check and for AddUpdate.
            Guid id = challanId != null ? Guid.Parse(challanId.ToString()) : Guid.Empty;
            if (deliveryChallanBAL.IsDuplicate(id, txtChallanNumber.Text.Trim()))
            {
                ShowMessage(txtChallanNumber, "Delivery Challan", string.Format("Challan number {0} already exists.", txtChallanNumber.Text.Trim()), MessageBoxIcon.Error);
                return;
            }
            Guid godownId = (Guid)cboGodown.SelectedValue;
            List<DeliveryChallanLineItemEntity> lines = new List<DeliveryChallanLineItemEntity>();
            foreach (DataGridViewRow row in gridItems.Rows)
            {
                // The grid's blank entry row is never saved.
                if (row.IsNewRow)
                {
                    continue;
                }
                object productId = row.Cells[colProduct.Index].Value;
                decimal quantity = ToDecimal(row.Cells[colQuantity.Index].Value);
                decimal rate = ToDecimal(row.Cells[colRate.Index].Value);
                // A line with no product and a zero quantity (an empty or unreadable cell reads as
                // 0) counts as blank and is skipped without a message.
                if (!(productId is Guid) && quantity == 0)
                {
                    continue;
                }
                // Any other incomplete line stops the save. row.Index + 1 gives the 1-based line
                // number shown to the user.
                if (!(productId is Guid) || quantity <= 0)
                {
                    ShowMessage(gridItems, "Delivery Challan", string.Format("Select the product and a quantity above zero on line {0}.", row.Index + 1), MessageBoxIcon.Error);
                    return;
                }
                // The stock goes out of the product's default batch.
                ProductBatchEntity batch = productBAL.GetProductDefaultBatch((Guid)productId);
                if (batch == null)
                {
                    ShowMessage(gridItems, "Delivery Challan", string.Format("The product on line {0} has no batch.", row.Index + 1), MessageBoxIcon.Error);
                    return;
                }
                // Lines loaded from a saved challan keep their Id, while new lines go in with
                // Guid.Empty.
                object lineId = row.Cells[colId.Index].Value;
                lines.Add(new DeliveryChallanLineItemEntity
                {
                    Id = lineId is Guid ? (Guid)lineId : Guid.Empty,
                    ProductId = (Guid)productId,
                    BatchId = batch.BatchId,
                    GodownId = godownId,
                    Quantity = quantity,
                    SalesRate = rate,
                    PurchaseRate = batch.PurchaseRate,
                    MRP = batch.MRP,
                    BulkPurchaseRate = batch.BulkPurchaseRate,
                    BulkSalesRate = batch.BulkSalesRate,
                    Amount = Math.Round(quantity * rate, 2)
                });
            }
            if (lines.Count == 0)
            {
                ShowMessage(gridItems, "Delivery Challan", "Enter at least one product.", MessageBoxIcon.Error);
                return;
            }
            // Each amount was already rounded with Math.Round, which rounds halves to even, so 2.5
            // × 1.01 = 2.525 becomes 2.52. No tax is applied, so the grand total equals the line
            // total.
            decimal total = lines.Sum(s => s.Amount);
            DeliveryChallanEntity challan = new DeliveryChallanEntity
            {
                ChallanId = id,
                VoucherTypeId = SelectedVoucherTypeId,
                ChallanNumber = txtChallanNumber.Text.Trim(),
                ChallanDate = dtpChallanDate.Value.Date,
                AccountId = (Guid)cboCustomer.SelectedValue,
                LineItemTotal = total,
                GrandTotal = total,
                TaxTotal = 0,
                Narration = txtNarration.Text,
                BusinessId = GlobalVariables.BusinessId,
                YearId = GlobalVariables.YearId
            };
            // AddUpdate returns the saved id, so a later save or delete acts on this challan.
            challanId = deliveryChallanBAL.AddUpdate(challan, lines);
            this.Id = new IdValue { Id = challanId, Text = challan.ChallanNumber };
            // Tells a caller that opened the form as a dialog that the save went through.
            DialogResult = DialogResult.OK;
            AfterSave();
            // AfterSave can end with the form disposed, and then there is nothing to reset;
            // otherwise ClearInput closes or resets the form.
            if (!IsDisposed)
            {
                ClearInput();
            }
        }

        private static decimal ToDecimal(object value)
        {
            decimal result;
            // Null becomes an empty string and then 0, as does any text that does not parse. For
            // example, "1,250.50" under an en-US culture gives 1250.50.
            return decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        private void CalculateTotal()
        {
            decimal total = 0;
            foreach (DataGridViewRow row in gridItems.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Each line is rounded to two places before it is added, the same way Save
                    // computes Amount, so the label matches the saved total.
                    decimal amount = Math.Round(ToDecimal(row.Cells[colQuantity.Index].Value) * ToDecimal(row.Cells[colRate.Index].Value), 2);
                    row.Cells[colAmount.Index].Value = amount.ToString(CultureInfo.CurrentCulture);
                    total += amount;
                }
            }
            // Uses the business amount format when settings are loaded and "0.00" otherwise.
            lblTotal.Text = string.Format("Total: {0}", total.ToString(SettingVariables.Business != null ? SettingVariables.Business.AmountFormat : "0.00"));
        }

        private void gridItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono makes a new line a row of the grid only after CellEndEdit (till then its cells read
            // empty), so a new line is taken up once its edit is over.
            if (e.RowIndex == gridItems.NewRowIndex)
            {
                // Runs the handler again once the pending edit is done; the check confirms the row
                // has since moved above the new-row index and is now a real row.
                gridItems.BeginInvoke((MethodInvoker)delegate { if (e.RowIndex < gridItems.NewRowIndex) gridItems_CellEndEdit(sender, e); });
                return;
            }
            // A product chosen on a line brings its sales rate.
            if (e.ColumnIndex == colProduct.Index && gridItems.Rows[e.RowIndex].Cells[colProduct.Index].Value is Guid
                && ToDecimal(gridItems.Rows[e.RowIndex].Cells[colRate.Index].Value) == 0)
            {
                ProductBatchEntity batch = productBAL.GetProductDefaultBatch((Guid)gridItems.Rows[e.RowIndex].Cells[colProduct.Index].Value);
                if (batch != null)
                {
                    gridItems.Rows[e.RowIndex].Cells[colRate.Index].Value = batch.SalesRate.ToString(CultureInfo.CurrentCulture);
                }
            }
            CalculateTotal();
        }

        private void gridItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Keeps grid data errors, such as a product value that is not among the active
            // products bound to the column, from being thrown.
            e.ThrowException = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The finally block restores the button whether Save returns early, finishes or
            // throws.
            btnSave.SetWait();
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                // An exception from validation or the BAL is shown as a message, and the entry
                // stays on screen as typed.
                ShowMessage(this, "Delivery Challan", ex.Message, MessageBoxIcon.Error);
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

        private void frmDeliveryChallan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports this window instance's closing to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Delivery_Challan);
        }
    }
}
