/*
 * Records one line of a PhysicalStock entry: the batch, a serial number, a decimal stock figure
 * and an optional rack, godown and product account, with audit stamps. It also holds the product
 * ledger rows that refer to this line, starting from an empty set.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class PhysicalLineItem
    {
        public PhysicalLineItem()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
        
        public System.Guid Id { get; set; }
        public System.Guid PhysicalId { get; set; }
        /// <summary>
        /// BatchId and PhysicalId are required Guids, while ProductAccountId and GodownId are
        /// nullable. A line therefore always carries a batch and an entry id but may carry no
        /// godown or account.
        /// </summary>
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public long SerialNumber { get; set; }
        /// <summary>
        /// A decimal, so fractional quantities such as 2.5 can be stored as well as whole counts.
        /// </summary>
        public decimal CurrentStock { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public string Rack { get; set; }
        
        public virtual Account Account { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual PhysicalStock PhysicalStock { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}
