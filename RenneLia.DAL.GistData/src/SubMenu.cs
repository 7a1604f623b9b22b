/*
 * One sub-menu row under an entry menu, with a business type, a name, an optional parent id and
 * enum value, display flags for accounts and inventory, an active flag, a sort sequence and a
 * feature string.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class SubMenu
    {
        public int SubMenuId { get; set; }
        public short BusinessTypeId { get; set; }
        public short EntryMenuId { get; set; }
        public string SubMenuName { get; set; }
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
