/*
 * URL path segments appended to the service base address. The Get values are queried with a
 * business id suffix, and the CreateUpdate values receive POSTed JSON. The strings, not the
 * constant names, reach the server, so the values must match its routes exactly.
 */
namespace RenneLia.Web.ServiceBusinessLayer
{    
    public class MethodConstants
    {
        #region WCF Methods Constants

        public const string GetBusinessLastUpdate = "GetBusinessLastUpdate";
        public const string GetAccountLastUpdate = "GetLastUpdatedAccount";
        public const string GetAccountLastUpdateLedgerSum = "GetLastUpdatedAccountLedgerSum";
        public const string GetAccountGroupLastUpdate = "GetLastUpdateAccountdGroup";

        public const string CreateUpdateBusiness = "CreateUpdateBusiness"; 
        public const string CreateUpdateAccountGroups = "CreateUpdateAccountGroups"; 
        public const string CreateUpdateAccount = "CreateUpdateAccounts";
        public const string CreateUpdateAccountLedgerSum = "CreateUpdateAccountLedgerSum";

        #endregion

    }
}
