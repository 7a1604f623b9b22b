/*
 * Lists the sales bills of the picked date in a checked list and records the ticked ones as paid.
 * The date picker, the show-paid box and the refresh button all run BindBills. BindBills reloads
 * the bills from SalesOperationsBAL and rebuilds both the rows and the unpaid total. Each row
 * keeps its CounterPendingSalesEntity in Tag, and btnMarkPaid_Click reads it back to get the
 * SalesId. After writing, the list is bound again so the rows show the new state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.SalesControls
{
    /// <summary>
    /// The cash counter's list of a day's sales bills still to be paid; the ticked bills are
    /// marked paid at this machine's counter.
    /// </summary>
    public partial class ctlCounterPendingSales : InventoryControlBase
    {
        public ctlCounterPendingSales()
        {
            InitializeComponent();
            // Setting the date lists its bills (ValueChanged).
            if (dtpInvoiceDate.Value == DateTime.Today)
            {
                // Assigning the value the picker already holds raises no ValueChanged, so without
                // this direct call the list would start empty.
                BindBills();
            }
            else
            {
                dtpInvoiceDate.Value = DateTime.Today;
            }
        }

        private SalesOperationsBAL CreateSalesOperations()
        {
            return new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// The counter registered to this machine's host name, else the first counter (as the
        /// sales screens choose it); Guid.Empty when none is set up.
        /// </summary>
        private static Guid GetCounterId()
        {
            var counterOperations = new CounterOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CounterEntity counter = counterOperations.GetByMachineName(System.Net.Dns.GetHostName())
                ?? counterOperations.List().FirstOrDefault();
            // Guid.Empty is the value btnMarkPaid_Click checks before it writes anything.
            return counter != null ? counter.CounterId : Guid.Empty;
        }

        private void BindBills()
        {
            lvBills.Items.Clear();
            // With no business selected, no query runs: the list stays cleared and lblTotal keeps
            // its previous text.
            if (GlobalVariables.BusinessId == Guid.Empty)
            {
                return;
            }
            SalesOperationsBAL salesOperations = CreateSalesOperations();
            // Show-paid widens the query to all of the date's bills. Both queries take only the
            // date part, so the picker's time of day has no effect.
            List<CounterPendingSalesEntity> bills = chkShowPaid.Checked
                ? salesOperations.GetCounterAllSales(dtpInvoiceDate.Value.Date)
                : salesOperations.GetPendingCounterSales(dtpInvoiceDate.Value.Date);
            foreach (CounterPendingSalesEntity bill in bills)
            {
                var item = new ListViewItem(bill.InvoiceNumber) { Tag = bill };
                item.SubItems.Add(bill.CustomerName);
                item.SubItems.Add(bill.CounterName);
                item.SubItems.Add(bill.TotalAmount.ToString("0.00"));
                item.SubItems.Add(bill.Status);
                lvBills.Items.Add(item);
            }
            // Rows whose Status is exactly "Paid" are left out, so the total counts only unpaid
            // bills even when paid ones are listed. For example, 100.00 Paid plus 250.50 pending
            // gives "Unpaid: 250.50".
            lblTotal.Text = string.Format("Unpaid: {0:0.00}", bills.Where(w => w.Status != "Paid").Sum(s => s.TotalAmount));
        }

        public new void Focus()
        {
            lvBills.Focus();
        }

        private void dtpInvoiceDate_ValueChanged(object sender, EventArgs e)
        {
            BindBills();
        }

        private void chkShowPaid_CheckedChanged(object sender, EventArgs e)
        {
            BindBills();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BindBills();
        }

        private void btnMarkPaid_Click(object sender, EventArgs e)
        {
            // Ticked items decide what is written; a selected but unticked row is ignored.
            if (lvBills.CheckedItems.Count == 0)
            {
                ShowMessage(lvBills, GistResource.ErrorTitle, "Tick the bills paid.", MessageBoxIcon.Warning);
                return;
            }
            Guid counterId = GetCounterId();
            if (counterId == Guid.Empty)
            {
                ShowMessage(lvBills, GistResource.ErrorTitle, "No sales counter is set up.", MessageBoxIcon.Warning);
                return;
            }
            BeforeTransactionSave();
            SalesOperationsBAL salesOperations = CreateSalesOperations();
            foreach (ListViewItem item in lvBills.CheckedItems)
            {
                // Every ticked bill is recorded with the flag true, this machine's counter and its
                // own DateTime.Now.
                salesOperations.AddUpdateCounterSales(((CounterPendingSalesEntity)item.Tag).SalesId, counterId, true, DateTime.Now);
            }
            // Rebinding clears the ticks, and unless show-paid is on, it drops the bills just paid
            // from the list.
            BindBills();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // When the control is not hosted in a form, nothing is closed.
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }
    }
}
