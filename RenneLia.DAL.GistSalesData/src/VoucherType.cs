/*
 * Defines a voucher type for a business: numbering prefix and suffix, start numbers for regular
 * and estimate vouchers, a parent type, tax, excise and POS flags, and optional excise account
 * ids. It links to the vouchers, ledgers, bill adjustments, delivery challans, expenses and sales
 * of that type.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class VoucherType
    {
        /// <summary>
        /// All seven collections start empty, so related rows can be added to a new type without
        /// null checks.
        /// </summary>
        public VoucherType()
        {
            AccountLedgers = new HashSet<AccountLedger>();
            ProductLedgers = new HashSet<ProductLedger>();
            Vouchers = new HashSet<Voucher>();
            VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            DeliveryChallans = new HashSet<DeliveryChallan>();
            PurchaseSalesExpences = new HashSet<PurchaseSalesExpence>();
            Sales = new HashSet<Sale>();
        }

        public short VoucherTypeId { get; set; }
        public Guid BusinessId { get; set; }
        public string VoucherTypeName { get; set; }
        public string Prefix { get; set; }
        public string Sufix { get; set; }
        /// <summary>
        /// StartNumber and StartEstimateNumber are separate longs, one beside Prefix and Sufix and
        /// the other beside EstimateMarkChar.
        /// </summary>
        public long StartNumber { get; set; }
        public string EstimateMarkChar { get; set; }
        public long StartEstimateNumber { get; set; }
        /// <summary>
        /// ParentVoucherTypeId is not nullable, so an unset parent reads as 0.
        /// </summary>
        public short ParentVoucherTypeId { get; set; }
        public bool IsTaxInvoice { get; set; }
        public short? TaxTypeId { get; set; }
        public bool? IsExciseInvoice { get; set; }
        public Guid? ExciseAccountId { get; set; }
        public Guid? ExciseCess1AccountId { get; set; }
        public Guid? ExciseCess2AccountId { get; set; }
        public bool IsPOS { get; set; }

        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual Account Account { get; set; }
        /// <summary>
        /// Account, Account1 and Account2 are three independent references. This class does not tie
        /// them to the three excise account ids above.
        /// </summary>
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
    }
}
