/*
 * Defines one unit of measure of a business, with audit stamps, and links to the ledger rows and
 * products that refer to it. Each link comes as two separate sets of the same type, matching
 * entities that hold two unit references, as ProductLedger does with UnitId and BulkUnitId.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Unit
    {
        public Unit()
        {
            // The four sets start empty and independent: ProductLedgers and ProductLedgers1 are
            // distinct sets, and so are Products and Products1.
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductLedgers1 = new HashSet<ProductLedger>();
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
        }
    
        public System.Guid UnitId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string UnitName { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers1 { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
    }
}
