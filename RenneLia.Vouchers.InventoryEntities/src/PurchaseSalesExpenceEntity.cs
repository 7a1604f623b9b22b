/*
 * Holds one expense row tied to its bill only through TransactionId and VoucherTypeId, not through
 * an object reference, and placed in order by SerialNumber. It carries the amount, an optional
 * percentage basis and a tax split across optional CGST, SGST and IGST account ids. No value is
 * computed here.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One expense or charge row added to a purchase or sales bill, with its account and optional
    /// tax split.
    /// </summary>
    public class PurchaseSalesExpenceEntity
    {
        public Guid Id { get; set; }
        public Guid TransactionId { get; set; }
        public short VoucherTypeId { get; set; }
        public Guid AccountId { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// IsPercentage and Percentage are both nullable and independent of each other. Nothing
        /// here requires Percentage to be set when IsPercentage is true.
        /// </summary>
        public bool? IsPercentage { get; set; }
        public decimal? Percentage { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short SerialNumber { get; set; }
        public short FormulaType { get; set; }
        public bool IsTaxable { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
        public string AccountName { get; set; }
        public Guid? CGSTAccountId { get; set; }
        public Guid GroupId { get; set; }
        public Guid? IGSTAccountId { get; set; }
        public bool IsLess { get; set; }
        public Guid? SGSTAccountId { get; set; }
        public short? SystemDefinedGroupTypeId { get; set; }
    }
}
