/*
 * Checks that a sale saved through the business layer reaches a local SFTP server as CSV files
 * uploaded by AIDataUploadOperations, and that a refused login leaves the saved server details
 * unchanged. The constructor reads the host, port and credentials from the AI program's config. It
 * then probes that port with a TCP connect, so a stopped server fails every test in the class with
 * a clear message rather than a slow SSH error. SaveSale builds a buyer, a product, a batch and a
 * sale through the BALs. UploadData then sends them, and ServerFile reads the uploaded files
 * straight from the server account's folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using RenneLia.AI.Classes;
using RenneLia.AIControls;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The AI program (Gist.AI.exe) uploads a business's sales to the AI server over SFTP. Needs the
    /// local server: stubs/SftpServer/sftp-server.sh start (as root); without it the tests fail at once.
    /// </summary>
    [Collection("program database")]
    public class AIUploadTests
    {
        /// <summary>
        /// The shared fixture of the "program database" collection; its BusinessId chooses the
        /// business that is uploaded and must appear in every uploaded file name.
        /// </summary>
        private readonly ProgramDatabase database;
        /// <summary>
        /// These server details are read once per test instance and passed unchanged to UploadData,
        /// so the probe, the upload and ServerFile all use the same server and account.
        /// </summary>
        private readonly string host;
        private readonly short port;
        private readonly string userId;
        private readonly string password;

        public AIUploadTests(ProgramDatabase database)
        {
            this.database = database;
            // The server settings the form reads: Gist.AI.exe's own config, built beside the tests.
            var settings = ConfigurationManager.OpenExeConfiguration(typeof(frmAIWebMain).Assembly.Location).AppSettings.Settings;
            host = settings["AIHost"].Value;
            // UploadData takes a short, so a missing port value or one above 32767 makes this
            // parse throw, and construction fails before any test body runs.
            port = short.Parse(settings["AISftpPort"].Value);
            userId = settings["AIUserId"].Value;
            password = settings["AIUserPassword"].Value;
            bool listening;
            using (var probe = new TcpClient())
            {
                // Wait returns false if the connect has not finished within 5 seconds. A refused
                // connection faults the task, and Wait rethrows that as an AggregateException,
                // which is also treated as not listening.
                try { listening = probe.ConnectAsync(host, port).Wait(TimeSpan.FromSeconds(5)) && probe.Connected; }
                catch (AggregateException) { listening = false; }
            }
            // Throwing from the constructor makes xUnit report each test in the class as failed
            // with this message.
            if (!listening)
                throw new InvalidOperationException(string.Format(
                    "No SFTP server on {0}:{1}: run stubs/SftpServer/sftp-server.sh start (as root) before these tests.", host, port));
        }

        [Fact]
        public void TheBusinessSalesArriveOnTheServer()
        {
            // Eight random hex characters keep invoice numbers distinct across runs on the shared
            // database; SaveSale also uses the invoice as the batch number.
            string invoice = "AI-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // One line of 3 at 150 gives a sale of 3 × 150 = 450, the value the CSV checks below
            // expect.
            SaveSale(invoice, "Asha Stores AI", "Basmati Rice AI", 3, 150m);

            // What the upload button's worker does, with the port the worker reads.
            List<string> files = new AIDataUploadOperations(database.BusinessId).UploadData(host, port, userId, password);

            // Each of the 11 files expected from one upload must carry the business id in its
            // name, which ties the files to this business on a shared server folder.
            Assert.Equal(11, files.Count);
            Assert.All(files, f => Assert.Contains(database.BusinessId.ToString(), f));
            // ServerFile uses Single, so this throws if no uploaded file, or more than one, ends
            // with the suffix.
            string buyers = File.ReadAllText(ServerFile(files, "_SalesBuyer.csv"));
            // The buyer total of 450 is the 3 × 150 line saved above.
            Assert.Contains("2026-11-10,Asha Stores AI,450", buyers);
            // Date, product, its id, average rate, quantity, value, line count.
            Assert.Contains(File.ReadAllLines(ServerFile(files, "_SalesProduct.csv")), l => l.StartsWith("2026-11-10,Basmati Rice AI,") && l.EndsWith(",150,3,450,1"));
            Assert.Contains("Asha Stores AI", File.ReadAllText(ServerFile(files, "_CustomerMaster.csv")));

            // The form fills its server fields from the saved details on its next start.
            var saved = new AIDataUploadOperations(database.BusinessId).GetUploadConfig();
            Assert.Equal(host, saved["AIHost"]);
            Assert.Equal(userId, saved["AIUserId"]);
        }

        [Fact]
        public void ARefusedLoginFailsAndKeepsTheSavedServerDetails()
        {
            var upload = new AIDataUploadOperations(database.BusinessId);
            // With a wrong password, the SSH.NET authentication exception comes out of UploadData
            // uncaught.
            Assert.Throws<Renci.SshNet.Common.SshAuthenticationException>(() => upload.UploadData(host, port, userId, "wrong-" + password));
            var saved = upload.GetUploadConfig();
            // The saved details may be absent if no successful upload has run yet; if they exist,
            // the stored password must still be the correct one, so the failed attempt did not
            // overwrite it.
            Assert.True(saved == null || (string)saved["AIUserPassword"] == password);
        }

        /// <summary>
        /// Builds /home/{userId}/data/{file name}, so the tests read the uploaded files from the
        /// local disk and must run on the machine that hosts the SFTP account.
        /// </summary>
        private string ServerFile(List<string> files, string suffix)
        {
            // The server keeps uploads in the account's data folder on this machine.
            return Path.Combine("/home", userId, "data", files.Single(f => f.EndsWith(suffix)));
        }

        /// <summary>
        /// A buyer and a product made through the master BALs, then a cash-free sale of them saved
        /// through the sales BAL as the sales screen saves one.
        /// </summary>
        private void SaveSale(string invoice, string buyer, string productName, decimal quantity, decimal rate)
        {
            Guid businessId = database.BusinessId;
            // Logs in with the fixture's admin credentials to get the user id that the BALs below
            // are constructed with.
            Guid user = new LoginOperationsBAL().AuthenticateUser(businessId, ProgramDatabase.AdminLogin, ProgramDatabase.AdminPassword).UId;
            // Item1 of the selected-year result is the year id that every BAL below is scoped to.
            Guid year = new CompanySqlHelperBAL().GetSelectedYear(businessId).Item1;
            // Only a null dictionary is replaced, so permissions set by an earlier login in the
            // same test process are kept.
            if (RenneLia.Common.GlobalVariables.UserPermissions == null)
                RenneLia.Common.GlobalVariables.UserPermissions = new Dictionary<int, bool>();

            var accounts = new AccountOperationsBAL(user, businessId, year);
            // The buyer is filed under the system-defined Sundry Debtors group, looked up by its
            // system id rather than by name.
            var debtors = new AccountGroupOperationsBAL(user, businessId, year).GetAccountGroupBySystemDefinedId(AccountGroupSystemIdEnum.SundryDebtors);
            // Creates the buyer as an active debtor with a zero Dr opening balance, so the upload
            // holds only this sale for it.
            Guid customerId = accounts.AddDebtorsCreditors(debtors.GroupId, buyer, string.Empty,
                (short)AccountTypeEnum.Debtor, (short)DivisionStatusTypeEnum.Active, null, 0, new DateTime(2026, 4, 1), AmountTypeEnum.Dr, 0, AmountTypeEnum.Dr,
                "4 Station Road", string.Empty, "Pune", null, null, string.Empty, string.Empty, string.Empty,
                "411001", string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty,
                false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, null, false, string.Empty, string.Empty, true);

            var products = new ProductOperationsBAL(user, businessId, year);
            // Takes whichever product group comes first in the list, so the database needs at
            // least one group.
            Guid groupId = new ProductGroupOperationsBAL(user, businessId, year).List().First().GroupId;
            // Guid.Empty asks for a new product. The opening entity has an empty batch list, so
            // the product starts with no opening stock.
            Guid productId = products.AddUpdateProduct(Guid.Empty, productName, string.Empty, null, null, null, null, groupId, productName, string.Empty,
                0, 0, true, true, null, null, null, 0, 0, 0, 0, true, false, false, false, false, 1,
                (short)ProductTaxTypeEnum.Taxable, (short)TaxTypeEnum.TaxInclusive, (short)0, true, true, 0, null, 0, 0, 0, string.Empty, false,
                (short)ProductRateMethodEnum.Product_Master, new ProductOpeningEntity
                {
                    BusinessId = businessId,
                    YearId = year,
                    VoucherTypeId = (short)VoucherTypeEnum.OpeningStock,
                    BatchOpening = new List<ProductBatchOpeningEntity>()
                }, new DateTime(2026, 4, 1), null);
            // The batch is numbered with the invoice and priced at the sale rate, and the sale
            // line below refers to it by batchId.
            Guid batchId = products.AddUpdateBatch(productId, null, invoice, null, null, null, null, 0, rate, 0, rate, rate, rate, rate, 0, string.Empty, true, true);

            // For the one call in this class, amount is 3 × 150 = 450, used for the line amount,
            // its taxable value and both totals.
            decimal amount = quantity * rate;
            // With no tax breakup, expenses or advance adjustments, the line total and the grand
            // total are both the plain quantity × rate.
            new SalesOperationsBAL(user, businessId, year).AddUpdateSales(new SalesSaveEntity
            {
                salesId = Guid.Empty,
                voucherTypeId = (short)VoucherTypeEnum.Sales,
                invoiceDate = new DateTime(2026, 11, 10),
                invoiceNumber = invoice,
                customerId = customerId,
                salesAccountId = accounts.GetSalesAccounts().First().AccountId,
                lineItemTotal = amount,
                grandTotal = amount,
                salesExpenceList = new List<PurchaseSalesExpenceEntity>(),
                taxBreakup = new Dictionary<Guid, decimal>(),
                advanceAdjustmentListEntities = new List<AdvanceAdjustmentEntity>(),
                lstSalesLineitem = new List<SalesLineItemEntity>
                {
                    new SalesLineItemEntity
                    {
                        BatchId = batchId,
                        ProductId = productId,
                        Quantity = quantity,
                        SalesRate = rate,
                        LineItemAmount = amount,
                        TaxableValue = amount
                    }
                }
            });
        }
    }
}
