/*
 * Holds one note's text, creation time and deleted flag, marked serializable.
 */
using System;

namespace RenneLiaERP.StickyNote
{
    [Serializable]
    public class StickyEntity
    {
        public DateTime CreatedTime { get; set; }
        public string Text { get; set; }
        public bool IsDeleted { get; set; }
    }
}
