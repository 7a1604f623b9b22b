using System;

namespace RenneLia.ExternalRecordImportEntity
{
    /// <summary>
    /// One product line of an imported invoice. The SKU is matched to a product batch number;
    /// BatchId is set when such a batch exists.
    /// </summary>
    public class SaleImportLineItemEntity
    {
        public string BatchNumberOrSKUId { get; set; }
        public string ProductCodeOrASIN { get; set; }
        public string ProductName { get; set; }
        public string Description { get; set; }
        public string HSNCode { get; set; }
        public decimal SoldQuantity { get; set; }
        public decimal SalesRate { get; set; }
        /// <summary>
        /// A percentage once the verify form has scaled it (0.18 becomes 18).
        /// </summary>
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal Amount { get; set; }
        public Guid? BatchId { get; set; }
        public Guid ProductGroupId { get; set; }
        public Guid GodownId { get; set; }
    }
}
