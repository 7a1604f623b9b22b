/*
 * A lookup row of a short id and a name. The constructor creates an empty collection for the stock
 * journals that point to it.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class StockTransferType
    {
        public StockTransferType()
        {
            this.StockJournals = new HashSet<StockJournal>();
        }

        public short TypeId { get; set; }
        public string TypeName { get; set; }

        public virtual ICollection<StockJournal> StockJournals { get; set; }
    }
}
