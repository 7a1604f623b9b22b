/*
 * Names one size of a business and links to the product batches that carry it; the batch set
 * starts empty on a new object.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SizeMaster
    {
        public SizeMaster()
        {
            this.ProductBatches = new HashSet<ProductBatch>();
        }
    
        public System.Guid SizeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string SizeName { get; set; }
    
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
    }
}
