/*
 * Represents one product line of a sale, keyed by Id and tied to its Sale through SalesId. It
 * records the batch sold, godown, quantity in normal and bulk units, and purchase, sales and MRP
 * rates. It also holds two discounts, up to three taxes, excise and cess, per-quantity and fixed
 * charges, four custom percent and amount columns, the taxable value and the IGST, CGST and SGST
 * split. Nullable ids link it to a purchase line, a delivery challan line and a salesman.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class SalesLineItem
    {
        public System.Guid Id { get; set; }
        public System.Guid SalesId { get; set; }
        /// <summary>
        /// BatchId is required while GodownId, UnitId and the account ids are nullable, so every
        /// line names a product batch but may leave the others empty.
        /// </summary>
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }     
        public Nullable<System.Guid> ProductAccountId { get; set; }       
        public string AdditionalDescription { get; set; }        
        /// <summary>
        /// Quantity and BulkQuantity are separate columns with their own unit ids and rates, and
        /// this class holds nothing that converts between them.
        /// </summary>
        public decimal Quantity { get; set; }         
        public Nullable<System.Guid> UnitId { get; set; }
        public string Deal { get; set; }
        public decimal DealQuantity { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Each percent is stored beside its amount, for example Discount1 beside Discount1Amount.
        /// The class holds no rule tying the two, so changing a percent leaves the stored amount as
        /// it was until code sets it too.
        /// </summary>
        public Nullable<decimal> Discount1 { get; set; }
        public Nullable<decimal> Discount1Amount { get; set; }
        public Nullable<decimal> Discount2 { get; set; }
        public Nullable<decimal> Discount2Amount { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<decimal> Tax { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal LineItemAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<decimal> Tax2 { get; set; }
        public Nullable<decimal> Tax2Amount { get; set; }
        public Nullable<System.Guid> Tax2AccountId { get; set; }
        public Nullable<decimal> Tax3 { get; set; }
        public Nullable<decimal> Tax3Amount { get; set; }
        public Nullable<System.Guid> Tax3AccountId { get; set; }
        public Nullable<decimal> ExcisePer { get; set; }
        public Nullable<decimal> ExciseAmount { get; set; }
        public Nullable<decimal> ExciseCess1Per { get; set; }
        public Nullable<decimal> ExciseCess1Amount { get; set; }
        public Nullable<decimal> ExciseCess2Per { get; set; }
        public Nullable<decimal> ExciseCess2Amount { get; set; }
        public Nullable<System.Guid> ExcisePurLineItemId { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
        public Nullable<System.Guid> ChallanItemId { get; set; }
        public decimal ChargePerQty { get; set; }
        public decimal ChargePerQtyAmount { get; set; }
        public decimal FixChargeAmount { get; set; }
        public decimal CustomColumn1Percent { get; set; }
        public decimal CustomColumn1Amount { get; set; }
        public decimal CustomColumn2Percent { get; set; }
        public decimal CustomColumn2Amount { get; set; }
        public decimal CustomColumn3Percent { get; set; }
        public decimal CustomColumn3Amount { get; set; }
        public decimal CustomColumn4Percent { get; set; }
        public decimal CustomColumn4Amount { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal PTR { get; set; }
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
        public string ReturnType { get; set; }

        /// <summary>
        /// Account through Account4 are five navigations to the Account table, one for each account
        /// id on the line. Which id each one follows is defined by the entity model.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual PurchaseLineItem PurchaseLineItem { get; set; }
        public virtual Sale Sale { get; set; }
        /// <summary>
        /// Unit and Unit1 are two navigations to the Unit table, one for each unit id on the line.
        /// </summary>
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual DeliveryChallanLineItem DeliveryChallanLineItem { get; set; }
    }
}
