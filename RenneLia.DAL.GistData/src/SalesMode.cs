/*
 * Lookup row naming a sales mode by a short id, with the sales that use it held in a set that
 * starts empty.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class SalesMode
    {
        public SalesMode()
        {
            this.Sales = new HashSet<Sale>();
        }
    
        public short ModeId { get; set; }
        public string ModeName { get; set; }
    
        public virtual ICollection<Sale> Sales { get; set; }
    }
}
