/*
 * A lookup of tax dealer types with a short key and a name. AccountOption points to it through its
 * optional DealerTypeId.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System.Collections.Generic;
    
    public class TaxDealerType
    {
        public TaxDealerType()
        {
            this.AccountOptions = new HashSet<AccountOption>();
        }
    
        public short TypeId { get; set; }
        public string TypeName { get; set; }
    
        public virtual ICollection<AccountOption> AccountOptions { get; set; }
    }
}
