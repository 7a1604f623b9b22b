/*
 * Holds the header of a delivery challan: its number and date, the party account, totals, flags
 * for direction, rejection, completion and interstate handling, and optional currency details.
 * Line items and EWayBill records attach through the two collections and point back by ChallanId.
 * The totals are stored values, not computed here, so code that edits line items has to update
 * LineItemTotal, TaxTotal and GrandTotal itself or they drift apart.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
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
        /// SequenceNumber is a long counter kept beside the string ChallanNumber; nothing here
        /// keeps the two in step.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string ChallanNumber { get; set; }
        public System.DateTime ChallanDate { get; set; }
        public System.Guid AccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        /// <summary>
        /// BillDiscount and RoundOffAmount are nullable; in C#, adding a null decimal? into a sum
        /// makes the whole result null, so treat null as 0 explicitly when totalling.
        /// </summary>
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOffAmount { get; set; }
        public decimal TaxTotal { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public bool IsPurchaseChallan { get; set; }
        public bool IsRejection { get; set; }
        public bool IsCompleted { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool IsInterstate { get; set; }
        /// <summary>
        /// CurrencyId and CurrencyConversionRate are separate nullables; nothing here requires both
        /// to be set together.
        /// </summary>
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
    }
}
