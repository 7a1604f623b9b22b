/*
 * Stores a named color for one business and collects the product batches that refer to it through
 * their nullable ColorId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ColorMaster
    {
        public ColorMaster()
        {
            // ProductBatches starts empty, so callers can add batches without a null check.
            this.ProductBatches = new HashSet<ProductBatch>();
        }
    
        public System.Guid ColorId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string ColorName { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
    }
}
