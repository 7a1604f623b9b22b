/*
 * Enters stock journals the way a user does. Each test sets up products, and a bill of materials
 * where needed, through the BAL classes. It then opens frmStockJournal for one kind of entry,
 * fills its fields and grids, clicks Save, and checks batch stock per godown through
 * StockTests.BatchStock. SaveOnJournal owns the window for each save and reports both the saved id
 * and any message shown, so a refused save shows up as a null id plus its message. The transfer
 * test also reopens the entry from the stock journal list to check what was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using InventoryControls.StockConversion;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.InventoryForms;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.ReportForms.Lists;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.UI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Stock journals entered on frmStockJournal as the menu opens it for each kind (godown transfer,
    /// manufacturing from a bill of materials, job-work issue and receipt), read back as batch stock
    /// per godown and on the stock journal list; a reference number used again is refused under
    /// strict duplicate checks.
    /// </summary>
    [Collection("program database")]
    public class StockJournalTests
    {
        /// <summary>
        /// The journal list's Dated column is compared with this date in the business date format.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 9, 16);

        public StockJournalTests(ProgramDatabase database)
        {
            // xUnit makes a new instance per test, so each test starts from a fresh log-in on the
            // shared fixture.
            database.LogIn(Dated);
        }

        /// <summary>
        /// A product typed into a grid line's product cell and picked from the list the control
        /// opens, then its quantity typed and entered.
        /// </summary>
        private static void EnterLine(ctlStockJournal control, string grid, string product, string quantity)
        {
            // Only the grid's first row is filled, so every journal here has a single line.
            GridRow row = Ui.Field<GistGrid>(control, grid).Rows[0];
            var productCell = row.Cells["Product Name"].CellObject;
            productCell.Focus();
            // Only part of the name is typed and Enter picks from the list the cell opens, so the
            // prefix must match just the intended product.
            Ui.TypeInto(productCell, product);
            Ui.Press(productCell, Keys.Enter);
            var quantityCell = row.Cells["Quantity"].CellObject;
            quantityCell.Focus();
            // SelectAll makes the typed quantity replace whatever the cell held.
            quantityCell.SelectAll();
            Ui.TypeInto(quantityCell, quantity);
            Ui.Press(quantityCell, Keys.Enter);
        }

        /// <summary>
        /// Opens the journal screen in the tab window as its menu row opens it, waits for its godown
        /// and BOM lists, types the reference, lets the test fill the rest, clicks Save and gives back
        /// the id the control reports (null when refused) and the message the window showed.
        /// </summary>
        private static Guid? SaveOnJournal(WindowManager.WindowInstances screen, string reference, Action<ctlStockJournal> fill, out string message)
        {
            // These locals carry the results out of the Ui.Run lambda, because C# does not let a
            // lambda use an out parameter.
            Guid? id = null;
            string shownMessage = null;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                var form = (frmStockJournal)WindowManager.OpenWindow(screen, true);
                var control = Ui.Field<ctlStockJournal>(form, "ctlStockJournal1");
                // The id is set only when the control raises its save event, so it stays null when
                // the save is refused.
                control.SaveAccountEvent += (s, e) => id = (Guid)e.Id;
                // Typing starts only after the list-loading worker exists and is no longer busy,
                // so the godown and product picks find their lists filled.
                Ui.WaitFor(() => Ui.Field<System.ComponentModel.BackgroundWorker>(control, "selectListWorker") != null
                    && !Ui.Field<System.ComponentModel.BackgroundWorker>(control, "selectListWorker").IsBusy);
                Ui.Field<ctlGistTextBox>(control, "txtRefNumber").Text = reference;
                fill(control);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Application.DoEvents();
                // The message is read from the form before the tab window is closed.
                shownMessage = Ui.MessageShown(form);
                // Closing the tab window ends each save, so the next call opens a fresh one.
                UIGlobalVariables.Window.Close();
            });
            message = shownMessage;
            return id;
        }

        /// <summary>
        /// Quantity is how much finished product the listed materials make; the tests ignore the
        /// returned id.
        /// </summary>
        private static Guid AddRecipe(string name, Guid finishedProductId, decimal quantity, Guid godownId, params BOMProductEntity[] materials)
        {
            // As ctlBOM saves a new bill of materials.
            return new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Add(new BOMMasterEntity
            {
                BOMName = name,
                FinishProductId = finishedProductId,
                GodownId = godownId,
                IsActive = true,
                Quantity = quantity,
                BOMProducts = materials.ToList()
            });
        }

        [Fact]
        public void ATransferMovesTheBatchStockToTheOtherGodownAndIsListed()
        {
            Guid batchId, mainGodown;
            Guid productId = StockTests.AddProduct("Journal Transfer Steel Rod", 10, 120, out batchId, out mainGodown);
            var godowns = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            string mainName = godowns.Get(mainGodown).GodownName;
            // A second godown gives the transfer a destination besides the default one.
            Guid backGodown = godowns.AddUpdateGodown(Guid.Empty, "Journal Back Store", "2 Yard Lane", string.Empty, string.Empty, "Pune", string.Empty, string.Empty, true);
            // The business keeps several godowns (the next log-in reads the setting back).
            SettingVariables.Business.MultipleGodownAllowed = true;

            string message;
            Guid? id = SaveOnJournal(WindowManager.WindowInstances.Stock_Transfer_Between_Godown, "SJ-ROD-1", control =>
            {
                var to = Ui.Field<ctlGistTextBox>(control, "txtToGodown");
                var from = Ui.Field<ctlGistTextBox>(control, "txtFromGodown");
                // Each godown box gets both its shown name and its selected id, as a pick from its
                // list would set them.
                from.Text = mainName;
                from.SelectedId = mainGodown;
                to.SelectedId = backGodown;
                to.Text = "Journal Back Store";
                // 4 of the 10 rods move, which should leave 6 in the main godown.
                EnterLine(control, "sourceGrid", "Journal Transfer St", "4");
            }, out message);

            // When the save fails, the message the window showed explains the failure in the
            // assertion output.
            Assert.True(id != null, message);
            Assert.Equal(6m, StockTests.BatchStock(batchId, mainGodown));
            Assert.Equal(4m, StockTests.BatchStock(batchId, backGodown));

            // The stock journal list shows the entry; Enter on its row opens it again with its line.
            Dictionary<string, string> cells = null;
            string reopenedTo = null, reopenedLine = null;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                var list = (frmStockJournalList)WindowManager.OpenWindow(WindowManager.WindowInstances.Stock_Journal_List, true);
                ObjectListView rows = Ui.Field<ctlCustomObjectListViewControl>(list, "listControl").OLVListControl;
                // This is a function rather than a stored item, so every poll and every read
                // searches the current list items by journal id.
                Func<OLVListItem> row = () => rows.Items.OfType<OLVListItem>().FirstOrDefault(i => ((StockJournalListEntity)i.RowObject).JournalId == id.Value);
                Ui.WaitFor(() => row() != null);
                // Cells are keyed by column name, so RefNumber and Dated are found whatever the
                // column order.
                cells = rows.Columns.Cast<OLVColumn>().ToDictionary(c => c.Name, c => row().SubItems[c.Index].Text);
                row().Selected = true;
                Ui.Press(rows, Keys.Enter);
                // Enter opens the journal in another frmStockJournal. The one whose control
                // carries this journal's id is taken, and Single throws if none or several do.
                var control = Application.OpenForms.OfType<frmStockJournal>().Select(f => Ui.Field<ctlStockJournal>(f, "ctlStockJournal1"))
                    .Single(c => id.Value.Equals(c.Id));
                reopenedTo = Ui.Field<ctlGistTextBox>(control, "txtToGodown").Text;
                GridRow line = Ui.Field<GistGrid>(control, "sourceGrid").Rows[0];
                // The reopened line reads back as product id and quantity, which must match the
                // product and the 4 entered.
                reopenedLine = line.Cells["Product Name"].CellObject.SelectedId + " " + line.Cells["Quantity"].CellObject.TextBoxDecimal;
                UIGlobalVariables.Window.Close();
            });
            Assert.Equal("SJ-ROD-1", cells["RefNumber"]);
            Assert.Equal(Dated.ToString(SettingVariables.Business.DateFormat), cells["Dated"]);
            Assert.Equal("Journal Back Store", reopenedTo);
            Assert.Equal(productId + " 4", reopenedLine);
        }

        [Fact]
        public void AManufacturingEntryConsumesTheBomMaterialsAndAddsTheFinishedGood()
        {
            Guid yarnBatch, dyeBatch, towelBatch, godownId;
            Guid yarn = StockTests.AddProduct("Journal Cotton Yarn", 50, 20, out yarnBatch, out godownId);
            Guid dye = StockTests.AddProduct("Journal Indigo Dye", 10, 5, out dyeBatch, out godownId);
            Guid towel = StockTests.AddProduct("Journal Cotton Towel", 1, 60, out towelBatch, out godownId);
            // Two towels take 3 of yarn and 1 of dye.
            AddRecipe("Journal Towel Recipe", towel, 2, godownId,
                new BOMProductEntity { ProductId = yarn, Quantity = 3, Rate = 20, Amount = 60, GodownId = godownId },
                new BOMProductEntity { ProductId = dye, Quantity = 1, Rate = 5, Amount = 5, GodownId = godownId });

            string message;
            // Producing 4 towels is twice the recipe's 2, so 6 of yarn and 2 of dye are used up.
            Guid? id = SaveOnJournal(WindowManager.WindowInstances.Manufacturing, "SJ-TOWEL-1", control =>
            {
                // The recipe must already be in the control's BOM list before its name is typed
                // and picked.
                Assert.Contains(Ui.Field<GistListViewWithActionBar>(control, "listviewBOM").Items.Cast<ListViewItem>(), i => i.Text == "Journal Towel Recipe");
                var bom = Ui.Field<ctlGistTextBox>(control, "txtBOMName");
                bom.Focus();
                Ui.TypeInto(bom, "Journal Towel");
                Ui.Press(bom, Keys.Enter);
                var produce = Ui.Field<ctlGistTextBox>(control, "txtStockToProduce");
                produce.Focus();
                produce.SelectAll();
                Ui.TypeInto(produce, "4");
                // Moving focus to the narration takes it off the quantity box before Save is
                // clicked.
                Ui.Field<ctlGistTextBox>(control, "txtNarration").Focus();
            }, out message);

            Assert.True(id != null, message);
            // 50 - 6 = 44 yarn, 10 - 2 = 8 dye, and 1 + 4 = 5 towels.
            Assert.Equal(44m, StockTests.BatchStock(yarnBatch, godownId));
            Assert.Equal(8m, StockTests.BatchStock(dyeBatch, godownId));
            Assert.Equal(5m, StockTests.BatchStock(towelBatch, godownId));
        }

        [Fact]
        public void JobWorkIssueAndReceiptMoveTheStockAndAReusedReferenceIsRefused()
        {
            Guid clothBatch, shirtBatch, godownId;
            StockTests.AddProduct("Journal Job Cloth Roll", 20, 300, out clothBatch, out godownId);
            // The shirt starts with no stock, so the received quantity is all it will hold.
            StockTests.AddProduct("Journal Job Stitched Shirt", 0, 250, out shirtBatch, out godownId);

            string message;
            Guid? issued = SaveOnJournal(WindowManager.WindowInstances.Issue_for_Jobwork, "SJ-JOB-1",
                control => EnterLine(control, "sourceGrid", "Journal Job Cloth", "5"), out message);
            // Issuing 5 of the 20 rolls leaves 15.
            Assert.True(issued != null, message);
            Assert.Equal(15m, StockTests.BatchStock(clothBatch, godownId));

            // Under strict duplicate checks the receipt may not reuse the issue's reference.
            SettingVariables.Business.StrictDuplicateVoucherValidation = true;
            // The same reference as the issue is used here, although this is a different kind of
            // journal.
            Guid? refused = SaveOnJournal(WindowManager.WindowInstances.Received_from_Jobwork, "SJ-JOB-1",
                control => EnterLine(control, "destGrid", "Journal Job Stitched", "12"), out message);
            // A refused save raises no save event and shows the duplicate message with the
            // reference. It also leaves the shirt stock untouched.
            Assert.Null(refused);
            Assert.Equal(string.Format(GistResource.DuplicateRecordMessage, "SJ-JOB-1"), message);
            Assert.Equal(0m, StockTests.BatchStock(shirtBatch, godownId));

            // A new reference is accepted and brings in 12 shirts, while the cloth issued earlier
            // stays at 15.
            Guid? received = SaveOnJournal(WindowManager.WindowInstances.Received_from_Jobwork, "SJ-JOB-2",
                control => EnterLine(control, "destGrid", "Journal Job Stitched", "12"), out message);
            Assert.True(received != null, message);
            Assert.Equal(12m, StockTests.BatchStock(shirtBatch, godownId));
            Assert.Equal(15m, StockTests.BatchStock(clothBatch, godownId));
        }
    }
}
