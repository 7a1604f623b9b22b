/*
 * Lookup row naming a scheme type by a short id, with the schemes of that type in a set that
 * starts empty.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class SchemeType
    {
        public SchemeType()
        {
            this.SchemeMasters = new HashSet<SchemeMaster>();
        }
    
        public short TypeId { get; set; }
        public string TypeName { get; set; }
    
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
    }
}
