/*
 * Names one colour defined for a business and links it to its BusinessConfiguration and to the
 * product batches that use it. The constructor starts the batch collection empty, so batches can
 * be attached before saving.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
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

        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
    }
}
