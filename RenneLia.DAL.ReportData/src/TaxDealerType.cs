/*
 * Names a tax dealer type by its short TypeId and lists the account options and the purchase,
 * purchase return, sales and sales return address rows that carry that type. Unlike in State, each
 * address type appears only once here, which matches the single TaxDealerType reference that
 * SalesReturnAccountAddress holds.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System.Collections.Generic;
    
    public partial class TaxDealerType
    {
        /// <summary>
        /// All five collections start as empty HashSets, so callers can add to them at once.
        /// </summary>
        public TaxDealerType()
        {
            this.AccountOptions = new HashSet<AccountOption>();
            this.PurchaseAccountAddresses = new HashSet<PurchaseAccountAddress>();
            this.PurchaseReturnAccountAddresses = new HashSet<PurchaseReturnAccountAddress>();
            this.SalesAccountAddresses = new HashSet<SalesAccountAddress>();
            this.SalesReturnAccountAddresses = new HashSet<SalesReturnAccountAddress>();
        }
    
        public short TypeId { get; set; }
        public string TypeName { get; set; }
    
        public virtual ICollection<AccountOption> AccountOptions { get; set; }
        public virtual ICollection<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public virtual ICollection<PurchaseReturnAccountAddress> PurchaseReturnAccountAddresses { get; set; }
        public virtual ICollection<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public virtual ICollection<SalesReturnAccountAddress> SalesReturnAccountAddresses { get; set; }
    }
}
