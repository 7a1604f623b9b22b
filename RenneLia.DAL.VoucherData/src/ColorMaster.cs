/*
 * Names a color within a business and lists the product batches that refer to it. The constructor
 * starts that list as an empty HashSet, so Add works at once.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class ColorMaster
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
