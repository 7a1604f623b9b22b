/*
 * Part of the purchase voucher business class that stages and reads purchase data through the
 * shared DataEntity context. The two private helpers upsert a pending-bill row and reconcile a
 * batch's serial numbers for one purchase line; they only stage changes and never call
 * SaveChanges, so the calling code must save. DeletePurchase removes a purchase together with its
 * dependent rows and commits them in one save, reporting the outcome as a DeleteResult instead of
 * throwing. The remaining public methods each open their own context with InitDataEntity in a
 * using block and map rows to entities for the current business or year.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.BAL.SystemBAL;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Master.Account.Entities;
#endregion

namespace RenneLia.BAL.Inventory.Vouchers
{
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// Acts as an upsert keyed by the caller's pendingBillId. When addNewRecord is true no
        /// lookup is done and a new row is staged, so the id must not already exist. The returned
        /// value is always the id that was passed in, never a generated one.
        /// </summary>
        private Guid AddUpdatePendingBill(bool addNewRecord, Guid pendingBillId, Int16 voucherTypeId, Guid refUniqueId, Guid accountId,
          DateTime date, string billNumber, DateTime? dueDate,
          decimal amount, bool isdebit, bool isopening)
        {
            RenneLia.DAL.VoucherData.VoucherEntities.PendingBill pendingBill = null;
            if (addNewRecord)
            {
                pendingBill = new RenneLia.DAL.VoucherData.VoucherEntities.PendingBill();
                pendingBill.PendingBillId = pendingBillId;
                DataEntity.PendingBills.Add(pendingBill);
            }
            else
            {

                // If the update path finds no row for this id, one is created with the same id, so
                // an update request for a missing bill still ends with a staged row.
                pendingBill = DataEntity.PendingBills.Where(w => w.PendingBillId == pendingBillId).FirstOrDefault();
                if (pendingBill == null)
                {
                    pendingBill = new RenneLia.DAL.VoucherData.VoucherEntities.PendingBill();
                    pendingBill.PendingBillId = pendingBillId;
                    DataEntity.PendingBills.Add(pendingBill);
                }
            }
            // Every field is overwritten on both paths, so callers must pass complete values, not
            // only the ones that changed.
            pendingBill.AccountId = accountId;
            pendingBill.Amount = amount;
            pendingBill.BillNumber = billNumber;
            pendingBill.DueDate = dueDate;
            pendingBill.Dated = date;
            pendingBill.IsDebit = isdebit;
            pendingBill.IsOpening = isopening;
            pendingBill.RefUniqueId = refUniqueId;
            pendingBill.VoucherTypeId = voucherTypeId;
            return pendingBillId;
        }

        /// <summary>
        /// Brings the stored serials of one batch and purchase line in line with lstSerial. It
        /// returns false only when the list is null, in which case nothing is touched. An empty
        /// list releases every stored serial of that line and returns true.
        /// </summary>
        private bool AddUpdateInwardBatchSerials(Guid batchId, Guid purLineItemId,
            List<ProductBatchSerialEntity> lstSerial)
        {
            if (lstSerial != null)
            {
                var lstSrl = lstSerial.Select(s => s.SerialId).ToList();
                // Rows for this batch and line whose SerialId is missing from the incoming list
                // are released rather than deleted. For example, stored serials A, B and C with
                // incoming A and C leave B with IsOut true and no purchase line.
                var ldatabind =
                   DataEntity.ProductBatchSerials.Where(w => w.BatchId == batchId && w.PurLineItemId == purLineItemId && !lstSrl.Contains(w.SerialId)).ToList();

                if (ldatabind != null)
                {
                    foreach (var item in ldatabind)
                    {
                        item.IsOut = true;
                        item.PurLineItemId = null;
                    }
                }
                foreach (var serial in lstSerial)
                {
                    // The incoming entity is stamped with this line before the Guid.Empty checks
                    // below, so the stored PurLineItemId becomes null only when purLineItemId
                    // itself is Guid.Empty.
                    serial.PurLineItemId = purLineItemId;
                    // The match uses batch and serial number, not SerialId. A number already
                    // present in the batch is therefore reused and reassigned to this line instead
                    // of being inserted twice.
                    var ldatabound = DataEntity.ProductBatchSerials.Where(w => w.BatchId == batchId && w.SerialNumber == serial.SerialNumber).FirstOrDefault();

                    if (ldatabound == null)
                    {
                        // A new row always gets a fresh SerialId, whatever SerialId the incoming
                        // entity carried.
                        ldatabound = new DAL.VoucherData.VoucherEntities.ProductBatchSerial
                        {
                            BatchId = batchId,
                            PurLineItemId = serial.PurLineItemId == null || serial.PurLineItemId == Guid.Empty ? null : serial.PurLineItemId,
                            SalesLineItemId = serial.SalesLineItemId == null || serial.SalesLineItemId == Guid.Empty ? null : serial.SalesLineItemId,
                            SequenceNumber = serial.SequenceNumber,
                            IsOut = serial.IsOut,
                            SerialId = Guid.NewGuid(),
                            SerialNumber = serial.SerialNumber
                        };
                        DataEntity.ProductBatchSerials.Add(ldatabound);
                    }
                    else
                    {
                        ldatabound.IsOut = serial.IsOut;
                        ldatabound.SerialNumber = serial.SerialNumber;
                        // Guid.Empty on either line id is stored as null, the same way as for a
                        // new row.
                        ldatabound.PurLineItemId = serial.PurLineItemId == null || serial.PurLineItemId == Guid.Empty ? null : serial.PurLineItemId;
                        ldatabound.SalesLineItemId = serial.SalesLineItemId == null || serial.SalesLineItemId == Guid.Empty ? null : serial.SalesLineItemId;
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Dependent rows are removed before the purchase and voucher rows, and a single
        /// SaveChanges at the end commits them together. Batch serials are not deleted; they are
        /// released (IsOut true, line link cleared) in the same way as in
        /// AddUpdateInwardBatchSerials.
        /// </summary>
        public DeleteResult DeletePurchase(Guid purchaseId)
        {
            DeleteResult dlRstlt;
            var lstError = new List<string>();
            try
            {
                using (InitDataEntity())
                {
                    // SingleOrDefault throws if more than one purchase has this id. That exception
                    // is caught below and turned into a failed result.
                    var lpurchase =
                        DataEntity.Purchases.Where(w => w.PurchaseId == purchaseId).SingleOrDefault();
                    if (lpurchase != null)
                    {
                        var lstPurchaseLnItm =
                            DataEntity.PurchaseLineItems.Where(w => w.PurchaseId == purchaseId).ToList();
                        if (lstPurchaseLnItm != null)
                        {
                            foreach (var pci in lstPurchaseLnItm)
                            {

                                if (pci.ProductLedgers != null)
                                {
                                    // The navigation collection is copied with ToList first, so
                                    // removing rows does not change the collection being
                                    // enumerated.
                                    foreach (var recordId in pci.ProductLedgers.ToList())
                                        DataEntity.ProductLedgers.Remove(recordId);
                                }

                                var lpurchaseExciseDetail = pci.PurchaseItemExciseDetail;
                                if (lpurchaseExciseDetail != null)
                                {
                                    DataEntity.PurchaseItemExciseDetails.Remove(lpurchaseExciseDetail);
                                }
                                if (pci.ProductBatchSerials != null)
                                {
                                    // Serials are released rather than removed, so the serial
                                    // numbers stay in their batch and can be matched again by
                                    // serial number.
                                    foreach (var item in pci.ProductBatchSerials)
                                    {
                                        item.IsOut = true;
                                        item.PurLineItemId = null;
                                    }
                                }
                                DataEntity.PurchaseLineItems.Remove(pci);
                            }
                        }

                        var lstAccntLedger =
                            DataEntity.AccountLedgers.Where(w => w.VoucherId == purchaseId).ToList();
                        if (lstAccntLedger != null)
                        {
                            foreach (var record in lstAccntLedger)
                            {
                                DataEntity.AccountLedgers.Remove(record);
                            }
                        }


                        // Pending bills are matched on RefUniqueId equal to the purchase id and on
                        // the purchase's voucher type. These are the two values that
                        // AddUpdatePendingBill stores as refUniqueId and voucherTypeId.
                        var lstPendngBill =
                            DataEntity.PendingBills.Where(
                                w => w.RefUniqueId == purchaseId && w.VoucherTypeId == lpurchase.VoucherTypeId).ToList();
                        if (lstPendngBill != null)
                        {
                            foreach (var pback in lstPendngBill)
                            {
                                DataEntity.PendingBills.Remove(pback);
                            }
                        }


                        var lstInvoiceLineItem = DataEntity.VoucherLineItems.Where(w => w.VoucherId == purchaseId).ToList();
                        if (lstInvoiceLineItem != null)
                        {
                            foreach (var recordId in lstInvoiceLineItem)
                                DataEntity.VoucherLineItems.Remove(recordId);
                        }

                        var lstvalueTax =
                            DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == purchaseId).ToList();
                        if (lstvalueTax != null)
                        {
                            foreach (var val in lstvalueTax.ToList())
                            {
                                DataEntity.VoucherTaxAssessableValues.Remove(val);
                            }
                        }

                        // The one-to-one detail rows (address, excise, importer, other details,
                        // purchase detail) are reached through the purchase's navigation
                        // properties and removed only when present.
                        var lInvoiceAddress = lpurchase.PurchaseAccountAddress;
                        if (lInvoiceAddress != null)
                        {
                            DataEntity.PurchaseAccountAddresses.Remove(lInvoiceAddress);
                        }

                        var lpurchaseExcise = lpurchase.PurchaseExcise;
                        if (lpurchaseExcise != null)
                        {
                            DataEntity.PurchaseExcises.Remove(lpurchaseExcise);
                        }

                        var lInvoiceImporterMfd = lpurchase.PurchaseImporterMFD;
                        if (lInvoiceImporterMfd != null)
                        {
                            DataEntity.PurchaseImporterMFDs.Remove(lInvoiceImporterMfd);
                        }

                        if (lpurchase.InvoiceOtherDetails != null && lpurchase.InvoiceOtherDetails.Count > 0)
                        {
                            foreach (var detail in lpurchase.InvoiceOtherDetails.ToList())
                                DataEntity.InvoiceOtherDetails.Remove(detail);
                        }
                        var lpurchaseDetail = lpurchase.PurchaseDetail;
                        if (lpurchaseDetail != null)
                        {
                            DataEntity.PurchaseDetails.Remove(lpurchaseDetail);
                        }
                        // The voucher row is looked up under the same id as the purchase.
                        var lvoucher = DataEntity.Vouchers.Where(w => w.VoucherId == purchaseId).FirstOrDefault();

                        DataEntity.Vouchers.Remove(lvoucher);
                        DataEntity.Purchases.Remove(lpurchase);

                        // Nothing above has touched the database yet. This call commits all staged
                        // removals, so a failure here leaves no partial delete from this method's
                        // changes.
                        SaveChanges(MethodBase.GetCurrentMethod());


                        // The voucher number is read from the tracked purchase after the save, for
                        // the success message.
                        dlRstlt = new DeleteResult(purchaseId, DeleteResult.DeleteState.DeleteSuccess,
                                                   lpurchase.VoucherNumber);

                    }
                    else
                    {
                        lstError.Add("Purchase voucher does not exist");
                        dlRstlt = new DeleteResult(purchaseId, DeleteResult.DeleteState.DeleteFail, lstError);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception, including one from SaveChanges, is reported as a failed result
                // carrying its message; nothing is rethrown to the caller.
                dlRstlt = new DeleteResult(purchaseId, DeleteResult.DeleteState.DeleteFail, exp.Message);
            }
            return dlRstlt;
        }

        /// <summary>
        /// Unlike the list methods, this one filters by YearId as well as by id, so a purchase from
        /// another financial year is not returned.
        /// </summary>
        public PurchaseEntity GetPurchase(Guid purchaseId)
        {
            using (InitDataEntity())
            {
                return
                    FastMapper.TypeAdapter.Adapt<RenneLia.DAL.VoucherData.VoucherEntities.Purchase, PurchaseEntity>(DataEntity.Purchases.Where(w => w.YearId == YearId && w.PurchaseId == purchaseId).SingleOrDefault());
            }
        }

        /// <summary>
        /// Gets all purchase for export.
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetAllPurchaseForExport()
        {
            using (InitDataEntity())
            {
                // All purchases of the business across every year are included, ordered by invoice
                // date and then by supplier.
                return new ReadOnlyCollection<PurchaseEntity>(FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>, List<PurchaseEntity>>(
                   DataEntity.Purchases.Where(w => w.BusinessId == BusinessId).OrderBy(o=> o.InvoiceDate).ThenBy(t=> t.SupplierId).ToList()));
            }
        }

        /// <summary>
        /// Gets the purchases.
        /// </summary>
        /// <param name="voucherTypeId">The voucher type id.</param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetPurchaseList(Int16 voucherTypeId)
        {
            List<Int16> lstVoucherType;
            using (InitDataEntity())
            {
                // The voucher type is cast to VoucherTypeEnum and expanded into every voucher-type
                // id that GetVoucherTypes returns for it. The ids are materialized first, so the
                // query can use them in its Contains filter.
                lstVoucherType = new SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes((VoucherTypeEnum)voucherTypeId).Select(s => s.VoucherTypeId).ToList();
                // Filters by business and by the expanded voucher types only, with no year filter,
                // and keeps the same ordering as the export.
                return new ReadOnlyCollection<PurchaseEntity>(FastMapper.TypeAdapter.Adapt<List<DAL.VoucherData.VoucherEntities.Purchase>, List<PurchaseEntity>>(
                   DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && lstVoucherType.Contains(w.VoucherTypeId)).OrderBy(o=> o.InvoiceDate ).ThenBy(t=> t.SupplierId).ToList()));
            }
        }

        /// <summary>
        /// An invoice counts as a duplicate when another purchase of the same business, year,
        /// voucher type and supplier has the same invoice number. The purchase's own id is excluded
        /// so that saving an edit does not flag itself. A null or empty invoiceNo returns false
        /// without querying.
        /// </summary>
        public bool IsDuplicateSupplierInvoice(Guid purchaseId, Int16 voucherTypeId, Guid supplierId, String invoiceNo)
        {
            bool retVal = false;
            if (!String.IsNullOrEmpty(invoiceNo))
            {
                using (InitDataEntity())
                {
                    retVal = DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.VoucherTypeId == voucherTypeId && w.SupplierId == supplierId && w.InvoiceNumber == invoiceNo && w.PurchaseId != purchaseId).Any();
                }
            }
            return retVal;
        }

        /// <summary>
        /// The projection runs inside the query and pulls the account name, group id and the
        /// group's system-defined id through navigation properties. LessAmount is exposed as
        /// IsLess. Rows are filtered only by voucher type, not by business or year.
        /// </summary>
        public List<PurchaseSalesExpenceEntity> GetPurchaseExpencesByVoucherTypes(List<Int16> voucherTypeIds)
        {
            using (InitDataEntity())
            {
                return DataEntity.PurchaseSalesExpences.Where(w => voucherTypeIds.Contains(w.VoucherTypeId))
                    .Select(s => new PurchaseSalesExpenceEntity()
                    {
                        Id = s.Id,
                        AccountId = s.AccountId,
                        AccountName = s.Account.AccountName,
                        Amount = s.Amount,
                        IsLess =  s.LessAmount,
                        TransactionId = s.TransactionId,
                        SystemDefinedGroupTypeId = s.Account.AccountGroup.SystemDefinedId,
                        GroupId = s.Account.GroupId,
                        VoucherTypeId = s.VoucherTypeId,
                        FormulaType = s.FormulaType,
                        IsPercentage = s.IsPercentage,
                        Percentage = s.Percentage,
                        IsTaxable = s.IsTaxable,
                        SerialNumber = s.SerialNumber,
                        TaxPercentage = s.TaxPercentage,
                        TaxAmount = s.TaxAmount,
                        CreatedOn = s.CreatedOn
                    }).OrderBy(o=> o.SerialNumber).ThenBy(o=> o.CreatedOn).ToList();
            }
        }
    }
}
