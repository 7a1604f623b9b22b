/*
 * Endpoint names are appended directly to the service base URL. The Get names are followed by "/"
 * and a business Guid and then downloaded. The CreateUpdate names receive POSTed JSON.
 */
namespace RenneLia.Web.ServiceBusinessLayer
{
    public class MethodConstants
    {
        public const string GetBusinessLastUpdate = "GetBusinessLastUpdate";
        /// <summary>
        /// Each value must match the server route exactly, and it can differ from its constant's
        /// name.
        /// </summary>
        public const string GetAccountLastUpdate  = "GetLastUpdatedAccount";
        public const string GetAccountLastUpdateLedger = "GetLastUpdatedAccountLedger";
        public const string GetAccountGroupLastUpdate = "GetLastUpdateAccountdGroup";

        public const string CreateUpdateBusiness = "CreateUpdateBusiness";
        public const string CreateUpdateAccountGroups = "CreateUpdateAccountGroups";
        public const string CreateUpdateAccount = "CreateUpdateAccounts";
        public const string CreateUpdateAccountLedger = "CreateUpdateAccountLedger";
        public const string ClientLogs = "ClientLogs";
        
    }
}
