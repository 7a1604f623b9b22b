/*
 * Names a color for one business and lists the product batches that use it; the constructor starts
 * that set empty, so batches can be added to a new color without a null check.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ColorMaster
    {
        public ColorMaster()
        {
            this.ProductBatches = new HashSet<ProductBatch>();
        }
    
        public System.Guid ColorId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string ColorName { get; set; }
    
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
    }
}
