/*
 * Holds a stock journal voucher's header: numbering, date, narration, template name,
 * bill-of-materials details, godowns, reference account, terms and audit stamps. It also carries
 * the journal's consumed-goods and finished-goods rows. Each child row has a StockJournalId that
 * should match this object's key, but this class neither sets that link nor checks it. With no
 * constructor, both goods collections stay null until assigned, and the nullable fields stay null
 * until a value is set.
 */
using System;
using RenneLia.CommonEntities;
using System.Collections.Generic;


namespace RenneLia.Vouchers.InventoryEntities
{
    public class StockJournalEntity
    {
        public Guid StockJournalId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SerialNumber { get; set; }
        public DateTime Dated { get; set; }
        public string ReferenceNumber { get; set; }
        public string TemplateName { get; set; }
        public string Narration { get; set; }
        public short TypeId { get; set; }
        public Guid? BOMId { get; set; }
        public string BOMName { get; set; }
        /// <summary>
        /// Nullable decimal, so null means no quantity to produce is recorded, which is not the
        /// same as a stored zero.
        /// </summary>
        public decimal? StockToProduce { get; set; }
        public Guid? FinishedProductId { get; set; }
        public Guid? FinishedBatchId { get; set; }
        public string FinishedProductName { get; set; }
        public string FinishedProductUnit { get; set; }
        public Guid? FromGodownId { get; set; }
        public Guid? ToGodownId { get; set; }
        public Guid? RefAccountId { get; set; }
        public string Terms { get; set; }
        public DateTime? DueDate { get; set; }
        public decimal LabourCharges { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? UpdatedBy { get; set; }

        public ICollection<StkJournalConsumedGoodEntity> StkJournalConsumedGoods { get; set; }
        public ICollection<StkJournalFinishedGoodsEntity> StkJournalFinishedGoods { get; set; } 
        public VoucherTypeEntity VoucherType { get; set; }
        public StockTransferTypeEntity StockTransferType { get; set; }
    }
}
