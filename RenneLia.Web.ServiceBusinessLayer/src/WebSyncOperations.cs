/*
 * Pushes local business, account, account-group and ledger-total records to a JSON web service so
 * the web copy catches up with local changes. Each public Sync method first asks the service for
 * its last update time for the business, using a GET to serviceUrl + segment + "/" + businessId.
 * It then passes that date to a local operations class, maps what comes back to the web entity
 * types and POSTs it as JSON. SyncBusiness compares the timestamps itself and sends one object.
 * The account and ledger-sum syncs send in fixed-size batches, and the group sync sends everything
 * in one request. Each request opens its own GistWebClient; only the base URL is shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.Serialization.Json;

using RenneLia.BAL.BusinessConfigBAL;

using RenneLia.BusinessEntities;

using RenneLia.Web.ServiceBusinessLayer.Entities;


using System.IO;

using FastMapper;

using RenneLia.Master.AccountMasterEntities;

using RenneLia.Core.Web;


namespace RenneLia.Web.ServiceBusinessLayer
{
    public class WebSyncOperations
    {                
        /// <summary>
        /// Base address every request is built from. Segments are appended directly with no
        /// separator, so it must end with one, for example a trailing slash.
        /// </summary>
        string serviceUrl;
        /// <summary>
        /// Stores the base URL only; no request is made until a Sync method runs.
        /// </summary>
        public WebSyncOperations(string webServiceUrl)
        {
            serviceUrl = webServiceUrl;
        }

        /// <summary>
        /// Sends the business configuration only when the service reports no date or an older one
        /// than the local record.
        /// </summary>
        public void SyncBusiness(Guid businessId)
        {
            BusinessOperationsBAL businessOperations = new BusinessOperationsBAL();
            // The local record is read before the remote check so that its UpdatedOn can be
            // compared.
            BusinessConfigurationEntity business = businessOperations.GetBusiness(businessId);

            DateTime? webUpdatedDate = GetBusinessLastUpdate(businessId);
            // Lifted nullable comparison. A null web date always sends; otherwise it sends only
            // when the web date is strictly older. For example, web 10:00 and local 11:00 sends,
            // equal times do not, and a null local UpdatedOn makes the comparison false.
            if (webUpdatedDate == null || (webUpdatedDate < business.UpdatedOn))
            {
                // Copied field by field rather than mapped. IsRetailer takes the local IsPOS flag,
                // and a property added to the web entity stays at its default until it is listed
                // here.
                BusinessConfigurationWebEntity businessWeb = new BusinessConfigurationWebEntity()
                {
                    BusinessId = business.BusinessId,
                    Address1 = business.Address1,
                    Address2 = business.Address2,
                    AllowBarcode = business.AllowBarcode,
                    AllowExciseEntry = business.AllowExciseEntry,
                    AmountDecimalPlaces = business.AmountDecimalPlaces,
                    AmountFormat = business.AmountFormat,
                    BusinessName = business.BusinessName,
                    BusinessTypeId = business.BusinessTypeId,
                    City = business.City,
                    CountryId = business.CountryId,                    
                    CreatedOn = business.CreatedOn,
                    DateFormat = business.DateFormat,
                    EmailId = business.EmailId,
                    EnableEstimate = business.EnableEstimate,
                    EnableScheme = business.EnableScheme,
                    EnableVAT = business.EnableVAT,
                    IsRetailer = business.IsPOS,
                    License1 = business.License1,
                    License2 = business.License2,
                    ManageInventory = business.ManageInventory,
                    MultipleDiscount = business.MultipleDiscount,
                    MultipleGodown = business.MultipleGodown,
                    Phone1 = business.Phone1,
                    Phone2 = business.Phone2,
                    PinZipCode = business.PinZipCode,
                    QuantityDecimalPlaces = business.QuantityDecimalPlaces,
                    Rack = business.Rack,
                    SalesMan = business.SalesMan,
                    ShowMRP = business.ShowMRP,
                    StateId = business.StateId,
                    SystemConfigurationId = business.SystemConfigurationId,
                    UnitConversion = business.UnitConversion,
                    UpdatedOn = business.UpdatedOn,
                    Website = business.Website
                };

                // Runs only inside the branch, so an up-to-date web copy causes no POST at all.
                UpdateCreateBusiness(businessWeb);
            }
        }
        /// <summary>
        /// Returns the service's last update time for this business, or null when the reply body is
        /// empty. HTTP or network errors from DownloadData propagate as WebException.
        /// </summary>
        DateTime? GetBusinessLastUpdate(Guid businessId)
        {
            using (GistWebClient client = new GistWebClient())
            {
                BusinessConfigurationWebEntity businessConfigurationWebEntity = new BusinessConfigurationWebEntity();
                using (MemoryStream _Stream = new MemoryStream())
                {
                    // The URL is serviceUrl + "GetBusinessLastUpdate/" + the Guid in its default
                    // hyphenated form, sent as a GET.
                    var data = client.DownloadData(string.Format("{0}{1}/{2}", serviceUrl, MethodConstants.GetBusinessLastUpdate, businessId));
                    // An empty body is read as "never synced", which makes SyncBusiness send the
                    // business.
                    if (data.Length > 0)
                    {
                        using (Stream stream = new MemoryStream(data))
                        {

                            // The reply is parsed as BusinessLastDateWebEntity; a JSON UpdatedOn
                            // of null also yields null.
                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(BusinessLastDateWebEntity));

                            var businessWebEntity = serializer.ReadObject(stream) as BusinessLastDateWebEntity;
                            
                            return businessWebEntity.UpdatedOn;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Same request and parsing as GetBusinessLastUpdate but against the account segment;
        /// SyncAccount hands the result to GetUpdatedAccounts.
        /// </summary>
        DateTime? GetAccountLastUpdate(Guid businessId)
        {
            using (GistWebClient client = new GistWebClient())
            {
                BusinessConfigurationWebEntity businessConfigurationWebEntity = new BusinessConfigurationWebEntity();
                using (MemoryStream _Stream = new MemoryStream())
                {
                    var data = client.DownloadData(string.Format("{0}{1}/{2}", serviceUrl, MethodConstants.GetAccountLastUpdate, businessId));
                    if (data.Length > 0)
                    {
                        using (Stream stream = new MemoryStream(data))
                        {

                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(BusinessLastDateWebEntity));

                            var businessWebEntity = serializer.ReadObject(stream) as BusinessLastDateWebEntity;

                            return businessWebEntity.UpdatedOn;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Same request and parsing as GetBusinessLastUpdate but against the ledger-sum segment;
        /// SyncAccountLedgerSum hands the result to GetUpdatedAccountLedgerSum.
        /// </summary>
        DateTime? GetAccountLedgerSumLastUpdate(Guid businessId)
        {
            using (GistWebClient client = new GistWebClient())
            {
                BusinessConfigurationWebEntity businessConfigurationWebEntity = new BusinessConfigurationWebEntity();
                using (MemoryStream _Stream = new MemoryStream())
                {
                    var data = client.DownloadData(string.Format("{0}{1}/{2}", serviceUrl, MethodConstants.GetAccountLastUpdateLedgerSum, businessId));
                    if (data.Length > 0)
                    {
                        using (Stream stream = new MemoryStream(data))
                        {

                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(BusinessLastDateWebEntity));

                            var businessWebEntity = serializer.ReadObject(stream) as BusinessLastDateWebEntity;

                            return businessWebEntity.UpdatedOn;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// Same request and parsing as GetBusinessLastUpdate but against the account-group segment;
        /// SyncAccountGroup hands the result to GetUpdatedAccountGroups.
        /// </summary>
        DateTime? GetAccountGroupLastUpdate(Guid businessId)
        {
            using (GistWebClient client = new GistWebClient())
            {
                BusinessConfigurationWebEntity businessConfigurationWebEntity = new BusinessConfigurationWebEntity();
                using (MemoryStream _Stream = new MemoryStream())
                {
                    var data = client.DownloadData(string.Format("{0}{1}/{2}", serviceUrl, MethodConstants.GetAccountGroupLastUpdate, businessId));
                    if (data.Length > 0)
                    {
                        using (Stream stream = new MemoryStream(data))
                        {

                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(BusinessLastDateWebEntity));

                            var businessWebEntity = serializer.ReadObject(stream) as BusinessLastDateWebEntity;

                            return businessWebEntity.UpdatedOn;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Serializes one business to JSON in memory and POSTs the bytes to the
        /// CreateUpdateBusiness segment; nothing from the response is read.
        /// </summary>
        void UpdateCreateBusiness(BusinessConfigurationWebEntity businessConfigurationWebEntity)
        {
            using (GistWebClient client = new GistWebClient())
            {               
                using (MemoryStream _Stream = new MemoryStream())
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(BusinessConfigurationWebEntity));

                    // The whole object is written before ToArray, so the upload gets the complete
                    // JSON.
                    serializer.WriteObject(_Stream, businessConfigurationWebEntity);

                    // Method.POST.ToString() yields the verb text "POST". The URL carries no
                    // businessId suffix; the id travels inside the body.
                    client.UploadData(new Uri(string.Format("{0}{1}", serviceUrl, MethodConstants.CreateUpdateBusiness)),
                        GistWebClient.Method.POST.ToString(),
                         _Stream.ToArray());
                }
            }
        }

        #region GetAllAccounts by Sync Date

        /// <summary>
        /// Pushes changed accounts in batches of 50; yearId and userId are only handed to
        /// AccountWebOperations.
        /// </summary>
        public void SyncAccount(Guid businessId, Guid yearId, Guid userId)
        {
            DateTime? webUpdatedDate = GetAccountLastUpdate(businessId);

            AccountWebOperations accountOperations = new AccountWebOperations(userId, businessId, yearId);
            List<AccountWebEntity> webEntities = null;

            // A null or empty list ends the sync without any request.
            List<AccountEntity> accounts = accountOperations.GetUpdatedAccounts(webUpdatedDate);

            if (accounts != null && accounts.Count > 0)
            {
                int skipIndex = 0;
                int updateSize = 50;
                while (true)
                {
                    // Batch n covers items n*50 through n*50+49. With 120 accounts the loop sends
                    // 50, 50 and 20, then Skip(150) gives an empty list and the loop breaks.
                    webEntities = (accounts).Skip((skipIndex * updateSize)).Take(updateSize)
                        .ToList().Adapt<List<AccountEntity>, List<AccountWebEntity>>();

                    if (webEntities != null && webEntities.Count > 0)
                    {

                        // A fresh client is created per batch, so the Content-type header set in
                        // its constructor applies to every POST.
                        using (GistWebClient client = new GistWebClient())
                        {
                            using (MemoryStream _Stream = new MemoryStream())
                            {
                                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(List<AccountWebEntity>));

                                serializer.WriteObject(_Stream, webEntities);

                                // UploadData blocks until the send completes, so batches go in
                                // order and an HTTP error is raised to the caller as a
                                // WebException.
                                client.UploadData(new Uri(string.Format("{0}{1}", serviceUrl, MethodConstants.CreateUpdateAccount)),
                                    GistWebClient.Method.POST.ToString(),
                                     _Stream.ToArray());
                            }
                        }

                        // Advanced only after the upload returns, so an exception from one batch
                        // leaves the later batches unsent.
                        skipIndex = skipIndex + 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        #endregion

        #region GetAccountLedgerSum by Sync Date

        /// <summary>
        /// Pushes ledger totals in batches of 100, after merging rows that share a year, business,
        /// account and date.
        /// </summary>
        public void SyncAccountLedgerSum(Guid businessId, Guid yearId, Guid userId)
        {
            DateTime? webUpdatedDate = GetAccountLedgerSumLastUpdate(businessId);

            AccountWebOperations accountOperations = new AccountWebOperations(userId, businessId, yearId);
            List<AccountLedgerSumWebEntity> webEntities = null;

            // Rows with the same key collapse into one whose debit and credit are the sums. For
            // example, two rows with debit 100 and 250 on one account and date become one row with
            // debit 350.
            List<AccountLedgerSumEntity> accounts = (accountOperations.GetUpdatedAccountLedgerSum(webUpdatedDate))
                .GroupBy(p=>new {p.YearId,p.BusinessId,p.AccountId,p.Dated})
                .Select(s => new AccountLedgerSumEntity() {
                    AccountId = s.Key.AccountId,
                    BusinessId = s.Key.BusinessId,
                    YearId = s.Key.YearId,
                    Dated = s.Key.Dated,
                    DebitAmount = s.Sum(m => m.DebitAmount),
                    CreditAmount=s.Sum(m=>m.CreditAmount)
                }).ToList();
            if (accounts != null && accounts.Count > 0)
            {
                int skipIndex = 0;
                int updateSize = 100;
                while (true)
                {
                    // With 230 rows the batches are 100, 100 and 30; Skip(300) then returns
                    // nothing and ends the loop.
                    webEntities = (accounts).Skip((skipIndex * updateSize)).Take(updateSize)
                        .ToList().Adapt<List<AccountLedgerSumEntity>, List<AccountLedgerSumWebEntity>>();

                    if (webEntities != null && webEntities.Count > 0)
                    {

                        using (GistWebClient client = new GistWebClient())
                        {
                            using (MemoryStream _Stream = new MemoryStream())
                            {
                                // The list type is given, not the element type, so the body is a
                                // JSON array.
                                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(List<AccountLedgerSumWebEntity>));

                                serializer.WriteObject(_Stream, webEntities);
                                
                                // Blocking, as in SyncAccount: errors are raised to the caller.
                                client.UploadData(new Uri(string.Format("{0}{1}", serviceUrl, MethodConstants.CreateUpdateAccountLedgerSum)),
                                    GistWebClient.Method.POST.ToString(),
                                     _Stream.ToArray());
                            }
                        }

                        // Advanced only after the upload returns; a failing batch stops the loop
                        // through the propagated exception.
                        skipIndex = skipIndex + 1;
                    }
                    else
                    {
                        break;
                    }                   
                }
            }           
        }

        #endregion


        #region GetAccountGroups by Sync Date

        /// <summary>
        /// Sends every changed group in a single POST with no batching, so one request carries the
        /// whole list.
        /// </summary>
        public void SyncAccountGroup(Guid businessId, Guid yearId, Guid userId)
        {
            DateTime? webUpdatedDate = GetAccountGroupLastUpdate(businessId);

            AccountGroupWebOperations accountOperations = new AccountGroupWebOperations(userId, businessId, yearId);
            

            // A null or empty list means nothing is posted.
            List<AccountGroupEntity> accounts = accountOperations.GetUpdatedAccountGroups(webUpdatedDate);

            if (accounts != null && accounts.Count > 0)
            {
                // Maps the whole list at once with FastMapper's Adapt, where the other syncs map
                // per batch.
                List<AccountGroupWebEntity> webEntities = accounts.Adapt<List<AccountGroupEntity>, List<AccountGroupWebEntity>>();

                using (GistWebClient client = new GistWebClient())
                {
                    using (MemoryStream _Stream = new MemoryStream())
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(List<AccountGroupWebEntity>));

                        serializer.WriteObject(_Stream, webEntities);

                        // The group list goes to the CreateUpdateAccountGroups segment; the
                        // response is not read.
                        client.UploadData(new Uri(string.Format("{0}{1}", serviceUrl, MethodConstants.CreateUpdateAccountGroups)),
                            GistWebClient.Method.POST.ToString(),
                              _Stream.ToArray());
                    }

                    
                }
                  
            }
            
        }

        #endregion
    }
}
