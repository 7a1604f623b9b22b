/*
 * A lookup row of a short id and a name that holds the account options and the purchase and sales
 * account addresses referring to it. The constructor creates all three collections empty, so none
 * of them starts null.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class TaxDealerType
    {
        public TaxDealerType()
        {
            this.AccountOptions = new HashSet<AccountOption>();
            this.PurchaseAccountAddresses = new HashSet<PurchaseAccountAddress>();
            this.SalesAccountAddresses = new HashSet<SalesAccountAddress>();
        }

        public short TypeId { get; set; }
        public string TypeName { get; set; }
    
        public virtual ICollection<AccountOption> AccountOptions { get; set; }
        public virtual ICollection<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses { get; set; }
    }
}
