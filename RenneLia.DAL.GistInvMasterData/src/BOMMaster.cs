/*
 * Describes a BOMMaster header: the finished product with its quantity, unit and godown, and its
 * component lines in BOMProducts, which the constructor starts as an empty set.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class BOMMaster
    {
        public BOMMaster()
        {
            this.BOMProducts = new HashSet<BOMProduct>();
        }
    
        public System.Guid BOMId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid FinishProductId { get; set; }
        /// <summary>
        /// Quantity is a decimal, with UnitId naming its unit.
        /// </summary>
        public decimal Quantity { get; set; }
        public System.Guid UnitId { get; set; }
        /// <summary>
        /// CreatedOn and CreatedBy are non-nullable, unlike UpdatedOn and UpdatedBy, so they always
        /// hold a value, the type default if never assigned.
        /// </summary>
        public System.DateTime CreatedOn { get; set; }
        public System.Guid CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool IsActive { get; set; }
        public string BOMName { get; set; }
        public System.Guid GodownId { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual ICollection<BOMProduct> BOMProducts { get; set; }
    }
}
