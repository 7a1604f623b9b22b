/*
 * Holds one report row: a particulars label with an interstate amount and a within-state amount.
 */
using RenneLia.Reports.Entities;
using RenneLia.Common;
using BrightIdeasSoftware;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class GSTR3B_5_Entity
    {
        public string Particulars { get; set; }
        public decimal InterstateAmount { get; set; }
        public decimal WithinStateAmount { get; set; }
    }

}
