/*
 * Names a kind of stock transfer by a short id and text, and lists the stock journals of that
 * kind.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistOtherData.OtherEntities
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
