using FileHelpers;
using RenneLia.AI.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace RenneLia.AI.Classes
{
    /// <summary>
    /// Uploads one business's data sets as CSV files (one per entity list, written through the
    /// entities' FileHelpers attributes) to the AI server over SFTP, and keeps the server details in
    /// %AppData%\Gist\AI\[BusinessId]\UploadConfig.obj, where the recommendations label reads them.
    /// </summary>
    public class AIDataUploadOperations
    {
        private Guid businessId;

        public AIDataUploadOperations(Guid businessId)
        {
            this.businessId = businessId;
        }

        public string UploadConfigPath
        {
            get
            {
                return Path.Combine(CommonOperations.SettingPath, Convert.ToString(this.businessId), AIResource.UpoadConfig);
            }
        }

        /// <summary>
        /// Returns the saved row (AIHost, AIUserId, AIUserPassword, UploadDate), or null before the
        /// first upload.
        /// </summary>
        public DataRow GetUploadConfig()
        {
            if (!File.Exists(UploadConfigPath))
            {
                return null;
            }
            DataSet configuration = new DataSet();
            configuration.ReadXml(UploadConfigPath);
            if (configuration.Tables.Count > 0 && configuration.Tables[0].Rows.Count > 0)
            {
                return configuration.Tables[0].Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Reads every data set of the business, uploads each one and returns the uploaded file
        /// names, which start with this install's unique id and the business id.
        /// </summary>
        public List<string> UploadData(string host, short port, string userId, string password)
        {
            GistDataOperations dataOperations = new GistDataOperations(this.businessId);
            SalesDataEntity salesData = dataOperations.GetSalesData();
            Dictionary<string, string> files = new Dictionary<string, string>();
            files.Add("CustomerMaster", GetCsvText(dataOperations.GetCustomerMasterData()));
            files.Add("ProductMaster", GetCsvText(dataOperations.GetProductMasterData()));
            files.Add("ProductLedger", GetCsvText(dataOperations.GetProductLedgerData()));
            files.Add("Summary", GetCsvText(dataOperations.GetSummaryData()));
            files.Add("SalesDaily", GetCsvText(salesData.SalesDailyData));
            files.Add("SalesCount", GetCsvText(salesData.SalesCountData));
            files.Add("SalesBuyer", GetCsvText(salesData.SalesBuyerData));
            files.Add("SalesProduct", GetCsvText(salesData.SalesProductData));
            files.Add("SalesCustomerProduct", GetCsvText(salesData.SalesCustomerProductData));
            files.Add("SalesDetail", GetCsvText(salesData.SalesDetail));
            files.Add("SalesMonthlyProduct", GetCsvText(salesData.SalesMonthlyProductData));

            FileSftpOperations sftpOperations = new FileSftpOperations(host, port, userId, password);
            List<string> uploadedFiles = new List<string>();
            foreach (KeyValuePair<string, string> file in files)
            {
                string fileName = string.Format("{0}_{1}_{2}.csv", CommonOperations.GetUniqueId(), this.businessId, file.Key);
                sftpOperations.UploadFileText(file.Value, fileName);
                uploadedFiles.Add(fileName);
            }

            SaveUploadConfig(host, userId, password);
            return uploadedFiles;
        }

        private void SaveUploadConfig(string host, string userId, string password)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(UploadConfigPath));
            using (DataSet configuration = new DataSet("AIUploadConfig"))
            {
                DataTable table = configuration.Tables.Add("UploadConfig");
                table.Columns.Add("AIHost");
                table.Columns.Add("AIUserId");
                table.Columns.Add("AIUserPassword");
                table.Columns.Add("UploadDate");
                table.Rows.Add(host, userId, password, DateTime.Now.ToString("s"));
                configuration.WriteXml(UploadConfigPath);
            }
        }

        /// <summary>
        /// A header line of the field captions, then one line per record.
        /// </summary>
        private static string GetCsvText<T>(List<T> records) where T : class
        {
            FileHelperEngine<T> engine = new FileHelperEngine<T>();
            engine.HeaderText = engine.GetFileHeader();
            return engine.WriteString(records);
        }
    }
}
