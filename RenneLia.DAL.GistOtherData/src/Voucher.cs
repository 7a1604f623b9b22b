/*
 * Holds one voucher header with numbering, totals, tax flags and currency fields, plus
 * AccountLedgers and Sales sets that the constructor starts empty. The references to Account,
 * BusinessConfiguration, SalesMan and VoucherType stay null until set, and setting SupplierId or
 * SalesManId does not fill them.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Voucher
    {
        public Voucher()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.Sales = new HashSet<Sale>();
        }
    
        public System.Guid VoucherId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.DateTime Dated { get; set; }
        /// <summary>
        /// SequenceNumber is a long, but DailySequenceNumber is an int, which tops out at
        /// 2,147,483,647.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string VoucherNumber { get; set; }
        public string ManualNumber { get; set; }
        public string Narration { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public int DailySequenceNumber { get; set; }
        /// <summary>
        /// IsStatutoryEntry and IsReverseCharge are nullable bools with three states (true, false
        /// or no value), while IsInterstate and IsFreezed read false when unset.
        /// </summary>
        public Nullable<bool> IsStatutoryEntry { get; set; }
        public Nullable<short> StatutoryEntryType { get; set; }
        public Nullable<bool> IsReverseCharge { get; set; }
        public bool IsInterstate { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<System.Guid> SupplierId { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> InvoiceDate { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        /// <summary>
        /// CurrencyConversionRate is optional, and to callers a null rate and a rate of 1 are
        /// different values.
        /// </summary>
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        public bool IsFreezed { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
