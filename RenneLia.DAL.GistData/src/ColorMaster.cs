/*
 * Stores a named color for one business and lists the product batches that use it.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class ColorMaster
    {
        /// <summary>
        /// The batch set starts empty, so batches can be added to a new instance at once.
        /// </summary>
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
