/*
 * Holds a sales mode with a short id and a name, plus the sales that use it, which start as an
 * empty set.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SalesMode
    {
        public SalesMode()
        {
            Sales = new HashSet<Sale>();
        }

        public short ModeId { get; set; }
        public string ModeName { get; set; }

        public virtual ICollection<Sale> Sales { get; set; }
    }
}
