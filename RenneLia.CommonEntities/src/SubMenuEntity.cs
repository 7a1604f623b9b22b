/*
 * Holds one serializable sub menu item tied to a business type and an entry menu, with an optional
 * parent menu, an optional enum value, display flags for accounts and inventory, an active flag
 * and EnableForFeature text.
 */
using System;

namespace RenneLia.CommonEntities
{
    [Serializable]
    public class SubMenuEntity
    {
        public int SubMenuId { get; set; }

        public short BusinessTypeId { get; set; }

        public short EntryMenuId { get; set; }

        public string SubMenuName { get; set; }

        public int? ParentMenuId { get; set; }

        public int? EnumValue { get; set; }

        public bool DisplayInAccounts { get; set; }

        public bool DisplayInInventory { get; set; }

        public bool IsActive { get; set; }

        public string EnableForFeature { get; set; }
    }
}
