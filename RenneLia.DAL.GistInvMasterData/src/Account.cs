/*
 * Represents one account row for Entity Framework: scalar properties carry its columns, and the
 * virtual members reach its ledgers, discounts, products and salesman mappings. The constructor
 * gives each collection an empty HashSet, so a new Account can take child rows before it is saved
 * without null checks.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Account
    {
        public Account()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.AccountLedgers1 = new HashSet<AccountLedger>();
            this.BuyerProductDiscounts = new HashSet<BuyerProductDiscount>();
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
            this.Products2 = new HashSet<Product>();
            this.SalesManBuyerMappings = new HashSet<SalesManBuyerMapping>();
        }
    
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid GroupId { get; set; }
        /// <summary>
        /// Nullable, so an account may carry no value here, and comparisons must check HasValue
        /// first.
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
        /// <summary>
        /// A Nullable&lt;bool&gt; has three states, so null must be handled apart from false.
        /// </summary>
        public Nullable<bool> EnableCostCenter { get; set; }
        public string ECommerceGSTIN { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        /// <summary>
        /// A second relationship to AccountLedger, separate from AccountLedgers, so the two sets
        /// can hold different rows and queries must pick the one they mean.
        /// </summary>
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        /// <summary>
        /// A single reference rather than a collection, so the model allows at most one
        /// BuyerDiscount per account.
        /// </summary>
        public virtual BuyerDiscount BuyerDiscount { get; set; }
        public virtual ICollection<BuyerProductDiscount> BuyerProductDiscounts { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        /// <summary>
        /// Products, Products1 and Products2 are three separate relationships to Product and can
        /// list different rows.
        /// </summary>
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<Product> Products2 { get; set; }
        public virtual ICollection<SalesManBuyerMapping> SalesManBuyerMappings { get; set; }
    }
}
