/*
 * Entity for one sub-menu under an EntryMenu, with an optional ParentMenuId and EnumValue,
 * DisplayInAccounts and DisplayInInventory flags, a Sequence and an EnableForFeature string.
 */
using System;

namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class SubMenu
	{
        public int SubMenuId { get; set; }

        public short BusinessTypeId { get; set; }
		
		public short EntryMenuId { get; set; }
		
		public string SubMenuName { get; set; }
		
		/// <summary>
		/// Nullable, so a sub-menu may have no parent menu.
		/// </summary>
		public Nullable<int> ParentMenuId { get; set; }
		
		public Nullable<int> EnumValue { get; set; }
		
		public bool DisplayInAccounts { get; set; }
		
		public bool DisplayInInventory { get; set; }
		
		public bool IsActive { get; set; }
		
		public int Sequence { get; set; }
		
		public string EnableForFeature { get; set; }

        public virtual EntryMenu EntryMenu { get; set; }
    }
}
