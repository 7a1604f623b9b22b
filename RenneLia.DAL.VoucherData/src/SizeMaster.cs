/*
 * Names a size within a business (BusinessId) and lists the product batches that refer to it. The
 * constructor starts that list empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class SizeMaster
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
