/*
 * Holds one accounting voucher for a business and year: its type, date, numbering, amount, tax
 * flags, optional salesman, supplier, invoice and currency details, and a frozen flag. It links to
 * its line items, ledger rows, bill adjustments, tax assessable values and sales. All of these
 * collections start empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class Voucher
    {
        /// <summary>
        /// The five collections are created empty, so a new voucher can take line items and
        /// adjustments right away.
        /// </summary>
        public Voucher()
        {
            AccountLedgers = new HashSet<AccountLedger>();
            VoucherLineItems = new HashSet<VoucherLineItem>();
            VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            VoucherTaxAssessableValues = new HashSet<VoucherTaxAssessableValue>();
            Sales = new HashSet<Sale>();
        }

        public Guid VoucherId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public DateTime Dated { get; set; }
        /// <summary>
        /// The voucher carries three numbers: SequenceNumber as a long, DailySequenceNumber as an
        /// int, and the text VoucherNumber and ManualNumber. Nothing here keeps them consistent
        /// with one another.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string VoucherNumber { get; set; }
        public string ManualNumber { get; set; }
        public string Narration { get; set; }
        public decimal TotalAmount { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public int DailySequenceNumber { get; set; }
        /// <summary>
        /// These nullable flags allow a third state, null, beside true and false. Code reading them
        /// has to handle null.
        /// </summary>
        public bool? IsStatutoryEntry { get; set; }
        public short? StatutoryEntryType { get; set; }
        public bool? IsReverseCharge { get; set; }
        public bool IsInterstate { get; set; }
        public Guid? SalesManId { get; set; }
        public Guid? SupplierId { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public short? CurrencyId { get; set; }
        /// <summary>
        /// CurrencyId and CurrencyConversionRate are both nullable and set separately, so either
        /// one may be present without the other.
        /// </summary>
        public decimal? CurrencyConversionRate { get; set; }
        public bool IsFreezed { get; set; }

        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        /// <summary>
        /// Account, SalesMan and VoucherType are object references set apart from the id properties
        /// above. Assigning an id does not load or change these references.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
    }
}
