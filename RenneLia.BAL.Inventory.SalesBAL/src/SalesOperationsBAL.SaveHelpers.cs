/*
 * Stages sales-voucher writes on the shared DataEntity context: pending bills, sales expense
 * lines, product ledger rows, batch serials and tax assessable values. Apart from
 * GetMaxVoucherDate, none of these helpers opens a context or saves. They only add new entities to
 * DataEntity or change rows it returns, so the caller must have the context open and persist the
 * changes afterwards. Most follow one find-or-create pattern: look the row up by its key unless
 * the caller says it is new, create it when absent, then overwrite its data fields. Rows are
 * scoped and stamped with the instance's BusinessId, YearId and UserId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistSalesData.SalesEntities;
using RenneLia.Enums;
using RenneLia.Master.Account.Entities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Master.InventoryMasterEntities;


namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : SalesBaseClass
    {
        #region Voucher Operations

        /// <summary>
        /// Returns the latest InvoiceDate among sales of the given voucher type in the current year
        /// and business, or null when there are none. The Any check runs first so Max is only
        /// evaluated on a non-empty set; this costs two store queries.
        /// </summary>
        private DateTime? GetMaxVoucherDate(Int16 voucherTypeId)
        {
            // The object returned by InitDataEntity is disposed when the method returns, unlike
            // the other helpers, which rely on a context the caller keeps open.
            using (InitDataEntity())
            {
                DateTime? dt = null;
                if (DataEntity.Sales.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Any())
                {
                    dt = DataEntity.Sales.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Max(m => m.InvoiceDate);
                }
                return dt;
            }
        }

        #endregion

        #region PendingBills

        /// <summary>
        /// With addNewRecord true the row is always added; otherwise it is looked up by
        /// pendingBillId and added only if missing, making this an upsert. The caller's
        /// pendingBillId becomes the key of a new row and is returned unchanged, and every data
        /// field is overwritten in both cases.
        /// </summary>
        private Guid AddUpdatePendingBill(bool addNewRecord, Guid pendingBillId, Int16 voucherTypeId, Guid refUniqueId, Guid accountId, DateTime date, String billNumber, DateTime? dueDate, decimal amount, bool isdebit, bool isopening)
        {
            PendingBill pd = null;
            if (addNewRecord)
            {
                pd = new PendingBill();
                pd.PendingBillId = pendingBillId;
                DataEntity.PendingBills.Add(pd);
            }
            else
            {
                pd = DataEntity.PendingBills.Where(w => w.PendingBillId == pendingBillId).FirstOrDefault();
                if (pd == null)
                {
                    pd = new PendingBill();
                    pd.PendingBillId = pendingBillId;
                    DataEntity.PendingBills.Add(pd);
                }
            }
            pd.AccountId = accountId;
            pd.Amount = amount;
            pd.BillNumber = billNumber;
            pd.DueDate = dueDate;
            pd.Dated = date;
            pd.IsDebit = isdebit;
            pd.IsOpening = isopening;
            pd.RefUniqueId = refUniqueId;
            pd.VoucherTypeId = voucherTypeId;

            return pendingBillId;
        }

        #endregion

        #region Purchase Expences

        /// <summary>
        /// In edit mode, stored expenses for this business, voucher type and transaction whose Id
        /// is absent from the incoming list are removed, then each listed item is upserted.
        /// Example: stored A, B, C and incoming A, C, X (X unknown) removes B, updates A and C, and
        /// creates X. A null list changes nothing, but an empty list in edit mode removes every
        /// stored expense of the transaction.
        /// </summary>
        private void AddUpdateSalesExpences(bool addNewRecord, List<PurchaseSalesExpenceEntity> purchaseSalesExpenceList, Int16 voucherTypeId, Guid transactionId)
        {
            if (purchaseSalesExpenceList != null)
            {
                if (!addNewRecord)
                {
                    List<Guid> lstExpencesId = purchaseSalesExpenceList.Select(s => s.Id).ToList();
                    List<PurchaseSalesExpence> delExpenceList = DataEntity.PurchaseSalesExpences.Where(w => !lstExpencesId.Contains(w.Id) && w.BusinessId == BusinessId
                         && w.VoucherTypeId == voucherTypeId && w.TransactionId == transactionId).ToList();
                    if (delExpenceList != null)
                    {
                        foreach (PurchaseSalesExpence pe in delExpenceList)
                        {
                            DataEntity.PurchaseSalesExpences.Remove(pe);
                        }
                    }
                }
            }
            if (purchaseSalesExpenceList != null)
            {
                PurchaseSalesExpence p;
                // ser is the item's 1-based position in the incoming list. It is only written to
                // newly created rows, so an updated row keeps the serial it already had. Example:
                // a third item that is new gets SerialNumber 3.
                short ser = 0;
                foreach (PurchaseSalesExpenceEntity pe in purchaseSalesExpenceList)
                {
                    p = null;
                    ser += 1;
                    if (!addNewRecord)
                    {
                        // The lookup is by Id alone, and SingleOrDefault throws if more than one
                        // row has that Id.
                        p = DataEntity.PurchaseSalesExpences.Where(w => w.Id == pe.Id).SingleOrDefault();
                    }
                    if (p == null)
                    {
                        p = new PurchaseSalesExpence();
                        // New rows get a fresh Guid rather than pe.Id, so a later edit has to send
                        // back the stored Id for the row to be matched.
                        p.Id = Guid.NewGuid();
                        p.VoucherTypeId = voucherTypeId;
                        p.TransactionId = transactionId;
                        p.SerialNumber = ser;
                        p.CreatedBy = UserId;
                        p.CreatedOn = DateTime.Now;
                        p.BusinessId = BusinessId;
                        DataEntity.PurchaseSalesExpences.Add(p);
                    }
                    p.AccountId = pe.AccountId;
                    p.Amount = pe.Amount;
                    p.LessAmount = pe.IsLess;
                    p.IsPercentage = pe.IsPercentage;
                    p.Percentage = pe.Percentage;
                    p.FormulaType = pe.FormulaType;
                    p.IsTaxable = pe.IsTaxable;
                    p.TaxPercentage = pe.TaxPercentage;
                    p.TaxAmount = pe.TaxAmount;
                    p.UpdatedBy = UserId;
                    p.UpdatedOn = DateTime.Now;
                }
            }
        }

        #endregion

        #region ProductLedger

        /// <summary>
        /// A null ledger, or one with an empty Id, becomes a new row whose voucher type,
        /// transaction, business, year and creator are set once here. A passed ledger keeps those
        /// values. The row is returned so the caller can hold on to it.
        /// </summary>
        private ProductLedger AddUpdateProductLedger(ProductLedger productLedger, Guid? godownId, Int16 voucherTypeId, Guid transactionId, DateTime referenceDated, String referenceNumber,
        Guid productId, Guid batchId, Guid? productAccountId, decimal bulkQuantity,
         decimal quantity, String rack, bool isInward, String deal, Guid? unitId, decimal bulkPurchaseRate,
            decimal purchaseRate, decimal bulkSalesRate, decimal salesRate, decimal mrp,
            decimal amount, decimal? actualCostPerQty, String narration, bool isEstimate)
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
            // A missing or empty godown falls back to the business's first godown. This needs at
            // least one godown for the business: if none exists, FirstOrDefault yields null and
            // reading GodownId throws.
            productLedger.GodownId = (!godownId.HasValue || godownId.Value == Guid.Empty) ? DataEntity.Godowns.Where(w => w.BusinessId == BusinessId).FirstOrDefault().GodownId : godownId;
            productLedger.ReferenceDated = referenceDated;
            productLedger.ReferenceNumber = referenceNumber;
            productLedger.BatchId = batchId;
            // The quantity goes to the inward or the outward column and the other column is
            // zeroed. Example: a sale with isInward false and quantity 5 gives Outward 5 and
            // Inward 0, and bulk quantities follow the same rule.
            productLedger.InwardQuantity = isInward ? quantity : decimal.Zero;
            productLedger.OutwardQuantity = !isInward ? quantity : decimal.Zero;
            productLedger.BulkInwardQuantity = isInward ? bulkQuantity : decimal.Zero;
            productLedger.BulkOutwardQuantity = !isInward ? bulkQuantity : decimal.Zero;
            // An empty rack is stored as one space, as the opening stock stores it, so the column
            // never holds null from this path.
            productLedger.Rack = String.IsNullOrEmpty(rack) ? " " : rack;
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

        #endregion

        #region Product Batch Serials

        /// <summary>
        /// Returns false and does nothing when the entity is null or has no serial number.
        /// Otherwise it matches on batch plus serial number and returns true. Purchase and sales
        /// line ids equal to Guid.Empty are stored as null. An update leaves SequenceNumber and
        /// SerialId as they were.
        /// </summary>
        private bool AddUpdateProductBatchSingleSerial(Guid batchId, ProductBatchSerialEntity productBatchSerialEntity)
        {
            if (productBatchSerialEntity != null && !String.IsNullOrEmpty(productBatchSerialEntity.SerialNumber))
            {
                ProductBatchSerial ps = DataEntity.ProductBatchSerials.Where(w => w.BatchId == batchId &&
                    w.SerialNumber == productBatchSerialEntity.SerialNumber).FirstOrDefault();
                if (ps == null)
                {
                    // A new serial gets a fresh SerialId; the SerialId on the entity is not used.
                    ps = new ProductBatchSerial
                    {
                        BatchId = batchId,
                        PurLineItemId = (productBatchSerialEntity.PurLineItemId.HasValue && productBatchSerialEntity.PurLineItemId != Guid.Empty) ? productBatchSerialEntity.PurLineItemId : default(Guid?),
                        SalesLineItemId = (productBatchSerialEntity.SalesLineItemId.HasValue && productBatchSerialEntity.SalesLineItemId != Guid.Empty) ? productBatchSerialEntity.SalesLineItemId : default(Guid?),
                        SequenceNumber = productBatchSerialEntity.SequenceNumber,
                        IsOut = productBatchSerialEntity.IsOut,
                        SerialId = Guid.NewGuid(),
                        SerialNumber = productBatchSerialEntity.SerialNumber
                    };
                    DataEntity.ProductBatchSerials.Add(ps);
                }
                else
                {
                    ps.IsOut = productBatchSerialEntity.IsOut;
                    ps.SerialNumber = productBatchSerialEntity.SerialNumber;
                    ps.PurLineItemId = (productBatchSerialEntity.PurLineItemId.HasValue && productBatchSerialEntity.PurLineItemId != Guid.Empty) ? productBatchSerialEntity.PurLineItemId : default(Guid?);
                    ps.SalesLineItemId = (productBatchSerialEntity.SalesLineItemId.HasValue && productBatchSerialEntity.SalesLineItemId != Guid.Empty) ? productBatchSerialEntity.SalesLineItemId : default(Guid?);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Serials on this batch and sales line whose SerialId is absent from the list are
        /// released: IsOut is cleared and the sales line link removed. Each listed serial is then
        /// marked out against the line and upserted. Example: stored S1, S2 and incoming S2, S3
        /// releases S1 and marks S2 and S3 out. Returns false only for a null list.
        /// </summary>
        private bool AddUpdateOutwardBatchSerials(Guid batchId, Guid saleLineItemId, List<ProductBatchSerialEntity> lstSerial)
        {
            if (lstSerial != null)
            {
                List<Guid> lstSrl = lstSerial.Select(s => s.SerialId).ToList();
                List<ProductBatchSerial> lstDelSrl = DataEntity.ProductBatchSerials.Where(w => w.BatchId == batchId && w.SalesLineItemId == saleLineItemId &&
                    !lstSrl.Contains(w.SerialId)).ToList();
                if (lstDelSrl != null)
                {
                    foreach (ProductBatchSerial pro in lstDelSrl)
                    {
                        pro.IsOut = false;
                        pro.SalesLineItemId = default(Guid?);
                    }
                }
                foreach (ProductBatchSerialEntity pro in lstSerial)
                {
                    // These assignments change the caller's entities before they are passed on, so
                    // the caller sees them marked out afterwards.
                    pro.SalesLineItemId = saleLineItemId;
                    pro.IsOut = true;
                    // The upsert matches on serial number, while the release above matches on
                    // SerialId. An entity with an empty serial number is skipped by the helper.
                    AddUpdateProductBatchSingleSerial(batchId, pro);
                }
                return true;
            }
            return false;
        }

        #endregion

        #region TaxAssessValues

        private void AddUpdateTaxAssessValue(bool addNewRecord,  Guid voucherId, Guid transactionId, decimal assessableValue, decimal taxValue, decimal taxPercentage, Guid taxAccountId)
        {
            VoucherTaxAssessableValue vt;
            // The assignment inside the condition runs only when addNewRecord is false, because of
            // short-circuit evaluation. If the lookup by voucher and transaction finds nothing, a
            // new row is created as in add mode.
            if (addNewRecord || ((vt = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == voucherId && w.TransactionId == transactionId).FirstOrDefault()) == null))
            {
                vt = new VoucherTaxAssessableValue();
                vt.VoucherId = voucherId;
                vt.Id = Guid.NewGuid();
                DataEntity.VoucherTaxAssessableValues.Add(vt);
            }
            vt.AssessableValue = assessableValue;
            vt.TaxAccountId = taxAccountId;
            vt.TaxValue = taxValue;
            vt.TaxPercentage = taxPercentage;
            // TransactionId is set after the if block, so a newly created row also gets it.
            vt.TransactionId = transactionId;
        }
        #endregion
    }
}
