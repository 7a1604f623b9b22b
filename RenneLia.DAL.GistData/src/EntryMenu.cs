/*
 * Describes a menu entry with a name, an int shortcut key and an enabled flag. It owns a set of
 * submenus that starts empty.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class EntryMenu
    {
        public EntryMenu()
        {
            this.SubMenus = new HashSet<SubMenu>();
        }
    
        public short MenuId { get; set; }
        public string MenuName { get; set; }
        public int ShortKey { get; set; }
        public bool IsEnabled { get; set; }
    
        public virtual ICollection<SubMenu> SubMenus { get; set; }
    }
}
