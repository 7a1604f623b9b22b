/*
 * Ties a scheme to an optional product through ProductId, with an active flag, and refers to both
 * objects.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SchemeLineItem
    {
        public Guid Id { get; set; }
        public Guid SchemeId { get; set; }
        public Guid? ProductId { get; set; }
        public bool IsActive { get; set; }

        public virtual Product Product { get; set; }
        public virtual SchemeMaster SchemeMaster { get; set; }
    }
}
