/*
 * Names a module by a short id and holds its Division collection, which the constructor starts
 * empty so divisions can be added at once.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class Module
    {
        public Module()
        {
            this.Divisions = new HashSet<Division>();
        }
        
        public short ModuleId { get; set; }
        public string ModuleName { get; set; }
        
        public virtual ICollection<Division> Divisions { get; set; }
    }
}
