/*
 * Represents one stock journal record, with its identifiers, voucher numbering, date, labour
 * charges, narration and audit stamps. It also has references to its business, financial year,
 * voucher type and transfer type, and collections of consumed and finished goods lines. The
 * constructor creates only the two goods collections, so every reference property stays null until
 * something assigns it.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class StockJournal
    {
        public StockJournal()
        {
            // Both collections start empty rather than null, so lines can be added right after
            // construction. A setter can still replace them or set them to null later.
            this.StkJournalConsumedGoods = new HashSet<StkJournalConsumedGood>();
            this.StkJournalFinishedGoods = new HashSet<StkJournalFinishedGood>();
        }

        public System.Guid StockJournalId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SerialNumber { get; set; }
        public System.DateTime Dated { get; set; }
        public string ReferenceNumber { get; set; }
        public decimal LabourCharges { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// The audit stamps are nullable, so a record may carry no creation or update data, unlike
        /// Dated, which is a plain DateTime and always holds a value.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool IsGodownTransfer { get; set; }
        public short TypeId { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual ICollection<StkJournalConsumedGood> StkJournalConsumedGoods { get; set; }
        public virtual ICollection<StkJournalFinishedGood> StkJournalFinishedGoods { get; set; }
        public virtual StockTransferType StockTransferType { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
