/*
 * Records one stock movement line for a product batch: year, voucher type and transaction, godown
 * and unit, reference details, inward and outward quantities with bulk counterparts, rates,
 * amounts and tax. Its links reach the batch, the product, the godown and two separate Unit
 * references.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class ProductLedger
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid ProductId { get; set; }
        /// <summary>
        /// BatchId is required while ProductAccountId, GodownId and UnitId are nullable, so every
        /// line names a batch but may lack a godown or unit.
        /// </summary>
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid TransactionId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public System.DateTime ReferenceDated { get; set; }
        public string ReferenceNumber { get; set; }
        public long SerialNumber { get; set; }
        public string Rack { get; set; }
        /// <summary>
        /// Both quantities are required decimals, so a line that moves stock one way must still
        /// hold a value, such as 0, on the other.
        /// </summary>
        public decimal InwardQuantity { get; set; }
        public decimal OutwardQuantity { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// The rates, MRP and Amount are nullable, so a line may carry none of them.
        /// </summary>
        public Nullable<decimal> PurchaseRate { get; set; }
        public Nullable<decimal> SalesRate { get; set; }
        public Nullable<decimal> MRP { get; set; }
        public Nullable<decimal> Amount { get; set; }
        /// <summary>
        /// Nullable, so a line may carry no cost per quantity.
        /// </summary>
        public Nullable<decimal> ActualCostPerQty { get; set; }
        public string Narration { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// The bulk quantities and rates are required decimals and read 0 unless set.
        /// </summary>
        public decimal BulkInwardQuantity { get; set; }
        public decimal BulkOutwardQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        /// <summary>
        /// Nullable, so bulk quantities and rates can be present with no bulk unit named.
        /// </summary>
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public Nullable<System.Guid> VoucherId { get; set; }
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxValue { get; set; }
        /// <summary>
        /// Required bool, false on a new line unless set.
        /// </summary>
        public bool IsInterstateTransaction { get; set; }
    
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Product Product { get; set; }
        /// <summary>
        /// Unit and Unit1 are two separate Unit references and may point to different rows.
        /// </summary>
        public virtual Unit Unit1 { get; set; }
        public virtual Godown Godown { get; set; }
    }
}
