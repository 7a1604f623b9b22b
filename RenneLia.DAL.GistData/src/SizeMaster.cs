/*
 * Names a size within a business and holds, in a set that starts empty, the product batches that
 * refer to it; adding the same batch instance twice keeps one entry.
 */
namespace RenneLia.DAL.GistData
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
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
    }
}
