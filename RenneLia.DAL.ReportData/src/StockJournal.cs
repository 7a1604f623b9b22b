/*
 * Records one stock journal voucher for a business and financial year: its voucher type and
 * number, date, labour charges, narration, audit fields, and optional source and destination
 * godowns. Navigation properties reach the referenced Account, two Godown rows, the VoucherType,
 * the BusinessConfiguration and the FinancialYear.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class StockJournal
    {
        public System.Guid StockJournalId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        /// <summary>
        /// Ordering by the long SerialNumber avoids string ordering of VoucherNumber, under which
        /// "10" would sort before "9".
        /// </summary>
        public long SerialNumber { get; set; }
        public System.DateTime Dated { get; set; }
        public string ReferenceNumber { get; set; }
        public decimal LabourCharges { get; set; }
        public string Narration { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool IsGodownTransfer { get; set; }
        public short TypeId { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// FromGodownId and ToGodownId are both nullable and sit beside the IsGodownTransfer flag;
        /// Godown and Godown1 are the matching references, though their names do not say which one
        /// is the source.
        /// </summary>
        public Nullable<System.Guid> FromGodownId { get; set; }
        public Nullable<System.Guid> ToGodownId { get; set; }
        public Nullable<System.Guid> RefAccountId { get; set; }
        public string Terms { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.Guid> BOMId { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Godown Godown1 { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
    }
}
