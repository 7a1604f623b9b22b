/*
 * Holds one stock journal entry with two line sets, StkJournalConsumedGoods and
 * StkJournalFinishedGoods, both started as empty HashSets by the constructor. Optional Guid fields
 * hold from and to godowns, a reference account, a BOM and a finished product, and virtual
 * properties reference related objects. All properties are plain auto-properties, so nothing keeps
 * an id in step with a reference.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class StockJournal
    {
        public StockJournal()
        {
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
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// IsGodownTransfer and TypeId are set separately. Nothing here checks that FromGodownId
        /// and ToGodownId are filled when the flag is true.
        /// </summary>
        public bool IsGodownTransfer { get; set; }
        public short TypeId { get; set; }
        public string TemplateName { get; set; }
        public Nullable<System.Guid> FromGodownId { get; set; }
        public Nullable<System.Guid> ToGodownId { get; set; }
        public Nullable<System.Guid> RefAccountId { get; set; }
        public string Terms { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.Guid> BOMId { get; set; }
        /// <summary>
        /// StockToProduce is a nullable decimal, so it can be absent as well as zero; 0 and no
        /// value are different states.
        /// </summary>
        public Nullable<decimal> StockToProduce { get; set; }
        public Nullable<System.Guid> FinishedProductId { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Godown Godown { get; set; }
        /// <summary>
        /// Godown and Godown1 are two references of the same type, and this class does not fix
        /// which one goes with FromGodownId or ToGodownId.
        /// </summary>
        public virtual Godown Godown1 { get; set; }
        public virtual ICollection<StkJournalConsumedGood> StkJournalConsumedGoods { get; set; }
        public virtual ICollection<StkJournalFinishedGood> StkJournalFinishedGoods { get; set; }
        public virtual StockTransferType StockTransferType { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual BOMMaster BOMMaster { get; set; }
    }
}
