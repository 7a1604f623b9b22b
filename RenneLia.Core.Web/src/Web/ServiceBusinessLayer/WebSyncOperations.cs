/*
 * Pushes local business, account and account-group data to a web service whose base URL is given
 * at construction. Each sync first downloads the server's last update time for the business, then
 * reads the local records changed after that time and posts them as JSON. SyncBusiness compares
 * one timestamp and posts the whole business. SyncAccount posts changed accounts in batches of 30,
 * and SyncAccountGroup posts all changed groups in one request. Every request uses its own
 * GistWebClient, and any WebException from a download or upload propagates to the caller.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using RenneLia.Web.ServiceBusinessLayer.Entities;
using RenneLia.Master.AccountMasterEntities;
using System.Collections.Generic;
using System.Linq;
using FastMapper;

namespace RenneLia.Web.ServiceBusinessLayer
{
    public class WebSyncOperations
    {
        /// <summary>
        /// Endpoint names are concatenated straight onto this value, so it must end with "/" for
        /// the name to form its own path segment.
        /// </summary>
        private string serviceUrl;

        public WebSyncOperations(string webServiceUrl)
        {
            this.serviceUrl = webServiceUrl;
        }

        /// <summary>
        /// Returns true only when the business was posted. Example: server 10:00 and local 10:05
        /// posts; server 10:05 and local 10:05 returns false without a request; a null server date
        /// always posts.
        /// </summary>
        public bool SyncBusiness(Guid businessId)
        {
            var isBusinessSynced = false;

            //Hold local business from database
            var localbusinessEntity = new RenneLia.BAL.BusinessConfigBAL.BusinessOperationsBAL().GetBusiness(businessId);

            // A failed download throws here, before anything is compared or sent.
            var lastBusinessUpdateDate = GetBusinessLastUpdate(businessId);

            //Business already up to date at web
            if (lastBusinessUpdateDate != null && !(lastBusinessUpdateDate < localbusinessEntity.UpdatedOn))
                return isBusinessSynced;

            // Fields are copied one by one, so a field added to BusinessConfigurationWebEntity is
            // sent with its default until it is assigned here.
            var businessEntity = new BusinessConfigurationWebEntity()
            {
                BusinessId = localbusinessEntity.BusinessId,
                Address1 = localbusinessEntity.Address1,
                Address2 = localbusinessEntity.Address2,
                AllowBarcode = localbusinessEntity.AllowBarcode,
                AllowExciseEntry = localbusinessEntity.AllowExciseEntry,
                AmountDecimalPlaces = localbusinessEntity.AmountDecimalPlaces,
                AmountFormat = localbusinessEntity.AmountFormat,
                BusinessName = localbusinessEntity.BusinessName,
                BusinessTypeId = localbusinessEntity.BusinessTypeId,
                City = localbusinessEntity.City,
                CountryId = localbusinessEntity.CountryId,
                CreatedOn = localbusinessEntity.CreatedOn,
                DateFormat = localbusinessEntity.DateFormat,
                EmailId = localbusinessEntity.EmailId,
                EnableEstimate = localbusinessEntity.EnableEstimate,
                EnableScheme = localbusinessEntity.EnableScheme,
                EnableVAT = false,
                IsRetailer = localbusinessEntity.IsPOS,
                License1 = localbusinessEntity.License1,
                License2 = localbusinessEntity.License2,
                ManageInventory = localbusinessEntity.ManageInventory,
                MultipleDiscount = localbusinessEntity.MultipleDiscount,
                MultipleGodown = localbusinessEntity.MultipleGodown,
                Phone1 = localbusinessEntity.Phone1,
                Phone2 = localbusinessEntity.Phone2,
                PinZipCode = localbusinessEntity.PinZipCode,
                QuantityDecimalPlaces = localbusinessEntity.QuantityDecimalPlaces,
                Rack = localbusinessEntity.Rack,
                SalesMan = localbusinessEntity.SalesMan,
                ShowMRP = localbusinessEntity.ShowMRP,
                StateId = localbusinessEntity.StateId,
                SystemConfigurationId = localbusinessEntity.SystemConfigurationId,
                UnitConversion = localbusinessEntity.UnitConversion,
                UpdatedOn = localbusinessEntity.UpdatedOn,
                Website = localbusinessEntity.Website

            };

            //Business getting updated from here
            UpdateCreateBusiness(businessEntity);

            // Reached only if UploadData returned without throwing, which WebClient does only for
            // a non-error HTTP status.
            isBusinessSynced = true;
            return isBusinessSynced;

        }
  
        /// <summary>
        /// Issues a GET to {serviceUrl}GetBusinessLastUpdate/{businessId}, with the Guid in its
        /// default hyphenated form, and returns the reply's UpdatedOn, or null for an empty body.
        /// </summary>
        private DateTime? GetBusinessLastUpdate(Guid businessId)
        {
            DateTime? lastBusinessUpdateDate = null;

            using (var wc = new GistWebClient())
            {
                using (var ms = new MemoryStream())
                {
                    var data = wc.DownloadData(string.Format("{0}{1}/{2}", serviceUrl, MethodConstants.GetBusinessLastUpdate, businessId));

                    // An empty body means the server has no date for this business, and returning
                    // null makes the caller send everything.
                    if (data.Length <= 0)
                        return lastBusinessUpdateDate;

                    using (var stream = new MemoryStream(data))
                    {
                        // The default DataContractJsonSerializer expects dates in its own
                        // "/Date(milliseconds)/" form, so the server must reply in that format.
                        var dataContractJsonSerializer = new DataContractJsonSerializer(typeof(BusinessLastDateWebEntity));
                        lastBusinessUpdateDate = ((BusinessLastDateWebEntity)dataContractJsonSerializer.ReadObject(stream)).UpdatedOn;
                    }
                }
            }

            return lastBusinessUpdateDate;
        }

        /// <summary>
        /// Same request-and-parse steps as GetBusinessLastUpdate against the account endpoint, and
        /// the reply is read as a BusinessLastDateWebEntity as well.
        /// </summary>
        private DateTime? GetAccountLastUpdate(Guid businessId)
        {
            DateTime? lastAccountUpdateDate = null;

            using (var wc = new GistWebClient())
            {
                using (var ms = new MemoryStream())
                {
                    var data = wc.DownloadData(string.Format("{0}{1}/{2}", serviceUrl, MethodConstants.GetAccountLastUpdate, businessId));

                    if (data.Length <= 0)
                        return lastAccountUpdateDate;

                    using (var stream = new MemoryStream(data))
                    {
                        var dataContractJsonSerializer = new DataContractJsonSerializer(typeof(BusinessLastDateWebEntity));
                        lastAccountUpdateDate = ((BusinessLastDateWebEntity)dataContractJsonSerializer.ReadObject(stream)).UpdatedOn;
                    }
                }
            }

            return lastAccountUpdateDate;
        }

        /// <summary>
        /// Same steps as GetBusinessLastUpdate against the ledger endpoint, and it returns null for
        /// an empty body.
        /// </summary>
        private DateTime? GetAccountLedgerLastUpdate(Guid businessId)
        {
            DateTime? lastAccountUpdateDate = null;

            using (var wc = new GistWebClient())
            {
                using (var ms = new MemoryStream())
                {
                    var data = wc.DownloadData(string.Format("{0}{1}/{2}", serviceUrl, MethodConstants.GetAccountLastUpdateLedger, businessId));

                    if (data.Length <= 0)
                        return lastAccountUpdateDate;

                    using (var stream = new MemoryStream(data))
                    {
                        var dataContractJsonSerializer = new DataContractJsonSerializer(typeof(BusinessLastDateWebEntity));
                        lastAccountUpdateDate = ((BusinessLastDateWebEntity)dataContractJsonSerializer.ReadObject(stream)).UpdatedOn;
                    }
                }
            }

            return lastAccountUpdateDate;
        }

        /// <summary>
        /// Same steps as GetBusinessLastUpdate against the account-group endpoint; SyncAccountGroup
        /// uses the result as its change filter.
        /// </summary>
        private DateTime? GetAccountGroupLastUpdate(Guid businessId)
        {
            DateTime? lastAccountGroupUpdateDate = null;

            using (var wc = new GistWebClient())
            {
                using (var ms = new MemoryStream())
                {
                    var data = wc.DownloadData(string.Format("{0}{1}/{2}", serviceUrl, MethodConstants.GetAccountGroupLastUpdate, businessId));

                    if (data.Length <= 0)
                        return lastAccountGroupUpdateDate;

                    using (var stream = new MemoryStream(data))
                    {
                        var dataContractJsonSerializer = new DataContractJsonSerializer(typeof(BusinessLastDateWebEntity));
                        lastAccountGroupUpdateDate = ((BusinessLastDateWebEntity)dataContractJsonSerializer.ReadObject(stream)).UpdatedOn;
                    }
                }
            }

            return lastAccountGroupUpdateDate;
        }



        /// <summary>
        /// Serializes the entity to JSON in memory and POSTs the bytes to the CreateUpdateBusiness
        /// endpoint.
        /// </summary>
        private void UpdateCreateBusiness(BusinessConfigurationWebEntity businessConfigurationWebEntity)
        {
            using (var wc = new GistWebClient())
            {
                using (var ms = new MemoryStream())
                {
                    var serializer = new DataContractJsonSerializer(typeof(BusinessConfigurationWebEntity));
                    serializer.WriteObject(ms, businessConfigurationWebEntity);
                    // Method.POST.ToString() yields "POST", which is the verb WebClient sends.
                    var uploadStatus = wc.UploadData(new Uri(string.Format("{0}{1}", serviceUrl, MethodConstants.CreateUpdateBusiness)), GistWebClient.Method.POST.ToString(), ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Sends accounts created or updated after the server's last account date, or all accounts
        /// of the business when that date is null. The local filter is strict, so an account whose
        /// UpdatedOn equals the server date exactly is not resent.
        /// </summary>
        public void SyncAccount(Guid businessId, Guid yearId, Guid userId)
        {
            var lastAccountUpdateDate = GetAccountLastUpdate(businessId);

            var core = new RenneLia.Core.Web.AccountWebOperations(userId, businessId, yearId);
            var accounts = core.GetUpdatedAccounts(lastAccountUpdateDate);

            // No request is made when nothing has changed.
            if (accounts != null && accounts.Count > 0)
            {
                var i = 0;
                // Batch size. Example: 65 accounts make pages at i=0 (items 0-29), i=1 (items
                // 30-59) and i=2 (items 60-64); at i=3 the page is empty, so three requests are
                // made.
                int step = 30;

                do
                {
                    // Only the current page is mapped to AccountWebEntity, so each request carries
                    // at most 30 items.
                    var accountWebEntities = accounts.Skip(i * step).Take(step).ToList().Adapt<List<AccountEntity>, List<AccountWebEntity>>();
                    // This is the loop's only exit: without it, do/while(true) would repeat
                    // forever on empty pages.
                    if (accountWebEntities == null || accountWebEntities.Count <= 0)
                        break;

                    // A batch that fails throws and skips the remaining batches, but batches
                    // already posted stay on the server.
                    using (var wc = new GistWebClient())
                    {
                        using (var ms = new MemoryStream())
                        {
                            var serializer = new DataContractJsonSerializer(typeof(List<AccountWebEntity>));
                            serializer.WriteObject(ms, accountWebEntities);
                            var uploadStatus = wc.UploadData(new Uri(string.Format("{0}{1}", serviceUrl, MethodConstants.CreateUpdateAccount)), GistWebClient.Method.POST.ToString(), ms.ToArray());
                        }
                    }

                    // Advances the page; the next Skip moves 30 items further.
                    i++;
                } while (true);
            }
        }

        /// <summary>
        /// Sends changed groups in one request without batching. The group query filters by
        /// business only, so yearId has no effect on which groups are sent.
        /// </summary>
        public void SyncAccountGroup(Guid businessId, Guid yearId, Guid userId)
        {
            var lastGroupUpdateDate = GetAccountGroupLastUpdate(businessId);

            var core = new RenneLia.Core.Web.AccountGroupWebOperations(userId, businessId, yearId);
            var accountGroups = core.GetUpdatedAccountGroups(lastGroupUpdateDate);

            // An empty result sends nothing.
            if (accountGroups != null && accountGroups.Count > 0)
            {
                var accountGroupWebEntities =accountGroups.Adapt<List<AccountGroupEntity>, List<AccountGroupWebEntity>>();
                using (var wc = new GistWebClient())
                {
                    using (var ms = new MemoryStream())
                    {
                        var serializer = new DataContractJsonSerializer(typeof(List<AccountGroupWebEntity>));
                        serializer.WriteObject(ms, accountGroupWebEntities);
                        var uploadStatus = wc.UploadData(new Uri(string.Format("{0}{1}", serviceUrl, MethodConstants.CreateUpdateAccountGroups)), GistWebClient.Method.POST.ToString(), ms.ToArray());
                    }
                }
            }
        }
    }
}
