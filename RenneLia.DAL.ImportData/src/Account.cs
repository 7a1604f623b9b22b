/*
 * Holds one account row for the import context: its scalar columns plus navigations that Entity
 * Framework fills from related Sale, SalesLineItem, SalesReturn, SalesReturnLineItem and Product
 * rows. The constructor starts every collection empty, so code can add related rows right away.
 * Because the navigations are virtual, Entity Framework can load them lazily through proxies. Each
 * of those related types points back at Account through more than one reference, which is why most
 * collections come in numbered sets.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.ImportData.ImportEntities
{
    public class Account
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so an Account built in code reports zero
        /// related rows instead of null until rows are added or loaded.
        /// </summary>
        public Account()
        {
            this.Sales = new HashSet<Sale>();
            this.Sales1 = new HashSet<Sale>();
            this.Sales2 = new HashSet<Sale>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesLineItems1 = new HashSet<SalesLineItem>();
            this.SalesLineItems2 = new HashSet<SalesLineItem>();
            this.SalesLineItems3 = new HashSet<SalesLineItem>();
            this.SalesLineItems4 = new HashSet<SalesLineItem>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.SalesReturns1 = new HashSet<SalesReturn>();
            this.SalesReturns2 = new HashSet<SalesReturn>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
            this.SalesReturnLineItems1 = new HashSet<SalesReturnLineItem>();
            this.SalesReturnLineItems2 = new HashSet<SalesReturnLineItem>();
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
            this.Products2 = new HashSet<Product>();
        }
    
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid GroupId { get; set; }
        /// <summary>
        /// Nullable, unlike CurrencyId, AccountTypeId and DivisionId, so a row may leave it unset
        /// while those three always carry a value, 0 if never assigned.
        /// </summary>
        public Nullable<short> SystemDefinedId { get; set; }
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public short DivisionId { get; set; }
        public string Alias { get; set; }
        public string AccountName { get; set; }
        public bool CreatedFromExternalModule { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<bool> EnableCostCenter { get; set; }
        public string ECommerceGSTIN { get; set; }
    
        /// <summary>
        /// AccountGroup.Accounts holds the other side of this single reference.
        /// </summary>
        public virtual AccountGroup AccountGroup { get; set; }
        /// <summary>
        /// Three Sale collections, as Sale has three Account references; the suffixes only keep the
        /// relationships apart and say nothing of which key column each follows.
        /// </summary>
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<Sale> Sales1 { get; set; }
        public virtual ICollection<Sale> Sales2 { get; set; }
        /// <summary>
        /// Five collections here, as SalesLineItem has five Account references, Account to
        /// Account4.
        /// </summary>
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems1 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems2 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems3 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems4 { get; set; }
        /// <summary>
        /// SalesReturn, SalesReturnLineItem and Product each hold three Account references,
        /// matching the three-collection sets that follow.
        /// </summary>
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns1 { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns2 { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems1 { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems2 { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<Product> Products2 { get; set; }
    }
}
