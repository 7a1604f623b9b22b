/*
 * A mutable property bag with no logic that groups credential strings, an auth token, its optional
 * expiry and a boolean flag.
 */
using System;
namespace RenneLia.BAL.GSTAPI.Integration
{
    public class GSTINAPIEntity
    {
        public string EmailId { get; set; }
        public string ClientId { get; set; }
        public string ClientSercreteKey { get; set; }
        public string GSTIN { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string IRP_UserName { get; set; }
        public string IRP_Password { get; set; }
        public string AuthToken { get; set; }
        public bool IsEwayBillOnly { get; set; }
        /// <summary>
        /// This is nullable, so the expiry can be left unset.
        /// </summary>
        public DateTime? TokenExpiry { get; set; }
    }
}
