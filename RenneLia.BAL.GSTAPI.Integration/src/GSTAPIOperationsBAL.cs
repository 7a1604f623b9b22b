/*
 * Sends sales to a GST web API to create e-invoices and e-way bills, and stores the numbers that
 * come back in SQL tables. Credentials come from the GSTApiConfig row for the business.
 * Authenticate turns them into a token, kept in a static slot with the business it belongs to, so
 * every instance in the process can reuse it until it expires. CreateEInvoiceAndEway and
 * CreateEwayBill each take that token or fetch a new one, build a JSON body, post it, and parse
 * status_cd. On success they write the numbers through the private SQL helpers. GetSavedEInvoice
 * lets a sale that already has an IRN skip a second generation.
 */
using System;
using System.Text;
using RenneLia.DAL.SqlHelperDAL;
using System.Data;
using RenneLia.BusinessEntities;
using System.Net;
using Newtonsoft.Json.Linq;

namespace RenneLia.BAL.GSTAPI.Integration
{
  /// <summary>
  /// The token cache is static, so all instances share it, and an instance for another business
  /// forces a new Authenticate.
  /// </summary>
  public  class GSTAPIOperationsBAL
    {
        /// <summary>
        /// Key used in every GSTApiConfig, SalesEInvoice and token-cache lookup.
        /// </summary>
        private Guid businessId;
        /// <summary>
        /// Only the second constructor sets this, and GetSaleJSONForEInvoice reads it for the
        /// seller block, so e-invoice creation needs an instance built with a configuration.
        /// </summary>
        private BusinessConfigurationEntity businessConfigurationEntity;
        /// <summary>
        /// Written into AuthToken for e-way-bill-only accounts, where the response's token is not
        /// read. Because it is non-empty, it passes the token check before an e-invoice post.
        /// </summary>
        private const string eWayAuthTokenValue = "Eway.Authenticated";

      /// <summary>
      /// Base address; each call appends its endpoint path and an email query parameter.
      /// </summary>
      private string apiURL;

      /// <summary>
      /// Last token from a successful Authenticate, shared process-wide. It is set to null when a
      /// response reports a failed status.
      /// </summary>
      public static GSTINAPIEntity AuthToken { get; set; }

      /// <summary>
      /// Business that owns the cached AuthToken; the reuse checks compare it with businessId.
      /// </summary>
      private static Guid authTokenBusinessId;

        /// <summary>
        /// Leaves businessConfigurationEntity null and does not touch the TLS settings.
        /// </summary>
        public GSTAPIOperationsBAL(Guid businessId, string apiBaseURL)
        {
            this.businessId = businessId;
            this.apiURL = apiBaseURL;
        }

