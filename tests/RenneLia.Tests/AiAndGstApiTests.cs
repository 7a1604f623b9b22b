/*
 * Saves sales through the sales BAL, uploads them with AIDataUploadOperations, then opens the
 * sales screen and checks the recommendations label it shows for a customer. A second test fills
 * the GST API configuration window, clicks its test-login label and checks the token that
 * GSTAPIOperationsBAL keeps. The class fixture LocalWebServer answers both, and the upload goes to
 * the SFTP server named in the AI program's config.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.AI.Classes;
using RenneLia.AIControls;
using RenneLia.BAL.GSTAPI.Integration;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.CommonUserControls.AIControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ConfigurationForms;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.SalesUserControls;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The AI server's recommendations on the sales screen and the GST API's test login, answered by
    /// stubs/LocalWebServices (GSTAPIURL; the recommendations on http://{AIHost}/recommendations/ from
    /// what the AI program uploaded). The upload needs the local SFTP server: stubs/SftpServer/sftp-server.sh start.
    /// </summary>
    [Collection("program database")]
    public class AiAndGstApiTests : IClassFixture<LocalWebServer>
    {
        /// <summary>
        /// The working date used when the test logs in to the shared database.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 12, 1);

        /// <summary>
        /// xUnit creates the LocalWebServer once for the class and shares it with every test in it.
        /// </summary>
        public AiAndGstApiTests(ProgramDatabase database, LocalWebServer server)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// A buyer with a Maharashtra address, as the account window saves one.
        /// </summary>
        private static Guid Party(string name)
        {
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, name, name, (short)Enums.AccountTypeEnum.Debtor, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "1 Main Road", string.Empty, "Pune", 27,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, null, false, string.Empty, string.Empty, false);
        }

        [Fact]
        public void TheSalesScreenRecommendsWhatOthersBuyWithTheCustomersProducts()
        {
            // Six random hex characters keep the product and buyer names unique across runs on the
            // shared database.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid teaBatch, sugarBatch, godown;
            Guid tea = StockTests.AddProduct("Reco Assam Tea " + tag, 20, 50, out teaBatch, out godown);
            // Both calls write godown; the later value is used for every sale line below.
            Guid sugar = StockTests.AddProduct("Reco Cane Sugar " + tag, 20, 30, out sugarBatch, out godown);
            Guid regular = Party("Reco Regular Buyer " + tag);
            // The regular buyer buys only tea, 2 at 100.
            StockTests.Sell(regular, tea, teaBatch, godown, 2, 100);
            // Another buyer takes the tea with sugar on one bill.
            SalesSaveEntity both = StockTests.SaleOf(Party("Reco Other Buyer " + tag), tea, teaBatch, godown, 1, 100);
            // Adds sugar, 1 at 60, as a second line on the other buyer's bill, which already holds
            // tea at 100.
            both.lstSalesLineitem.Add(new SalesLineItemEntity { ProductId = sugar, SerialNumber = 2, BatchId = sugarBatch, GodownId = godown, Quantity = 1, SalesRate = 60, LineItemAmount = 60, TaxableValue = 60 });
            // Both totals are set by hand to 100 + 60 = 160, since the added line does not change
            // them.
            both.lineItemTotal = both.grandTotal = 160;
            // The bill is saved through the SQL helper BAL's AddSales, not the screen.
            new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(both);

            // The AI program's upload, to the server its config names.
            var ai = ConfigurationManager.OpenExeConfiguration(typeof(frmAIWebMain).Assembly.Location).AppSettings.Settings;
            // Sends the sales above to the server in the AI program's config, so the
            // recommendations are computed from them.
            new AIDataUploadOperations(GlobalVariables.BusinessId).UploadData(ai["AIHost"].Value, short.Parse(ai["AISftpPort"].Value), ai["AIUserId"].Value, ai["AIUserPassword"].Value);

            List<ItemRecommendationsEntity> shown = null;
            Color color = Color.Empty;
            Ui.Run(() =>
            {
                var form = new frmSales();
                form.Show();
                var control = Ui.Field<ctlSales>(form, "ctlSales1");
                var customers = Ui.Field<GistListViewWithActionBar>(control, "listViewBuyer");
                // The customer list loads in the background, so the name is typed only once the
                // regular buyer is listed.
                Ui.WaitFor(() => customers.Items.Cast<ListViewItem>().Any(i => i.Tag != null && i.Tag.ToString() == regular.ToString()));
                var txtCustomer = Ui.Field<ctlGistTextBox>(control, "txtCustomer");
                Ui.TypeInto(txtCustomer, "Reco Regular Buyer " + tag);
                Ui.Press(txtCustomer, Keys.Enter);
                ctlItemRecommendationsLabel label = null;
                // The label is fetched again on every check and is accepted once it exists and its
                // text starts with "Recommend".
                Ui.WaitFor(() => (label = Ui.Field<ctlItemRecommendationsLabel>(control, "itemRecommendations")) != null && label.Text.StartsWith("Recommend"), 60);
                color = label.BackColor;
                // The entries shown are read from the label's private lstItemRecommendations.
                shown = Ui.Field<List<ItemRecommendationsEntity>>(label, "lstItemRecommendations");
                form.DonotConfirmForClose = true;
                form.Close();
            });

            // The colour is read inside the UI run and compared here, after the window has closed.
            Assert.Equal(Color.AntiqueWhite, color);
            // Sugar, bought with the tea the customer buys, on the one bill that holds tea and more.
            ItemRecommendationsEntity similar = Assert.Single(shown, r => r.Type == "Similarity");
            Assert.Equal(sugar, similar.ProductId);
            // The test expects exactly one similarity entry, for sugar, with a score of 0.5.
            Assert.Equal(0.5m, similar.Score);
            Assert.Contains(shown, r => r.Type == "Popularity");
        }

        [Fact]
        public void TheGstApiTestLoginAnswers()
        {
            // The static token is cleared first, so the checks after the run can only pass if this
            // login set it.
            GSTAPIOperationsBAL.AuthToken = null;
            bool closed = false;
            Ui.Run(() =>
            {
                var form = new frmConfigMasterGSTAPI();
                form.Show();
                Ui.Field<ctlGistTextBox>(form, "txtEmailId").Text = "accounts@shreetraders.example";
                Ui.Field<ctlGistTextBox>(form, "txtClientId").Text = "client-0042";
                Ui.Field<ctlGistTextBox>(form, "txtClientSecretId").Text = "secret-0042";
                Ui.Field<ctlGistTextBox>(form, "txtGSTIN").Text = "27AAPFU0939F1ZV";
                Ui.Field<ctlGistTextBox>(form, "txtUserName").Text = "shree_api";
                Ui.Field<ctlGistTextBox>(form, "txtPassword").Text = "Pass@1234";
                // The save must make the test-login label visible, which the assertion below
                // checks.
                Ui.Field<Button>(form, "btnSave").PerformClick();
                var testLogin = Ui.Field<Control>(form, "lblTestAuth");
                Assert.True(testLogin.Visible);
                // OnClick is protected, so reflection raises the label's click as a mouse click
                // would.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(testLogin, new object[] { EventArgs.Empty });
                // The window closes on a successful login only.
                Ui.WaitFor(() => form.IsDisposed, 30);
                closed = true;
            });

            Assert.True(closed);
            // The token kept after the login carries the GSTIN entered in the window.
            Assert.Equal("27AAPFU0939F1ZV", GSTAPIOperationsBAL.AuthToken.GSTIN);
            Assert.False(string.IsNullOrEmpty(GSTAPIOperationsBAL.AuthToken.AuthToken));
        }
    }
}
