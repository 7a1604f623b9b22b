using System;
using System.Collections.Generic;

namespace RenneLia.ExternalRecordImportEntity
{
    /// <summary>
    /// One sales (or sales-return) invoice read from a marketplace report, before it is saved as a
    /// voucher. The verify form binds a grid to a list of these and fills the ids it finds.
    /// </summary>
    public class SaleImportEntity
    {
        /// <summary>
        /// The report's transaction type as text, for example "Shipment", "Refund" or "Cancel".
        /// </summary>
        public string TransactionType { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// Null when the report gives no order date.
        /// </summary>
        public DateTime? OrderDate { get; set; }
        public string AdditionalDescription { get; set; }
        public string Narration { get; set; }
        public decimal AssessValue { get; set; }
        public decimal LineItemTotal { get; set; }
        public decimal GrandTotal { get; set; }
        /// <summary>
        /// An EnumSalesFormulaType value.
        /// </summary>
        public short FormulaType { get; set; }
        public bool IsInterStateSales { get; set; }
        public short VoucherTypeId { get; set; }
        /// <summary>
        /// Set when a voucher with this invoice number already exists.
        /// </summary>
        public Guid? SalesId { get; set; }
        public bool IsCancelled { get; set; }
        public bool IsRefundOrReturn { get; set; }
        public SaleImportCustomerEntity CustomerDetail { get; set; }
        public List<SaleImportLineItemEntity> Products { get; set; }
        public List<SaleImportExpencesEntity> Expenses { get; set; }
    }
}
