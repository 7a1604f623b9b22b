/*
 * Holds a scheme type with a short id and a name, plus the schemes of that type, which start as an
 * empty set.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SchemeType
    {
        public SchemeType()
        {
            SchemeMasters = new HashSet<SchemeMaster>();
        }

        public short TypeId { get; set; }
        public string TypeName { get; set; }

        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
    }
}
