/*
 * Entity for a top-level menu with a ShortKey, an IsEnabled flag and its SubMenus.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class EntryMenu
	{
		public EntryMenu()
		{
		    // SubMenus starts as an empty set rather than null.
		    this.SubMenus = new HashSet<SubMenu>();
		}
	
		public short MenuId { get; set; }
		
		public string MenuName { get; set; }
		
		public int ShortKey { get; set; }
		
		public bool IsEnabled { get; set; }
		
        public virtual ICollection<SubMenu> SubMenus { get; set; }
	}
}
