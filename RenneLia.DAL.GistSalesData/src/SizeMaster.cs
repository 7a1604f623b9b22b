/*
 * Holds a named size for a business and the product batches that use it. That collection starts
 * empty, so batches can be added to a new size directly.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SizeMaster
    {
        public SizeMaster()
        {
            ProductBatches = new HashSet<ProductBatch>();
        }

        public Guid SizeId { get; set; }
        public Guid BusinessId { get; set; }
        public string SizeName { get; set; }

        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
    }
}