        /// <summary>
        /// BusinessId is taken from the configuration, so the entity must not be null.
        /// </summary>
        public GSTAPIOperationsBAL(string apiBaseURL, BusinessConfigurationEntity businessConfigurationEntity)
        {
            this.apiURL = apiBaseURL;
            this.businessConfigurationEntity = businessConfigurationEntity;
            this.businessId = businessConfigurationEntity.BusinessId;
           // These ServicePointManager settings are process-wide, so they also apply to every
           // later request from any other code in the application domain.
           ServicePointManager.Expect100Continue = true;
           ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Posts the stored credentials as headers and returns the config entity, carrying
        /// AuthToken and TokenExpiry when status_cd is a success value. If the response is empty,
        /// nothing is cached and AuthToken stays unset.
        /// </summary>
        public GSTINAPIEntity Authenticate()
        {
            // Assumes a GSTApiConfig row exists, because the headers below read its fields
            // directly.
            GSTINAPIEntity apiMasterEntity = GetAPIMasterEntity();

            using (WebClient clientPost = new WebClient())
            {

                clientPost.Headers.Add("Content-Type", "application/json");
                clientPost.Headers.Add("username", apiMasterEntity.UserName);
                clientPost.Headers.Add("password", apiMasterEntity.Password);
                clientPost.Headers.Add("ip_address", "203.0.113.10");
                clientPost.Headers.Add("client_id", apiMasterEntity.ClientId);
                clientPost.Headers.Add("client_secret", apiMasterEntity.ClientSercreteKey);
                clientPost.Headers.Add("gstin", apiMasterEntity.GSTIN);
                // DownloadString issues a GET, and a non-success HTTP status surfaces as a
                // WebException rather than as a status code.
                string responseReturned = clientPost.DownloadString(new Uri(this.apiURL+  "/einvoice/authenticate?email=" + apiMasterEntity.EmailId));
                if (!string.IsNullOrEmpty(responseReturned))
                {
                    JObject json = JObject.Parse(responseReturned);
                    string statusCode = (string)json["status_cd"];

                    // Either of the two success spellings is accepted; a full account takes the
                    // real token and expiry from the data object.
                    if (statusCode == "Sucess" || statusCode == "1")
                    {
                        if (apiMasterEntity.IsEwayBillOnly == false)
                        {
                            //Authentication Successful and return the authtoken
                            string authToken= (string)json["data"]["AuthToken"];
                            // The expiry is parsed from the response text with the current
                            // culture's rules.
                            DateTime tokenExpiry =DateTime.Parse((string)json["data"]["TokenExpiry"]);

                            apiMasterEntity.AuthToken = authToken;
                            apiMasterEntity.TokenExpiry = tokenExpiry;
                            authTokenBusinessId = this.businessId;
                            GSTAPIOperationsBAL.AuthToken = apiMasterEntity;
                        }
                    }

                    // The else branch belongs to this test, so any status other than the two
                    // success values clears the static cache for every instance.
                    if (statusCode == "Sucess" || statusCode == "1")
                    {
                        if (apiMasterEntity.IsEwayBillOnly == true)
                        {
                            //Authentication Successful and return the authtoken
                            DateTime tokenExpiry = DateTime.Now.AddHours(5.30);
                            // The expiry is local time plus 5.3 hours, which is 5 hours 18
                            // minutes, after which the cache check authenticates again.
                            apiMasterEntity.AuthToken = eWayAuthTokenValue;
                            apiMasterEntity.TokenExpiry = tokenExpiry;
                            authTokenBusinessId = this.businessId;
                            GSTAPIOperationsBAL.AuthToken = apiMasterEntity;
                        }
                    }
                    else
                    {
                        // The entity is still returned; callers find the empty AuthToken and skip
                        // the e-invoice post.
                        apiMasterEntity.AuthToken = string.Empty;
                        GSTAPIOperationsBAL.AuthToken = null;

                    }
                }
            }
            return apiMasterEntity;
        }

       /// <summary>
       /// Returns the saved invoice when the sale already has an IRN, adding an e-way bill first if
       /// transport details have arrived since. Otherwise it generates the IRN, and possibly the
       /// e-way bill, in one call and persists the result.
       /// </summary>
       public GSTEInvoiceResponseEntity CreateEInvoiceAndEway(APISalesEntity sale)
        {

            GSTINAPIEntity token=null;

            // Reuses the static token only if it has an expiry, the expiry is not yet reached and
            // it was issued for this business. Otherwise it authenticates again.
            if (GSTAPIOperationsBAL.AuthToken != null && GSTAPIOperationsBAL.AuthToken.TokenExpiry!=null  && GSTAPIOperationsBAL.AuthToken.TokenExpiry.Value >= DateTime.Now && authTokenBusinessId == this.businessId)
            {
                token = GSTAPIOperationsBAL.AuthToken;
            }
            else
            {
                token = this.Authenticate();
            }

            // The SalesEInvoice lookup prevents a second IRN for the same SalesId.
            GSTEInvoiceResponseEntity existingInvoice = this.GetSavedEInvoice(sale.SalesId);
            if (existingInvoice != null && !string.IsNullOrEmpty(existingInvoice.Einvoice_Irn))
            {
                    // An e-way bill is requested against the existing IRN only when none is stored
                    // and both a transport document number and a transport id are supplied.
                    if (string.IsNullOrEmpty(existingInvoice.Eway_Number) &&  sale.EwayDetails !=null && !string.IsNullOrEmpty(sale.EwayDetails.TransportDocNumber) && !string.IsNullOrEmpty(sale.EwayDetails.TransportId))
                    {
                         GenerateEwayNumberWithIRN(existingInvoice, sale, token);
                    }
                    // GenerateEwayNumberWithIRN writes into this same object, so any new e-way
                    // bill fields are already on it here.
                    return existingInvoice;
            }
            else
            {
              

                GSTEInvoiceResponseEntity einvoiceReturnEntity = new GSTEInvoiceResponseEntity();
                // A null or empty token falls through and returns a blank entity with no status,
                // which callers see as nothing done.
                if (token != null && !string.IsNullOrEmpty(token.AuthToken))
                {
                    using (WebClient clientGetSales = new WebClient())
                    {

                        clientGetSales.Headers.Add("Content-Type", "application/json");
                        clientGetSales.Headers.Add("ip_address", "203.0.113.10");
                        clientGetSales.Headers.Add("client_id", token.ClientId);
                        clientGetSales.Headers.Add("client_secret", token.ClientSercreteKey);
                        clientGetSales.Headers.Add("username", token.UserName);
                        clientGetSales.Headers.Add("auth-token", token.AuthToken);
                        clientGetSales.Headers.Add("gstin", token.GSTIN);

                        ////Create sales json for Invoice
                        string jsonSales = this.GetSaleJSONForEInvoice(sale, token.GSTIN);


                        // The builder returns an empty string when the sale has no line items, and
                        // then nothing is posted.
                        if (!string.IsNullOrEmpty(jsonSales))
                        {
                            // UploadString posts the body; the version segment in the path must
                            // match the schema the JSON template follows.
                            string responseEInvoice = clientGetSales.UploadString(new Uri(apiURL + "/einvoice/type/GENERATE/version/V1_03?email=" + token.EmailId), "POST", jsonSales);

                            if (responseEInvoice != null)
                            {
                                JObject jsonSalesResponseInvoice = JObject.Parse(responseEInvoice);

                                string statusCode = (string)jsonSalesResponseInvoice["status_cd"];
                                string statusMessage = (string)jsonSalesResponseInvoice["status_desc"];

                                // Only "1" counts as success here, unlike the wider check in
                                // Authenticate.
                                if (statusCode == "1")
                                {

                                    string AckNo = (string)jsonSalesResponseInvoice["data"]["AckNo"];
                                    string AckDt =(string)jsonSalesResponseInvoice["data"]["AckDt"];
                                    string Irn = (string)jsonSalesResponseInvoice["data"]["Irn"];
                                    string SignedInvoice = (string)jsonSalesResponseInvoice["data"]["SignedInvoice"];
                                    string SignedQRCode = (string)jsonSalesResponseInvoice["data"]["SignedQRCode"];
                                    string Status = (string)jsonSalesResponseInvoice["data"]["Status"];
                                    string EwbDt = (string)jsonSalesResponseInvoice["data"]["EwbDt"];
                                    string EwbNo = (string)jsonSalesResponseInvoice["data"]["EwbNo"];
                                    string EwbValidTill = (string)jsonSalesResponseInvoice["data"]["EwbValidTill"];
                                    string remarks = (string)jsonSalesResponseInvoice["data"]["Remarks"];

                                    DateTime? ewayDate = null;
                                    DateTime? ewayValid = null;

                                    // The e-way bill fields are present only when the body carried
                                    // EwbDtls, so each date is parsed only if it came back
                                    // non-empty.
                                    if (!string.IsNullOrEmpty(EwbDt))
                                    {
                                        ewayDate = DateTime.Parse(EwbDt);
                                    }

                                    if (!string.IsNullOrEmpty(EwbValidTill))
                                    {
                                        ewayValid = DateTime.Parse(EwbValidTill);
                                    }

                                    // AckDt is parsed without a guard, so a success response must
                                    // always include it.
                                    einvoiceReturnEntity = new GSTEInvoiceResponseEntity() { Einvoice_AckDt = DateTime.Parse(AckDt), Einvoice_AckNo = AckNo, Einvoice_Irn = Irn, SalesId = sale.SalesId
                                       , SignedInvoice = SignedInvoice, SignedQRCode = SignedQRCode, Einvoice_Status = statusCode, Einvoice_StatusDesc = statusMessage, Eway_Number = EwbNo
                                       , Status = Status, Eway_Date = ewayDate, Eway_Validtill = ewayValid, Remarks = remarks
                                    };

                                    // EWay_Status is left null when no e-way bill number was
                                    // issued, which tells apart an IRN-only result.
                                    if (!string.IsNullOrEmpty(EwbNo))
                                    {
                                        einvoiceReturnEntity.EWay_Status = "1";
                                    }

                                    // Persisting here is what makes GetSavedEInvoice return this
                                    // sale on later calls, so a repeat call does not generate
                                    // again.
                                    InsertSalesIRNandEwayNumber(einvoiceReturnEntity);
                                }
                                else
                                {
                                    // A failed call keeps only the status and description; nothing
                                    // is written to the database.
                                    einvoiceReturnEntity = new GSTEInvoiceResponseEntity() { Einvoice_Status = statusCode, Einvoice_StatusDesc = statusMessage };
                                }
                            }

                        }
                    }
                }

                return einvoiceReturnEntity;

            }
        }

        /// <summary>
        /// Generates an e-way bill from a pre-built entity without an IRN. On success it writes the
        /// number into SalesEInvoice and EWayBillDetail for saleId.
        /// </summary>
        public GSTEInvoiceResponseEntity CreateEwayBill(Guid saleId, APIEwayBillJSONEntity ewayBillEntity)
        {
            GSTINAPIEntity token = null;
            // The cache rule is the same as in CreateEInvoiceAndEway.
            if (GSTAPIOperationsBAL.AuthToken != null && GSTAPIOperationsBAL.AuthToken.TokenExpiry != null && GSTAPIOperationsBAL.AuthToken.TokenExpiry.Value >= DateTime.Now && authTokenBusinessId == this.businessId)
            {
                token = GSTAPIOperationsBAL.AuthToken;
            }
            else
            {
                token = this.Authenticate();
            }
            // The entity is serialized as-is, so its property names must match the API's field
            // names.
            string ewayJSON = this.GetEwayBillJSON(ewayBillEntity);
            GSTEInvoiceResponseEntity einvoiceReturnEntity = new GSTEInvoiceResponseEntity();
            using (WebClient clientGetSales = new WebClient())
            {

                // Unlike the e-invoice calls, this request sends no username or auth-token header;
                // the token is used only for its credentials.
                clientGetSales.Headers.Add("Content-Type", "application/json");
                clientGetSales.Headers.Add("ip_address", "203.0.113.10");
                clientGetSales.Headers.Add("client_id", token.ClientId);
                clientGetSales.Headers.Add("client_secret", token.ClientSercreteKey);
                clientGetSales.Headers.Add("gstin", token.GSTIN);


                if (!string.IsNullOrEmpty(ewayJSON))
                {
                    string responseEInvoice = clientGetSales.UploadString(new Uri(apiURL + "/ewaybillapi/v1.03/ewayapi/genewaybill?email=" + token.EmailId), "POST", ewayJSON);

                    if (responseEInvoice != null)
                    {
                        JObject jsonSalesResponseInvoice = JObject.Parse(responseEInvoice);

                        string statusCode = (string)jsonSalesResponseInvoice["status_cd"];
                        string statusMessage = (string)jsonSalesResponseInvoice["status_desc"];

                        // This endpoint may answer with "1" or "success". On any other status the
                        // returned entity is blank, with the default SalesId and no status copied.
                        if (statusCode == "1" || statusCode == "success")
                        {
                            einvoiceReturnEntity.SalesId = saleId;
                            einvoiceReturnEntity.Eway_Number = (string)jsonSalesResponseInvoice["data"]["ewayBillNo"];
                            // Both dates are parsed without a guard, so a success response must
                            // carry ewayBillDate and validUpto.
                            einvoiceReturnEntity.Eway_Date= DateTime.Parse((string)jsonSalesResponseInvoice["data"]["ewayBillDate"]);
                            einvoiceReturnEntity.Eway_Validtill = DateTime.Parse((string)jsonSalesResponseInvoice["data"]["validUpto"]);
                            einvoiceReturnEntity.EWay_Status = statusCode;
                            einvoiceReturnEntity.Eway_StatusDesc = statusMessage;

                            //Update EWaybill Details
                            UpdateEwayNumber(einvoiceReturnEntity);

                        }


                    } 

                }
            }

            // The caller gets the filled entity on success, or the blank one otherwise.
            return einvoiceReturnEntity;

        }

        /// <summary>
        /// Requests an e-way bill for a sale that already has an IRN, filling and persisting the
        /// e-way fields on the same entity it was given.
        /// </summary>
        private GSTEInvoiceResponseEntity GenerateEwayNumberWithIRN(GSTEInvoiceResponseEntity einvoiceReturnEntity,APISalesEntity sale,GSTINAPIEntity token)
        {
            // Skips the call when there is no IRN or an e-way bill number is already stored, so
            // repeat calls cannot create a second bill.
            if (!string.IsNullOrEmpty(einvoiceReturnEntity.Einvoice_Irn) && string.IsNullOrEmpty(einvoiceReturnEntity.Eway_Number))
            {

                // Only the transporter name goes through JSON escaping; the other values are
                // inserted raw. Distance rounds to a whole number, so 12.6 becomes "13". The date
                // is built from separate day, month and year parts around a literal slash, so day
                // 5 of month 3 gives "05/03/" followed by the four-digit year.
                string jsonString = @"{""Irn"": """+  einvoiceReturnEntity.Einvoice_Irn +@""",
   ""TransId"": """+ sale.EwayDetails.TransportId  + @""",
    ""TransName"": """+ EscapeJsonValue(sale.EwayDetails.TransportName)   + @""",
    ""Distance"": "+ sale.EwayDetails.Distance.ToString("0")  + @",
    ""TransDocNo"": """+ sale.EwayDetails.TransportDocNumber +@""",
    ""TransDocDt"": """+ sale.EwayDetails.TransportDocDate.ToString("dd") + "/" + sale.EwayDetails.TransportDocDate.ToString("MM") + "/" + sale.EwayDetails.TransportDocDate.ToString("yyyy")  +@""",
    ""VehNo"": """+ sale.EwayDetails.VehicleNumber +@""",
    ""VehType"": """+ sale.EwayDetails.VehicleType +@""",
    ""TransMode"": """+ sale.EwayDetails.TransportMode +@""" 
}";
               
                using (WebClient clientGetSales = new WebClient())
                {

                    clientGetSales.Headers.Add("Content-Type", "application/json");
                    clientGetSales.Headers.Add("ip_address", "203.0.113.10");
                    clientGetSales.Headers.Add("client_id", token.ClientId);
                    clientGetSales.Headers.Add("client_secret", token.ClientSercreteKey);
                    clientGetSales.Headers.Add("username", token.UserName);
                    clientGetSales.Headers.Add("auth-token", token.AuthToken);
                    clientGetSales.Headers.Add("gstin", token.GSTIN);


                    string jsonSalesWithIRN = jsonString;
                    if (!string.IsNullOrEmpty(jsonSalesWithIRN))
                    {
                        // The path's action segment selects e-way bill generation for an existing
                        // IRN, not a new invoice.
                        string responseEInvoice = clientGetSales.UploadString(new Uri(apiURL + "/einvoice/type/GENERATE_EWAYBILL/version/V1_03?email=" + token.EmailId), "POST", jsonSalesWithIRN);

                        if (responseEInvoice != null)
                        {
                            JObject jsonSalesResponseInvoice = JObject.Parse(responseEInvoice);

                            string statusCode = (string)jsonSalesResponseInvoice["status_cd"];
                            string statusMessage = (string)jsonSalesResponseInvoice["status_desc"];

                            // Status and description are stored even on failure, so the caller can
                            // show why no number was issued.
                            einvoiceReturnEntity.EWay_Status = statusCode;
                            einvoiceReturnEntity.Eway_StatusDesc = statusMessage;
                            // On success EwbDt and EwbValidTill are parsed without a guard, so the
                            // response must include both.
                            if (statusCode == "1")
                            {



                                einvoiceReturnEntity.Eway_Date = DateTime.Parse((string)jsonSalesResponseInvoice["data"]["EwbDt"]);
                                einvoiceReturnEntity.Eway_Number = (string)jsonSalesResponseInvoice["data"]["EwbNo"];
                                einvoiceReturnEntity.Eway_Validtill = DateTime.Parse((string)jsonSalesResponseInvoice["data"]["EwbValidTill"]);

                                // Both SQL updates run only when Eway_Date and Eway_Number are
                                // present, which a success here always supplies.
                                UpdateEwayNumber(einvoiceReturnEntity);
                            }      
                        }

                    }
                }
            }

            // This is the same instance that was passed in.
            return einvoiceReturnEntity;
        }



        /// <summary>
        /// Writes the business's API credentials, updating the GSTApiConfig row if one exists and
        /// inserting it otherwise. It always returns true; SQL errors surface as exceptions.
        /// </summary>
        public bool AddUpdateAPIMaster(string emailId, string clientId, string clientSecret, string gstin, string userName, string password,bool? isEwayBillOnly=false)
        {
            // Each apostrophe is doubled so the value stays inside its SQL string literal, e.g.
            // O'Neil becomes O''Neil. A null argument throws at this step.
            emailId = emailId.Replace("'", "''");
            clientId = clientId.Replace("'", "''");
            clientSecret = clientSecret.Replace("'", "''");
            gstin = gstin.Replace("'", "''");
            userName = userName.Replace("'", "''");
            password = password.Replace("'", "''");

            using (SqlHelperDAL objSqlHelperDAL = new SqlHelperDAL())
            {
                // A row count above zero for this BusinessId picks the update branch.
                using (DataSet dsConfig = objSqlHelperDAL.ExecuteDataSet("SELECT BusinessId FROM GSTApiConfig WHERE BusinessId='" + businessId.ToString() + "'"))
                {
                    if (dsConfig != null && dsConfig.Tables != null && dsConfig.Tables.Count > 0 && dsConfig.Tables[0].Rows.Count > 0)
                    {
                        //Update

                        string insertQry = "UPDATE GSTApiConfig SET " ;
                        string whereClause = " WHERE BusinessId='" + businessId.ToString() +"'";

                        // A null isEwayBillOnly is written as 0, the same as false.
                        string dynamicClause = " EmailId='" + emailId + "', ClientId='"+ clientId + "',ClientSercreteKey='" + clientSecret + "',GSTIN='" + gstin + "',UserName='" + userName + "',password='" + password + "',IsEwayBillOnly=" + (isEwayBillOnly==true ? 1:0) ;

                        string updateQuery = insertQry + dynamicClause + whereClause;

                        objSqlHelperDAL.ExecuteNoneQuery(updateQuery, null, true);
                    }
                    else
                    {
                        //Insert

                        string insertQry = "INSERT INTO GSTApiConfig (BusinessId, EmailId, ClientId, ClientSercreteKey, GSTIN, UserName, Password,IsEwayBillOnly) ";
                        // The isEwayBillOnly value goes in unquoted as a bare 1 or 0.
                        string dynamicClause = " VALUES ('" + businessId.ToString() + "','" + emailId + "','" + clientId + "','" + clientSecret + "','" + gstin + "','" + userName + "','" + password + "'," + (isEwayBillOnly==true? 1:0);
                        string endClause = " )";
                        objSqlHelperDAL.ExecuteNoneQuery(insertQry + dynamicClause + endClause, null, true);
                    }
                    

                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when the business has no GSTApiConfig row; only the first row is used if
        /// several match.
        /// </summary>
        public GSTINAPIEntity GetAPIMasterEntity()
        {
            GSTINAPIEntity gstAPIEntity = null;
            using (SqlHelperDAL objSqlHelperDAL = new SqlHelperDAL())
            {
                using (DataSet dsConfig = objSqlHelperDAL.ExecuteDataSet("SELECT * FROM GSTApiConfig WHERE BusinessId='" + businessId.ToString() + "'"))
                {
                    if (dsConfig != null && dsConfig.Tables != null && dsConfig.Tables.Count > 0 && dsConfig.Tables[0].Rows.Count > 0)
                    {
                            DataTable dtConfig = dsConfig.Tables[0];

                            // An empty IsEwayBillOnly value, as a database null gives, counts as
                            // false. Any other value must be text that bool.Parse accepts, such as
                            // "True".
                            gstAPIEntity = new GSTINAPIEntity() { ClientId= dtConfig.Rows[0]["ClientId"].ToString(),ClientSercreteKey=dtConfig.Rows[0]["ClientSercreteKey"].ToString(),EmailId=dtConfig.Rows[0]["EmailId"].ToString(),GSTIN=dtConfig.Rows[0]["GSTIN"].ToString(),UserName= dtConfig.Rows[0]["UserName"].ToString(),
                            Password = dtConfig.Rows[0]["Password"].ToString(),IsEwayBillOnly = string.IsNullOrEmpty(dtConfig.Rows[0]["IsEwayBillOnly"].ToString())==true?false: bool.Parse(dtConfig.Rows[0]["IsEwayBillOnly"].ToString())
                            };
                            dtConfig.Dispose();
                    }
                }
            }

            return gstAPIEntity;
        }


        /// <summary>
        /// Saves a successful e-invoice into SalesEInvoice. If an e-way bill came with it, the same
        /// number and dates are copied to EWayBillDetail. It always returns true.
        /// </summary>
        private bool InsertSalesIRNandEwayNumber (GSTEInvoiceResponseEntity invoiceReturnEntity)
        {
            using (SqlHelperDAL objSqlHelperDAL = new SqlHelperDAL())
            {
                    // In string.Format a null escaped value prints as nothing, so a missing field
                    // is stored as an empty string. The e-way dates are passed quoted or as the
                    // bare word Null so the database receives a real null.
                    string qry = string.Format("INSERT INTO SalesEInvoice (BusinessId,SalesId,EInvoice_IRN,EInvoice_Ack_Number,EInvoice_Ack_Date,EInvoice_SignedQRCode,EInvoice_SignedInvoice,EwbNo,EwbDt,EwbValidTill,Status,Remarks) VALUES ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}',{8},{9},'{10}','{11}')",
                        this.businessId.ToString(), invoiceReturnEntity.SalesId, EscapeSqlValue(invoiceReturnEntity.Einvoice_Irn), EscapeSqlValue(invoiceReturnEntity.Einvoice_AckNo), invoiceReturnEntity.Einvoice_AckDt.ToString("yyyy/MM/dd"), EscapeSqlValue(invoiceReturnEntity.SignedQRCode), EscapeSqlValue(invoiceReturnEntity.SignedInvoice),
                        EscapeSqlValue(invoiceReturnEntity.Eway_Number), invoiceReturnEntity.Eway_Date != null ?  "'" + invoiceReturnEntity.Eway_Date.Value.ToString("yyyy/MM/dd") + "'" : "Null", invoiceReturnEntity.Eway_Validtill != null ? "'" + invoiceReturnEntity.Eway_Validtill.Value.ToString("yyyy/MM/dd") + "'" : "Null",
                        EscapeSqlValue(invoiceReturnEntity.Status), EscapeSqlValue(invoiceReturnEntity.Remarks)
                        );

                    // The SalesEInvoice insert happens first, so it is stored even if the
                    // EWayBillDetail update then throws.
                    objSqlHelperDAL.ExecuteNoneQuery(qry, null, true);


                    // Eway_Validtill.Value is read without a check, so it must be set whenever
                    // Eway_Date is.
                    if (invoiceReturnEntity.Eway_Date != null && !string.IsNullOrEmpty(invoiceReturnEntity.Eway_Number))
                    {   
                        qry = "UPDATE EWayBillDetail SET EWayBillNumber='" + EscapeSqlValue(invoiceReturnEntity.Eway_Number) + "', EWayDates='" + invoiceReturnEntity.Eway_Date.Value.ToString("yyyy/MM/dd") + "',EwbValidTill='" + invoiceReturnEntity.Eway_Validtill.Value.ToString("yyyy/MM/dd") + "' WHERE SalesId='" + invoiceReturnEntity.SalesId.ToString() + "'";
                        objSqlHelperDAL.ExecuteNoneQuery(qry, null, true);
                    }
            }

            return true;
        }

        /// <summary>
        /// Writes an issued e-way bill number and its dates to both tables for the sale. Nothing is
        /// written unless the date and number are present.
        /// </summary>
        private bool UpdateEwayNumber(GSTEInvoiceResponseEntity invoiceReturnEntity)
        {
            using (SqlHelperDAL objSqlHelperDAL = new SqlHelperDAL())
            {

                // Eway_Validtill must also be set, since its Value is read unguarded.
                if (invoiceReturnEntity.Eway_Date != null && !string.IsNullOrEmpty(invoiceReturnEntity.Eway_Number))
                {
                    string qry = "UPDATE SalesEInvoice SET EwbNo='" + EscapeSqlValue(invoiceReturnEntity.Eway_Number) + "', EwbDt='" + invoiceReturnEntity.Eway_Date.Value.ToString("yyyy/MM/dd") + "',EwbValidTill='" + invoiceReturnEntity.Eway_Validtill.Value.ToString("yyyy/MM/dd") + "' WHERE SalesId='" + invoiceReturnEntity.SalesId.ToString() + "'";
                    objSqlHelperDAL.ExecuteNoneQuery(qry, null, true);

                    qry = "UPDATE EWayBillDetail SET EWayBillNumber='" + EscapeSqlValue(invoiceReturnEntity.Eway_Number) + "', EWayDates='" + invoiceReturnEntity.Eway_Date.Value.ToString("yyyy/MM/dd") + "',EwbValidTill='" + invoiceReturnEntity.Eway_Validtill.Value.ToString("yyyy/MM/dd") + "' WHERE SalesId='" + invoiceReturnEntity.SalesId.ToString() + "'";
                    objSqlHelperDAL.ExecuteNoneQuery(qry, null, true);
                }
              
            }

            return true;
        }

        /// <summary>
        /// Doubles apostrophes so a value can sit inside a single-quoted SQL literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null is passed through unchanged rather than turned into an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns a value escaped for JSON but without surrounding quotes, ready to drop between
        /// the quotes of a hand-built template.
        /// </summary>
        private static string EscapeJsonValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            // JsonConvert.ToString quotes and escapes the text, so He said "hi" becomes "He said
            // \"hi\"".
            string quoted = Newtonsoft.Json.JsonConvert.ToString(value);
            // Dropping the first and last character removes the added quotes, leaving He said
            // \"hi\". A null input returns null, which concatenates as empty text.
            return quoted.Substring(1, quoted.Length - 2);
        }

        /// <summary>
        /// Loads the stored e-invoice for a sale, or null if none exists. A row exists only after a
        /// successful generation.
        /// </summary>
        public GSTEInvoiceResponseEntity GetSavedEInvoice(Guid salesId)
        {
            GSTEInvoiceResponseEntity invoiceReturnEntity = null;
            using (SqlHelperDAL objSqlHelperDAL = new SqlHelperDAL())
            {
                using (DataSet dsEInvoice = objSqlHelperDAL.ExecuteDataSet("SELECT * FROM SalesEInvoice WHERE SalesId='" + salesId.ToString() + "'"))
                {
                    if (dsEInvoice != null && dsEInvoice.Tables != null && dsEInvoice.Tables.Count > 0 && dsEInvoice.Tables[0].Rows.Count > 0)
                    {
                        DataTable dtConfig = dsEInvoice.Tables[0];

                        // The signed fields are read as byte arrays and decoded as UTF-8.
                        // Einvoice_Status is set to "1" because only successful invoices are
                        // stored.
                        invoiceReturnEntity = new GSTEInvoiceResponseEntity() {
                            SalesId= System.Guid.Parse(dtConfig.Rows[0]["SalesId"].ToString()),
                            SignedInvoice= System.Text.Encoding.UTF8.GetString(dtConfig.Rows[0]["EInvoice_SignedInvoice"] as byte[]),
                            SignedQRCode = System.Text.Encoding.UTF8.GetString(dtConfig.Rows[0]["EInvoice_SignedQRCode"] as byte[]),
                            Einvoice_Irn= dtConfig.Rows[0]["EInvoice_IRN"].ToString(),
                            Einvoice_AckNo = dtConfig.Rows[0]["EInvoice_Ack_Number"].ToString(),Einvoice_AckDt= DateTime.Parse(dtConfig.Rows[0]["EInvoice_Ack_Date"].ToString()), Einvoice_Status="1"

                        };

                        // A database null turns into an empty string through ToString, so e-way
                        // fields are filled only when both EwbDt and EwbNo hold values.
                        // EwbValidTill is then expected to be present as well.
                        if (!string.IsNullOrEmpty(dtConfig.Rows[0]["EwbDt"].ToString()) && !string.IsNullOrEmpty(dtConfig.Rows[0]["EwbNo"].ToString()))
                        {
                            invoiceReturnEntity.Eway_Date = DateTime.Parse(dtConfig.Rows[0]["EwbDt"].ToString());
                            invoiceReturnEntity.Eway_Validtill = DateTime.Parse(dtConfig.Rows[0]["EwbValidTill"].ToString());
                            invoiceReturnEntity.Eway_Number = dtConfig.Rows[0]["EwbNo"].ToString();
                            invoiceReturnEntity.EWay_Status = "1";
                        }

                        dtConfig.Dispose();
                      
                    }
                }
            }

            return invoiceReturnEntity;
        }

        /// <summary>
        /// Builds the e-invoice JSON by concatenating strings. It returns an empty string when the
        /// sale has no line items, and the caller then skips the post.
        /// </summary>
        private string GetSaleJSONForEInvoice(APISalesEntity sale,string businessGSTIN)
        {
            string AItems = string.Empty;
            string jsonString = string.Empty;
            string ewayExtraDetails = String.Empty;

            // With no line items the method returns an empty string right away, so no body is
            // built.
            if (sale.SalesLineItems != null && sale.SalesLineItems.Count > 0)
            {
                string ItemsSalesEInvoice = string.Empty;

                int totalItemCount = sale.SalesLineItems.Count;
                int slno = 0;

                foreach (APISalesLineItemEntity salesLineItemEntity in sale.SalesLineItems)
                {
                    slno = slno + 1;
                   // Each item gets a 1-based serial number, which is also used as PrdSlNo. Qty
                   // keeps one decimal, so 3 becomes "3.0", while money fields keep two. The
                   // attribute value is Quantity times Rate, so 2 × 150.5 gives "301.00".
                   ItemsSalesEInvoice += @"{
      ""SlNo"": """ + slno.ToString()
      + @""",
      ""IsServc"": ""N"",
      ""PrdDesc"": """ + EscapeJsonValue(salesLineItemEntity.ProductName)
      + @""",
      ""HsnCd"": """ + salesLineItemEntity.HSNCode
      + @""",
      ""Qty"": " + salesLineItemEntity.Quantity.ToString("0.0")
      + @",
      ""FreeQty"": " + salesLineItemEntity.FreeQuantity.ToString("0.00")
      + @",
      ""Unit"": """ + salesLineItemEntity.Unit
      + @""",
      ""UnitPrice"": " + salesLineItemEntity.Rate.ToString("0.00")
      + @",
      ""TotAmt"": " + salesLineItemEntity.ItemAmount.ToString("0.00")
      + @",
      ""Discount"": " + salesLineItemEntity.DiscountAmount.ToString("0.00")
      + @",
      ""PreTaxVal"": 0,
      ""AssAmt"": " + salesLineItemEntity.AssessValue.ToString("0.00")
      + @",
      ""GstRt"": " + salesLineItemEntity.TaxPercentage.ToString("0.00")
      + @",
      ""SgstAmt"": " + salesLineItemEntity.SGSTAmount.ToString("0.00")
      + @",
      ""IgstAmt"": " + salesLineItemEntity.IGSTAmount.ToString("0.00")
      + @",
      ""CgstAmt"": " + salesLineItemEntity.CGSTAmount.ToString("0.00")
      + @",
      ""CesRt"": " + salesLineItemEntity.CessPercentage.ToString("0.00")
      + @",
      ""CesAmt"": " + salesLineItemEntity.CessAmount.ToString("0.00")
      + @",
      ""CesNonAdvlAmt"": 0,
      ""StateCesRt"": 0,
      ""StateCesAmt"": 0,
      ""StateCesNonAdvlAmt"": 0,
      ""OthChrg"": " + salesLineItemEntity.OtherChargeAmount.ToString("0.00")
      + @",
      ""TotItemVal"": " + salesLineItemEntity.TotalAmount.ToString("0.00")
      + @",
      ""OrgCntry"": ""IN"",
      ""PrdSlNo"": """ + slno.ToString()
      + @""",
      ""AttribDtls"": [
        {
          ""Nm"": """ + EscapeJsonValue(salesLineItemEntity.ProductName)
          + @""",
          ""Val"": """ + (salesLineItemEntity.Quantity * salesLineItemEntity.Rate).ToString("0.00")
          + @"""
        }
      ]
    }";
                    // A comma follows every item except the last; with three items, commas come
                    // after items 1 and 2, keeping the array valid.
                    if (slno < totalItemCount)
                    {
                        ItemsSalesEInvoice = ItemsSalesEInvoice + ",";
                    }

                }

                // The joined items are wrapped in brackets to form the ItemList array.
                AItems = string.Format("[{0}]", ItemsSalesEInvoice);


                //Eway Additional Details
                if (sale.EwayDetails !=null && !string.IsNullOrEmpty(sale.EwayDetails.TransportId))
                {
                    // The block starts with a comma because it is appended after ValDtls. It is
                    // added only when a transport id is present, so an IRN-only request leaves it
                    // out.
                    ewayExtraDetails = @", 
 ""EwbDtls"": {
    ""Transid"": """ + sale.EwayDetails.TransportId + @""",
    ""Transname"": """ + EscapeJsonValue(sale.EwayDetails.TransportName) + @""",
    ""Distance"": " + sale.EwayDetails.Distance.ToString("0") + @",
    ""Transdocno"": """ + sale.EwayDetails.TransportDocNumber + @""",
    ""TransdocDt"": """ + sale.EwayDetails.TransportDocDate.ToString("dd") + "/" + sale.EwayDetails.TransportDocDate.ToString("MM") + "/" + sale.EwayDetails.TransportDocDate.ToString("yyyy") + @""",
    ""Vehno"": """ + sale.EwayDetails.VehicleNumber + @""",
    ""Vehtype"": """ + sale.EwayDetails.VehicleType + @""",
    ""TransMode"": """ + sale.EwayDetails.TransportMode + @"""
  }";
                }

                // The seller block comes from businessConfigurationEntity and the buyer block from
                // the sale. Both Pin values are inserted unquoted, as JSON numbers. TotInvValFc
                // repeats GrandTotal.
                jsonString = @"{
  ""Version"": ""1.1"",
  ""TranDtls"": {
    ""TaxSch"": ""GST"",
    ""SupTyp"": ""B2B"",
    ""RegRev"": ""N"",
    ""EcmGstin"": null,
    ""IgstOnIntra"": ""N""
  },
  ""DocDtls"": {
    ""Typ"": ""INV"",
    ""No"": """ + sale.InvoiceNumber + @""",
    ""Dt"": """ + sale.InvoiceDate.ToString("dd") + "/" + sale.InvoiceDate.ToString("MM") + "/" + sale.InvoiceDate.ToString("yyyy") + @"""
  },
  ""SellerDtls"": {
    ""Gstin"": """ + businessGSTIN + @""",
    ""LglNm"": """ + EscapeJsonValue(businessConfigurationEntity.BusinessName) + @""",
    ""TrdNm"": """ + EscapeJsonValue(businessConfigurationEntity.BusinessName) + @""",
    ""Addr1"": """ + EscapeJsonValue(businessConfigurationEntity.Address1) + @""",
    ""Addr2"": """ + EscapeJsonValue(businessConfigurationEntity.Address2) + @""",
    ""Loc"": """ + EscapeJsonValue(businessConfigurationEntity.City) + @""",
    ""Pin"": " + businessConfigurationEntity.PinZipCode + @",
    ""Stcd"": """ + businessConfigurationEntity.StrStateCode + @""",
    ""Ph"": """ + businessConfigurationEntity.Phone1 + @""",
    ""Em"": """ + businessConfigurationEntity.EmailId + @"""
  },
  ""BuyerDtls"": {
    ""Gstin"": """ + sale.TaxNumber + @""",
    ""LglNm"": """ + EscapeJsonValue(sale.CustomerName) + @""",
    ""TrdNm"": """ + EscapeJsonValue(sale.CustomerName) + @""",
    ""Pos"": """ + sale.StateCode + @""",
    ""Addr1"": """ + EscapeJsonValue(sale.Address1) + @""",
    ""Addr2"": """ + EscapeJsonValue(sale.Address2) + @""",
    ""Loc"": """ + EscapeJsonValue(sale.City) + @""",
    ""Pin"": " + sale.PinCode  + @",
    ""Stcd"": """ + sale.StateCode + @""",
    ""Ph"": """ + sale.Phone + @""",
    ""Em"": """ + sale.Email + @"""
  },  
  ""ItemList"": " + AItems + @",
  ""ValDtls"": {
    ""AssVal"": " + sale.AssessValue.ToString("0.00") + @",
    ""CgstVal"": " + sale.CGSTTotal.ToString("0.00") + @",
    ""SgstVal"": " + sale.SGSTTotal .ToString("0.00")+ @",
    ""IgstVal"": " + sale.IGSTTotal.ToString("0.00") + @",
    ""CesVal"": " + sale.CessTotal.ToString("0.00") + @",
    ""StCesVal"": 0.00,
    ""Discount"": " + sale.DiscountTotal.ToString("0.00") + @",
    ""OthChrg"": " + sale.OtherChargesTotal.ToString("0.00") + @",
    ""RndOffAmt"": " + sale.RoundOffTotal.ToString("0.00") + @",
    ""TotInvVal"": " + sale.GrandTotal.ToString("0.00") + @",
    ""TotInvValFc"": " + sale.GrandTotal.ToString("0.00") + @"
  }" + ewayExtraDetails + @"
}";
            }
            // The result is empty when there are no line items, and a complete JSON document
            // otherwise.
            return jsonString;
        }

        /// <summary>
        /// Uses default Newtonsoft settings, so property names and null handling follow the entity
        /// as written.
        /// </summary>
        private string GetEwayBillJSON(APIEwayBillJSONEntity ewayBillEntity)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(ewayBillEntity);
        }
    }
}
