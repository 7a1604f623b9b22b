/*
 * Holds a challan header that keeps its rows as a collection of DeliveryChallanLineItemEntity and
 * at most one EWaybillDetailEntity. Both are plain properties that stay null until assigned, so
 * code that reads a challan must handle a missing list or detail. The totals are stored fields and
 * are never recomputed from the rows here.
 */
using System;
using System.Collections.Generic;
using RenneLia.CommonEntities;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Delivery challan header with its line items and optional e-way bill detail.
    /// </summary>
    public class DeliveryChallanEntity
    {
        public Guid ChallanId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public long SequenceNumber { get; set; }
        public string ChallanNumber { get; set; }
        public DateTime ChallanDate { get; set; }
        public Guid AccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        /// <summary>
        /// BillDiscount and RoundOffAmount are nullable, while TaxTotal and GrandTotal are not.
        /// Only on the first two can a missing value be told apart from zero.
        /// </summary>
        public decimal? BillDiscount { get; set; }
        public decimal? RoundOffAmount { get; set; }
        public decimal TaxTotal { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public bool IsPurchaseChallan { get; set; }
        public bool IsRejection { get; set; }
        public bool IsCompleted { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public bool IsInterstate { get; set; }
        public ICollection<DeliveryChallanLineItemEntity> DeliveryChallanLineItems { get; set; }
        /// <summary>
        /// AccountName and VoucherTypeName are text kept next to AccountId and VoucherTypeId, and
        /// nothing here keeps each pair in step.
        /// </summary>
        public string AccountName { get; set; }
        public EWaybillDetailEntity EWaybillDetailEntity { get; set; }
        public string VoucherTypeName { get; set; }
    }
}
