/*
 * Holds one purchase order header with its sequence and order numbers, dates, supplier, order
 * value, tax total, terms and status. It has single references to an Account, the business
 * configuration, the financial year and an OrderStatu, and no collections.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class PurchaseOrder
    {
        public System.Guid OrderId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        /// <summary>
        /// SequenceNumber is a long, separate from the string OrderNumber.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string OrderNumber { get; set; }
        public System.DateTime OrderDate { get; set; }
        /// <summary>
        /// DueDate is nullable, so an order can exist with no due date, while OrderDate is required
        /// and reads DateTime.MinValue until set.
        /// </summary>
        public Nullable<System.DateTime> DueDate { get; set; }
        public System.Guid SupplierId { get; set; }
        public decimal OrderValue { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// StatusId is a non-nullable short that reads 0 until set. OrderTypeId below is nullable.
        /// </summary>
        public short StatusId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public decimal TaxTotal { get; set; }
        public string Terms { get; set; }
        public Nullable<short> OrderTypeId { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual OrderStatu OrderStatu { get; set; }
    }
}
