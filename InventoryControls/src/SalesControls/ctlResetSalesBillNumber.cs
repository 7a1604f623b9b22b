/*
 * Lists the sales bills of the chosen voucher type from a date onward and rewrites their numbers
 * in one pass. BindBills keeps the bills field and the list view in step and proposes a start
 * number. btnRenumber_Click numbers the field's bills in that same order, so the list on screen is
 * exactly what gets written. Changing the voucher type or the date rebinds, and so does a finished
 * renumbering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CommonEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.SalesControls
{
    /// <summary>
    /// Renumbers the sales bills of one sales voucher type from a date on: the bills are taken in
    /// date and sequence order and numbered on from the number entered, each written as the
    /// voucher type's prefix + number + suffix on the bill and its voucher.
    /// </summary>
    public partial class ctlResetSalesBillNumber : InventoryControlBase
    {
        /// <summary>
        /// The bills to renumber, in date then sequence order. Each BindBills rebuilds it, and
        /// btnRenumber_Click reads it.
        /// </summary>
        private List<SaleEntity> bills = new List<SaleEntity>();

        public ctlResetSalesBillNumber()
        {
            InitializeComponent();
            // A YearStartDate left at MinValue counts as unset, so today is used. The picker is
            // set while the combo is still empty, so the ValueChanged bind finds no voucher type
            // and only clears the list.
            dtpFrom.Value = GlobalVariables.YearStartDate > DateTime.MinValue ? GlobalVariables.YearStartDate.Date : DateTime.Today;
            // With no business, the combo gets no data source, and BindBills never finds a voucher
            // type.
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                cmbVoucherType.DisplayMember = "VoucherTypeName";
                cmbVoucherType.ValueMember = "VoucherTypeId";
                cmbVoucherType.DataSource = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                    .GetVoucherTypes(RenneLia.Enums.VoucherTypeEnum.Sales).ToList();
            }
        }

        private SalesOperationsBAL CreateSalesOperations()
        {
            return new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        public new void Focus()
        {
            cmbVoucherType.Focus();
        }

        /// <summary>
        /// Lists the bills to renumber and proposes the number after the last bill before the date.
        /// </summary>
        private void BindBills()
        {
            lvBills.Items.Clear();
            // When nothing is selected, the field is emptied so that an earlier type's bills can't
            // be renumbered.
            var voucherType = cmbVoucherType.SelectedItem as VoucherTypeEntity;
            if (voucherType == null)
            {
                bills = new List<SaleEntity>();
                return;
            }
            List<SaleEntity> allBills = CreateSalesOperations().GetSalesByVoucherTypeId(voucherType.VoucherTypeId)
                .OrderBy(o => o.InvoiceDate).ThenBy(t => t.SequenceNumber).ToList();
            // Only the date part is compared, so a bill on the From date is included whatever its
            // time.
            bills = allBills.Where(w => w.InvoiceDate.Date >= dtpFrom.Value.Date).ToList();
            // The highest SequenceNumber among bills dated before From, or 0 when there are none.
            long before = allBills.Where(w => w.InvoiceDate.Date < dtpFrom.Value.Date).Select(s => s.SequenceNumber).DefaultIfEmpty(0).Max();
            // For example, earlier bills numbered up to 41 propose 42. With none before, the
            // voucher type's StartNumber is used, but never less than 1. Every rebind overwrites
            // whatever was typed.
            txtStartNumber.Text = (before > 0 ? before + 1 : Math.Max(1, voucherType.StartNumber)).ToString();
            foreach (SaleEntity bill in bills)
            {
                var item = new ListViewItem(bill.InvoiceDate.ToShortDateString()) { Tag = bill };
                item.SubItems.Add(bill.InvoiceNumber);
                item.SubItems.Add(bill.Account != null ? bill.Account.AccountName : string.Empty);
                item.SubItems.Add(bill.GrandTotal.ToString("0.00"));
                lvBills.Items.Add(item);
            }
        }

        private void cmbVoucherType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindBills();
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            BindBills();
        }

        private void btnRenumber_Click(object sender, EventArgs e)
        {
            var voucherType = cmbVoucherType.SelectedItem as VoucherTypeEntity;
            long number;
            // Rejects a missing type and any start number that is not a whole number above zero.
            if (voucherType == null || !long.TryParse(txtStartNumber.Text, out number) || number <= 0)
            {
                ShowMessage(txtStartNumber, GistResource.ErrorTitle, "Select the voucher type and enter a start number above zero.", MessageBoxIcon.Warning);
                return;
            }
            // With no bills to renumber, the method ends silently and shows no message.
            if (bills.Count == 0)
            {
                return;
            }
            BeforeTransactionSave();
            SalesOperationsBAL salesOperations = CreateSalesOperations();
            foreach (SaleEntity bill in bills)
            {
                // The text is prefix + number + Sufix: a prefix of INV/ and number 42 gives
                // INV/42. The bare number is passed as well.
                salesOperations.UpdateInvoiceNumber(bill.SalesId, string.Format("{0}{1}{2}", voucherType.Prefix, number, voucherType.Sufix), number);
                // Numbers run on by one in list order, so bills A, B and C starting from 42 get
                // 42, 43 and 44.
                number++;
            }
            // Taken before BindBills replaces the field, so the message counts the bills that were
            // written.
            int count = bills.Count;
            // Rebinding shows the new numbers and proposes a fresh start number.
            BindBills();
            ShowMessage(lvBills, GistResource.SuccessTitle, string.Format("{0} bill(s) renumbered.", count), MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }
    }
}
