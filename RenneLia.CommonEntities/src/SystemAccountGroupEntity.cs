/*
 * Holds one system account group with its optional parent group and that parent's name, a head
 * code and name, a main-head flag and a system-defined identifier.
 */
using System;
namespace RenneLia.CommonEntities
{
    public class SystemAccountGroupEntity
    {
        public Guid GroupId { get; set; }

        public string GroupName { get; set; }

        public Guid? ParentGroupId { get; set; }

        public string ParentName { get; set; }

        public short HeadCode { get; set; }

        public string HeadName { get; set; }

        public bool IsMainHead { get; set; }

        public short SystemDefinedId { get; set; }
    }
}
