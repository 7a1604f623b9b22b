/*
 * Carries one product stock ledger entry: voucher and reference details, the product and batch,
 * inward and outward quantities with their rates, bulk quantities with bulk rates and unit,
 * amounts, and an opening balance with its LedgerQuantityType. Business, year and user keys come
 * from CommonEntityBase. Each entry can hold child entries of the same type in LedgerEntries, and
 * because every child builds its own list in the constructor, entries can nest to any depth.
 */
using RenneLia.CommonEntities;
using RenneLia.Enums;
using System;
using System.Collections.Generic;

namespace RenneLia.CommonEntities
{
    public class ProductLedgerCustomEntity : CommonEntityBase
    {
        public ProductLedgerCustomEntity()
        {
            // Starts LedgerEntries empty rather than null, so callers can add to it or enumerate
            // it without a null check; the public setter can still replace it with null.
            LedgerEntries = new List<ProductLedgerCustomEntity>();
        }

        public Guid Id { get; set; }

        public Guid? GodownId { get; set; }

        public short VoucherTypeId { get; set; }

        public Guid TransactionId { get; set; }

        public DateTime ReferenceDated { get; set; }

        public string ReferenceNumber { get; set; }

        public Guid BatchId { get; set; }

        public Guid ProductId { get; set; }

        public decimal InwardQty { get; set; }

        public decimal OutwardQty { get; set; }

        public string Deal { get; set; }

        public Guid? UnitId { get; set; }

        public decimal? PurchaseRate { get; set; }

        public decimal? SalesRate { get; set; }

        public decimal? MRP { get; set; }

        public decimal BulkInwardQuantity { get; set; }

        public decimal BulkOutwardQuantity { get; set; }

        public decimal BulkPurchaseRate { get; set; }

        public decimal BulkSalesRate { get; set; }

        public Guid? BulkUnitId { get; set; }

        public decimal? Amount { get; set; }

        public decimal? ActualCostPerQty { get; set; }

        public string Narration { get; set; }

        public DateTime? CreatedOn { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public decimal OpeningBalance { get; set; }
        public LedgerQuantityType OpeningBalanceType { get; set; }
        public List<ProductLedgerCustomEntity> LedgerEntries { get; set; }
    }
}
