/*
 * Base class that gives the derived account records their shared business and year keys.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class AccountBaseEntity
    {
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
    }
}
