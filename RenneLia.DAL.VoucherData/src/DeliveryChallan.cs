/*
 * Represents a challan header: its numbering within a business, year and voucher type, the party
 * account, stored totals, status flags and optional currency conversion. It also holds its line
 * items and related e-way bill details, and the constructor starts both collections empty. Account
 * and VoucherType are null until set. LineItemTotal, TaxTotal and GrandTotal are stored values,
 * not computed from DeliveryChallanLineItems here, so adding or editing a line leaves them
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class DeliveryChallan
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
        /// SequenceNumber is a long and ChallanNumber a string, set independently. Nothing here
        /// derives one from the other or checks uniqueness.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string ChallanNumber { get; set; }
        public System.DateTime ChallanDate { get; set; }
        public System.Guid AccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        /// <summary>
        /// BillDiscount and RoundOffAmount are nullable, unlike the three totals. Code summing them
        /// has to treat null as absent, and GrandTotal is not adjusted by them here.
        /// </summary>
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOffAmount { get; set; }
        public decimal TaxTotal { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// IsPurchaseChallan, IsRejection and IsCompleted are independent bools that all default to
        /// false. Nothing here rules out any combination.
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
        /// CurrencyId and CurrencyConversionRate are separately nullable, so one can be set without
        /// the other.
        /// </summary>
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
