/*
 * Holds one entry menu item with an identifier, a name, a shortcut key code and an enabled flag,
 * and is marked Serializable.
 */
using System;

namespace RenneLia.CommonEntities
{
    [Serializable]
    public class EntryMenuEntity
    {
        public int MenuId { get; set; }

        public string MenuName { get; set; }

        public int ShortKey { get; set;}

        public bool IsEnabled { get; set; }
    }
}
