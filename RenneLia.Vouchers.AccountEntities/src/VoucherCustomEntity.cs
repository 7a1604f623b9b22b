/*
 * Represents a whole voucher as a plain data object: its type, date, numbering, narration, total
 * and optional party and invoice details, plus the line items that make it up. No code here
 * computes TotalAmount from the line item amounts or fills any property, so whatever builds the
 * object decides how they agree.
 */
using RenneLia.CommonEntities;
using System;
using System.Collections.Generic;

namespace RenneLia.Vouchers.AccountEntities {
    public class VoucherCustomEntity : AccountEntityBase {
        public Guid VoucherId { get; set; }
        public Int16 VoucherTypeId { get; set; }
        public Int16 ParentVchTypeId { get; set; }
        public DateTime Dated { get; set; }
        public Int64 SequenceNumber { get; set; }
        public String VoucherNumber { get; set; }
        public String ManualNumber { get; set; }
        public String Narration { get; set; }
        public Decimal TotalAmount { get; set; }
        public Boolean IsEstimate { get; set; }
        /// <summary>
        /// Nullable flag and type let a caller tell an unset value apart from an explicit false or
        /// zero.
        /// </summary>
        public Boolean? IsStatutoryEntry { get; set; }
        public Int16? StatutoryEntryType { get; set; }
        public Boolean? IsReverseCharge { get; set; }
        public Guid? SalesManId { get; set; }
        public String SalesManName { get; set; }
        public Guid? SupplierId { get; set; }
        public String SupplierName { get; set; }
        public String InvoiceNumber { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public Boolean IsInterstate { get; set; }
        public String BusinessName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        /// <summary>
        /// These format strings travel with the voucher as data; nothing in this class applies
        /// them.
        /// </summary>
        public String DateFormat { get; set; }
        public String AmountFormat { get; set; }
        /// <summary>
        /// Each line item can in turn carry its own bill adjustments, cost center transactions and
        /// tax advance adjustments.
        /// </summary>
        public List<VoucherLineItemCustomEntity> VoucherLineItems { get; set; }
        public VoucherTypeEntity VoucherType { get; set; }
        public ICollection<VoucherTaxAssessableValueEntity> VoucherTaxAssessableValues { get; set; }
    }
}
