/*
 * Lists the dealer types, each keyed by a short TypeId with a display name, along with the address
 * and account-option records that use each type. The constructor starts all four collections
 * empty.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class TaxDealerType
    {
        public TaxDealerType()
        {
            this.PurchaseAccountAddresses = new HashSet<PurchaseAccountAddress>();
            this.PurchaseReturnAccountAddresses = new HashSet<PurchaseReturnAccountAddress>();
            this.SalesReturnAccountAddresses = new HashSet<SalesReturnAccountAddress>();
            this.AccountOptions = new HashSet<AccountOption>();
        }
    
        /// <summary>
        /// The key is a short. SalesReturnAccountAddress stores it in the nullable DealerTypeId, so
        /// an address may have no dealer type.
        /// </summary>
        public short TypeId { get; set; }
        public string TypeName { get; set; }
    
        public virtual ICollection<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public virtual ICollection<PurchaseReturnAccountAddress> PurchaseReturnAccountAddresses { get; set; }
        public virtual ICollection<SalesReturnAccountAddress> SalesReturnAccountAddresses { get; set; }
        public virtual ICollection<AccountOption> AccountOptions { get; set; }
    }
}
