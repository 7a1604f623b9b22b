/*
 * A lookup of repair types by short id and name, with the repair lines that use it kept in a
 * collection the constructor starts empty.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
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
