using RenneLia.BusinessLayer;
using RenneLia.DAL.VoucherData.VoucherEntities;
using System;
using System.Linq;

namespace RenneLia.BAL.CommonOperations
{
    /// <summary>
    /// Writes the stock ledger row of one voucher line into the caller's voucher context; the
    /// caller saves it with the rest of its voucher.
    /// </summary>
    public class ProductLedgerOperationsBAL : VoucherBaseClass
    {
        #region Constructor
        public ProductLedgerOperationsBAL(
            GistDBVoucherEntities dataEntity
            , Guid userId
            , Guid businessId
            , Guid yearId)
             : base(dataEntity, userId, businessId, yearId)
        {
        }

        #endregion Constructor

        /// <summary>
        /// Creates a ledger row when none is passed or its id is empty, otherwise updates the given
        /// row in place; the row is returned so the caller can keep it on its line item. Voucher
        /// type, transaction, business, year and creator are set only at creation.
        /// </summary>
        public ProductLedger AddUpdateProductLedger(ProductLedger productLedger, Guid? godownId, short voucherTypeId, Guid transactionId,
                                                    DateTime referenceDated, string referenceNumber,
                                                    Guid productId, Guid batchId, Guid? productAccountId, decimal bulkQuantity,
                                                    decimal quantity, string rack, bool isInward, string deal, Guid? unitId,
                                                    decimal bulkPurchaseRate, decimal purchaseRate, decimal bulkSalesRate, decimal salesRate,
                                                    decimal mrp, decimal amount, decimal? actualCostPerQty, string narration,
                                                    bool isEstimate = false)
        {
            if (productLedger == null || productLedger.Id == Guid.Empty)
            {
                productLedger = new ProductLedger();
                productLedger.Id = Guid.NewGuid();
                productLedger.VoucherTypeId = voucherTypeId;
                productLedger.TransactionId = transactionId;
                productLedger.BusinessId = BusinessId;
                productLedger.YearId = YearId;
                productLedger.CreatedBy = UserId;
                productLedger.CreatedOn = DateTime.Now;
                DataEntity.ProductLedgers.Add(productLedger);
            }

            // With no godown, or an empty godown id, the first godown of the business is used.
            productLedger.GodownId = (!godownId.HasValue || godownId.Value == Guid.Empty) ? DataEntity.Godowns.Where(w => w.BusinessId == BusinessId).Select(s => (Guid?)s.GodownId).FirstOrDefault() : godownId;
            productLedger.ReferenceDated = referenceDated;
            productLedger.ReferenceNumber = referenceNumber;
            // Only one side of each pair is set, by isInward; the other side is zero.
            productLedger.InwardQuantity = isInward ? quantity : decimal.Zero;
            productLedger.OutwardQuantity = !isInward ? quantity : decimal.Zero;
            productLedger.BulkInwardQuantity = isInward ? bulkQuantity : decimal.Zero;
            productLedger.BulkOutwardQuantity = !isInward ? bulkQuantity : decimal.Zero;
            // An empty rack is stored as one space, as the opening stock stores it.
            productLedger.Rack = string.IsNullOrEmpty(rack) ? " " : rack;
            productLedger.BatchId = batchId;
            productLedger.ProductId = productId;
            productLedger.Deal = deal;
            productLedger.UnitId = unitId;
            productLedger.PurchaseRate = purchaseRate;
            productLedger.SalesRate = salesRate;
            productLedger.BulkPurchaseRate = bulkPurchaseRate;
            productLedger.BulkSalesRate = bulkSalesRate;
            productLedger.MRP = mrp;
            productLedger.Amount = amount;
            productLedger.ActualCostPerQty = actualCostPerQty;
            productLedger.Narration = narration;
            productLedger.ProductAccountId = productAccountId;
            productLedger.UpdatedBy = UserId;
            productLedger.UpdatedOn = DateTime.Now;
            return productLedger;
        }
    }
}
