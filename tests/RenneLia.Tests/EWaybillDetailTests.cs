/*
 * Enters a sale through the sales window much as a keyboard user would. The e-way bill details are
 * filled in the popup that the window's link opens, and the saved sale is then read back through
 * the sales business layer. Both e-way bill switches are shared static settings: they are turned
 * on for this test only and turned off in a finally block. Pick is the helper for boxes that
 * choose from a list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.SalesUserControls;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// E-way bills turned on for sales within the state (Configuration › Business GSTSeperate
    /// Accounts), the details entered through the sales screen's "E-Waybill Detail" popup and the
    /// sale saved: the details are stored with it.
    /// </summary>
    [Collection("program database")]
    public class EWaybillDetailTests
    {
        private static readonly DateTime Dated = new DateTime(2026, 8, 5);

        public EWaybillDetailTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Focus comes first so the typed text and Enter both reach this box. Enter accepts the
        /// entry the text matches, so a partial name, such as the product's first two words, is
        /// enough.
        /// </summary>
        private static void Pick(ctlGistTextBox box, string text)
        {
            box.Focus();
            Ui.TypeInto(box, text);
            Ui.Press(box, Keys.Enter);
        }

        [Fact]
        public void EWayBillDetailsEnteredInThePopupAreSavedWithTheSale()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Eway Steel Drum", 10, 500, out batchId, out godownId);
            StockTests.AddParty("Eway Pune Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid transporter = StockTests.AddParty("Eway Road Carriers", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Transporter);
            bool shown = false;
            object id = null;
            // SettingVariables is static and seen by every test in the collection, which is why
            // the finally block below resets both switches.
            SettingVariables.Business.BusinessTax.EnableEWayBill = SettingVariables.Business.BusinessTax.EnableEWayBillIntraState = true;
            try
            {
                Ui.InTabWindow(() =>
                {
                    var form = new frmSales();
                    form.Show();
                    var control = Ui.Field<ctlSales>(form, "ctlSales1");
                    // The window is used only once its buyer list holds the test's buyer. Enter
                    // then goes to whichever control the window made active on opening.
                    Ui.WaitFor(() => Ui.Field<ListView>(control, "listViewBuyer").Items.Cast<ListViewItem>().Any(i => i.Text.StartsWith("Eway Pune Buyer")));
                    Ui.Press(((BaseWindow)form).GetActiveControl(), Keys.Enter);
                    var voucherType = Ui.Field<ctlGistTextBox>(control, "txtVoucherType");
                    if (voucherType.Enabled)
                        Pick(voucherType, "Sales");
                    var row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                    Pick(row.Cells["Product"].CellObject, "Eway Steel");
                    Pick(row.Cells["Quantity"].CellObject, "2");
                    Pick(Ui.Field<ctlGistTextBox>(control, "txtCustomer"), "Eway Pune Buyer");
                    // The balance label appears once the customer is taken, and the link is
                    // clicked only after that.
                    Ui.WaitFor(() => Ui.Field<Control>(control, "lblBalance").Visible);

                    // The link clicked: the popup shows; its boxes filled and Done clicked.
                    var link = Ui.Field<Control>(control, "lblEWaybillDetail");
                    // A plain Control has no public way to raise Click, so its protected OnClick
                    // is invoked by reflection, as a mouse click would.
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
                    var eway = Ui.Field<ctlEWaybillDetail>(control, "ewaybillDetailControl");
                    // The popup counts as shown only if the link was visible and enabled, and the
                    // popup exists, is visible and sits directly on the form. Done must then hide
                    // it.
                    shown = link.Visible && link.Enabled && eway != null && eway.Visible && eway.Parent == form;
                    Ui.WaitFor(() => Ui.Field<ListView>(eway, "transporterAccountListView").Items.Cast<ListViewItem>().Any(i => i.Text == "Eway Road Carriers"));
                    Ui.TypeInto(Ui.Field<ctlGistTextBox>(eway, "txtEWaybillNumber"), "141000200300");
                    Pick(Ui.Field<ctlGistTextBox>(eway, "txtSubType"), "Supply");
                    Pick(Ui.Field<ctlGistTextBox>(eway, "txtMode"), "Road");
                    Pick(Ui.Field<ctlGistTextBox>(eway, "txtTransporter"), "Eway Road");
                    Ui.TypeInto(Ui.Field<ctlGistTextBox>(eway, "txtDocumentRRNumber"), "LR-55");
                    Ui.TypeInto(Ui.Field<ctlGistTextBox>(eway, "txtVehicleNumber"), "MH12AB1234");
                    Ui.TypeInto(Ui.Field<ctlGistTextBox>(eway, "txtDated"), Dated.ToString("dd-MM-yyyy"));
                    Ui.Field<Button>(eway, "btnDone").PerformClick();
                    shown &= !eway.Visible;

                    Ui.Field<Button>(control, "btnSave").PerformClick();
                    Ui.WaitFor(() => form.Id != null);
                    id = form.Id.Id;
                    // This flag skips the close confirmation, so closing does not wait for an
                    // answer.
                    form.DonotConfirmForClose = true;
                    form.Close();
                });
            }
            finally
            {
                SettingVariables.Business.BusinessTax.EnableEWayBill = SettingVariables.Business.BusinessTax.EnableEWayBillIntraState = false;
            }

            Assert.True(shown);
            var stored = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetSale(Guid.Parse(id.ToString())).EWayBillDetails.Single();
            // The six stored fields are compared as one array, so a single failure shows all of
            // them. The transporter must be the account id added above, and the mode the Road
            // value of ShipModeTypeEnum as a short.
            Assert.Equal(new object[] { "141000200300", "LR-55", transporter, (short)Enums.ShipModeTypeEnum.Road, "MH12AB1234", Dated },
                new object[] { stored.EWayBillNumber, stored.AirWayBillNumber, stored.TransportAccountId, stored.TransportModeTypeId, stored.VehicleNumber, stored.Dated });
        }
    }
}
