/*
 * Holds a tax dealer type with a short id and a name. It links to the account options and sales
 * account addresses of that type, and both collections start empty.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class TaxDealerType
    {
        public TaxDealerType()
        {
            AccountOptions = new HashSet<AccountOption>();
            SalesAccountAddresses = new HashSet<SalesAccountAddress>();
        }

        public short TypeId { get; set; }
        public string TypeName { get; set; }

        public virtual ICollection<AccountOption> AccountOptions { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses { get; set; }
    }
}
