/*
 * Opens the Buyer Product Discount screen for a newly added customer, shows and saves their
 * discounts, and checks the exact message the save ends with.
 */
using System;
using System.Windows.Forms;
using InventoryControls.SalesControls;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.InventoryForms;
using RenneLia.Menu;
using RenneLia.UI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Saving a customer's product discounts in the Buyer Product Discount screen says that the save
    /// completed, with no "{0}" left in its message.
    /// </summary>
    [Collection("program database")]
    public class InventoryJobTests
    {
        public InventoryJobTests(ProgramDatabase database)
        {
            database.LogIn(new DateTime(2026, 9, 18));
        }

        [Fact]
        public void SavingBuyerProductDiscountsSaysTheSaveCompleted()
        {
            // A random six-character suffix keeps the name new on each run against the shared
            // database.
            Guid customer = StockTests.AddParty("Discount Job Customer " + Guid.NewGuid().ToString("N").Substring(0, 6),
                Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            string message = null;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                var form = (frmBuyerProductDiscount)WindowManager.OpenWindow(WindowManager.WindowInstances.BuyerProductDiscount, true);
                var control = Ui.Field<ctlBuyerProductDiscount>(form, "buyerWiseDiscount");
                var buyer = Ui.Field<ctlGistTextBox>(control, "txtBuyer");
                // The text typed is only the name's prefix; the buyer is chosen through
                // SelectedId, which holds the added customer's id.
                buyer.Text = "Discount Job Customer";
                buyer.SelectedId = customer;
                // Show loads the buyer's products before Save is clicked.
                Ui.Field<Button>(control, "btnShow").PerformClick();
                Ui.Field<Button>(control, "btnSave").PerformClick();
                message = Ui.MessageShown(form);
                // The tab window is closed before the assertion runs.
                UIGlobalVariables.Window.Close();
            });
            Assert.Equal("Save completed successfully.", message);
        }
    }
}
