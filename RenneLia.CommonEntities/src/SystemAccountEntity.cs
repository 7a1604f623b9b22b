/*
 * Holds one system-defined account: its name, its system identifier, its group and its business
 * type.
 */
using System;

namespace RenneLia.CommonEntities
{

    public class SystemAccountEntity
    {
        public string AccountName { get; set; }

        public short SystemDefinedId { get; set; }

        public Guid GroupId { get; set; }

        public short BusinessTypeId { get; set; }
    }
}
