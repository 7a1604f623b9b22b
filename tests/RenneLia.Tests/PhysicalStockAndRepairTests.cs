/*
 * Drives the physical stock and repair entry windows through their controls as a user would, then
 * checks what was stored. SaveOn is the shared path: it hooks the control's SaveAccountEvent to
 * catch the saved id, fills the header, adds one line per batch, clicks Save and reads the message
 * the window showed. SavePhysicalStock and SaveRepaire wrap it with each window's own fields, and
 * a null id together with that message is how a refusal shows up. Each test then reopens the saved
 * entry by id, or asks the business layer, to confirm the result. All tests share the logged-in
 * database of their collection, so each one uses its own product names and references.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using InventoryControls.StockVouchers;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Common;
using RenneLia.EventArguments;
using RenneLia.InventoryForms.StockForms;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A physical stock count entered in frmPhysicalStock corrects the batch stock to the count and
    /// opens again with its line; a repair receipt entered in frmRepaire opens again with its line and
    /// stands in ctlRepairePending's list until it is marked repaired there; an entry with no line
    /// or no customer is refused.
    /// </summary>
    [Collection("program database")]
    public class PhysicalStockAndRepairTests
    {
        /// <summary>
        /// One date serves both the log-in in the constructor and the date fields filled on each
        /// entry, so saved entries fall on the logged-in day.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 8, 14);

        /// <summary>
        /// xUnit hands each test instance the ProgramDatabase shared by the "program database"
        /// collection; tests in one collection do not run in parallel, which matters because they
        /// all write to the same database.
        /// </summary>
        public PhysicalStockAndRepairTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Adds one line per batch in the control as its Add button does and clicks its Save; gives back
        /// the id the control reports (null when refused) and the message the window showed.
        /// </summary>
        private static Guid? SaveOn(Form form, Control entry, Action fillHeader, Action fillLine, Guid[] batches,
            out string message)
        {
            // Stays null unless the control raises its save event, so a refused save comes back as
            // null.
            Guid? id = null;
            EventHandler<SaveEventArgs> saved = (s, e) => id = (Guid)e.Id;
            // The event is found by name through reflection because SaveOn receives the control
            // only as a Control; if a control had no event of that name, GetEvent would return
            // null and this line would throw.
            entry.GetType().GetEvent("SaveAccountEvent").AddEventHandler(entry, saved);
            fillHeader();
            foreach (Guid batchId in batches)
            {
                var batch = Ui.Field<ComboBox>(entry, "cmbBatch");
                batch.SelectedValue = batchId;
                // Setting SelectedValue to a value that is not among the combo's items does not
                // select it, so this check stops the test at a batch the entry never listed
                // instead of adding a wrong line.
                Assert.Equal(batchId, batch.SelectedValue);
                fillLine();
                // Each click adds one line with the chosen batch and the amounts just filled; with
                // an empty batches array no line is added, which is how the refusal test saves an
                // entry with no line.
                Ui.Field<Button>(entry, "btnAddLine").PerformClick();
            }
            Ui.Field<Button>(entry, "btnSave").PerformClick();
            // Read after Save, so it is the text the save produced, which the refusal test
            // compares word for word.
            message = Ui.MessageShown(form);
            return id;
        }

        private static Guid? SavePhysicalStock(string reference, decimal counted, out string message, params Guid[] batches)
        {
            Guid? id = null;
            string shown = null;
            // The window work runs inside Ui.Run; the id and message leave it through captured
            // locals and reach the out parameter afterwards, since C# does not allow an out
            // parameter to be used inside a lambda.
            Ui.Run(() =>
            {
                var form = new frmPhysicalStock();
                form.Show();
                var entry = Ui.Field<ctlPhysicalStock>(form, "physicalStockControl");
                id = SaveOn(form, entry, () =>
                {
                    Ui.Field<DateTimePicker>(entry, "dtpPhysicalDate").Value = Dated;
                    Ui.Field<Control>(entry, "txtReferenceNumber").Text = reference;
                }, () =>
                {
                    Ui.Field<NumericUpDown>(entry, "nudLooseStock").Value = counted;
                }, batches, out shown);
                form.Close();
            });
            message = shown;
            return id;
        }

        private static Guid? SaveRepaire(Guid? customerId, string reference, decimal quantity, out string message, params Guid[] batches)
        {
            Guid? id = null;
            string shown = null;
            Ui.Run(() =>
            {
                var form = new frmRepaire();
                form.Show();
                var entry = Ui.Field<ctlRepaire>(form, "repaireControl");
                id = SaveOn(form, entry, () =>
                {
                    // A null id leaves the entry without a customer, which the refusal test relies
                    // on.
                    Ui.Field<CustomControls.ctlGistTextBox>(entry, "txtBuyer").SelectedId = customerId;
                    Ui.Field<DateTimePicker>(entry, "dtpReceiveDate").Value = Dated;
                    Ui.Field<Control>(entry, "txtReferenceNumber").Text = reference;
                }, () =>
                {
                    Ui.Field<NumericUpDown>(entry, "nudQuantity").Value = quantity;
                }, batches, out shown);
                form.Close();
            });
            message = shown;
            return id;
        }

        [Fact]
        public void APhysicalCountCorrectsTheStockAndOpensAgainWithItsLine()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Count Jute Bags 50kg", 12, 40, out batchId, out godownId);

            string message;
            Guid? id = SavePhysicalStock("PS-JUTE-1", 9, out message, batchId);

            // The message is passed as the failure text, so a refused save shows its reason.
            Assert.True(id != null, message);
            // The batch holds exactly the counted 9 afterwards, so the count replaces the stock
            // rather than being added to it.
            Assert.Equal(9m, StockTests.BatchStock(batchId, godownId));
            PhysicalLineItemEntity[] lines = null;
            Ui.Run(() =>
            {
                var form = new frmPhysicalStock();
                form.Show();
                // Reopening by the saved id loads the stored entry back into the control, so the
                // lines checked below come from storage, not from the first window.
                form.LoadPhysicalStock(id.Value);
                // Each list row carries its line entity in Tag, which is read back instead of the
                // row texts.
                lines = Ui.Field<ListView>(Ui.Field<ctlPhysicalStock>(form, "physicalStockControl"), "lvLines").Items
                    .Cast<ListViewItem>().Select(i => (PhysicalLineItemEntity)i.Tag).ToArray();
                form.Close();
            });
            PhysicalLineItemEntity line = Assert.Single(lines);
            Assert.Equal(batchId, line.BatchId);
            Assert.Equal(9m, line.CurrentStock);
        }

        [Fact]
        public void ARepairReceiptOpensAgainWithItsLineAndStaysPendingUntilRepaired()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Repair Table Fan 400mm", 5, 1500, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Repair Fan Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);

            string message;
            Guid? id = SaveRepaire(customer, "RP-FAN-1", 2, out message, batchId);

            Assert.True(id != null, message);
            RepaireLineItemEntity[] lines = null;
            Guid? buyer = null;
            Ui.Run(() =>
            {
                var form = new frmRepaire();
                form.Show();
                form.LoadRepaireEntry(id.Value);
                var entry = Ui.Field<ctlRepaire>(form, "repaireControl");
                buyer = (Guid?)Ui.Field<CustomControls.ctlGistTextBox>(entry, "txtBuyer").SelectedId;
                lines = Ui.Field<ListView>(entry, "lvLines").Items.Cast<ListViewItem>().Select(i => (RepaireLineItemEntity)i.Tag).ToArray();
                form.Close();
            });
            Assert.Equal(customer, buyer);
            RepaireLineItemEntity line = Assert.Single(lines);
            Assert.Equal(batchId, line.BatchId);
            Assert.Equal(2m, line.Quantity);

            // The pending window lists the line; ticking it and marking it repaired takes it off.
            Ui.Run(() =>
            {
                var form = new frmRepairePending();
                form.Show();
                var pending = Ui.Field<ctlRepairePending>(form, "repairePendingControl");
                var list = Ui.Field<ListView>(pending, "lvPending");
                // Single throws unless exactly one pending row carries the repair line's id, so a
                // missing or doubled listing fails here.
                ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => ((PendingRepaireEntity)i.Tag).Id == line.Id);
                Assert.Equal("Repair Fan Customer", ((PendingRepaireEntity)item.Tag).BuyerName);
                item.Checked = true;
                Ui.Field<Button>(pending, "btnMarkRepaired").PerformClick();
                Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => ((PendingRepaireEntity)i.Tag).Id == line.Id);
                form.Close();
            });
        }

        [Fact]
        public void ACountWithNoLineAndARepairWithNoCustomerAreRefused()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Refused Steel Bucket", 4, 200, out batchId, out godownId);

            string message;
            // No batch is passed, so the entry is saved with no line at all.
            Assert.Null(SavePhysicalStock("PS-EMPTY-1", 1, out message));
            Assert.Equal("Add at least one counted batch.", message);
            // The reference is absent from the stored list, so the refused count wrote nothing.
            Assert.DoesNotContain(new PhysicalStockOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetPhysicalStockList(), p => p.ReferenceNumber == "PS-EMPTY-1");

            // A valid batch is given here, leaving the missing customer as the only reason for the
            // refusal.
            Assert.Null(SaveRepaire(null, "RP-NOBUYER-1", 1, out message, batchId));
            Assert.Equal("Select the customer.", message);
            // The duplicate check on the reference finds nothing, which shows the refused receipt
            // was not stored.
            Assert.False(new RepaireOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .IsDuplicate(Guid.Empty, "RP-NOBUYER-1"));
        }
    }
}
