/*
 * Represents a delivery challan: its numbering within a business, year and voucher type, the party
 * account, date, totals, purpose flags, currency and audit stamps. Its line items hold the goods,
 * and e-way bill details may point to it; both collections start empty. The challan links to its
 * Account, BusinessConfiguration and VoucherType.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;
    using System.Collections.Generic;

    public class DeliveryChallan
    {
        public DeliveryChallan()
        {
            this.DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
            this.EWayBillDetails = new HashSet<EWayBillDetail>();
        }

        public System.Guid ChallanId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        /// <summary>
        /// SequenceNumber is a numeric counter and ChallanNumber is text. Nothing here keeps the
        /// two in step, so both must be set together.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string ChallanNumber { get; set; }
        public System.DateTime ChallanDate { get; set; }
        public System.Guid AccountId { get; set; }
        /// <summary>
        /// The totals are stored, not computed, so a changed line item does not update them.
        /// BillDiscount and RoundOffAmount may be null, and since 100m + (decimal?)null is null
        /// rather than 100, sums must use GetValueOrDefault.
        /// </summary>
        public decimal LineItemTotal { get; set; }
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOffAmount { get; set; }
        public decimal TaxTotal { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// IsPurchaseChallan and IsRejection are independent flags, so all four combinations can be
        /// stored.
        /// </summary>
        public bool IsPurchaseChallan { get; set; }
        public bool IsRejection { get; set; }
        public bool IsCompleted { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool IsInterstate { get; set; }
        /// <summary>
        /// The currency id and conversion rate are both nullable and independent, so either one can
        /// be set without the other.
        /// </summary>
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }

        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
    }
}
