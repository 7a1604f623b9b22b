/*
 * Lookup holding a short id and a name; its constructor starts RepaireLineItems as an empty set so
 * lines can be added at once.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System.Collections.Generic;
    
    public partial class RepaireType
    {
        public RepaireType()
        {
            this.RepaireLineItems = new HashSet<RepaireLineItem>();
        }
    
        public short RepaireTypeId { get; set; }
        public string RepaireTypeName { get; set; }
    
        public virtual ICollection<RepaireLineItem> RepaireLineItems { get; set; }
    }
}
