/*
 * Saves the expense lines attached to a voucher, works out the next purchase voucher number, and
 * inserts or updates the extra invoice details of a sale or purchase. Each method opens its own
 * data context with InitDataEntity and works on the tracked sets of DataEntity. Rows are scoped by
 * BusinessId, and numbering is also scoped by YearId. GetMaxVoucherNumber builds on
 * GetMaxSequenceNumber, which reads the highest stored serial number.
 */
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.BusinessLayer;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Linq;
using FastMapper;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Common;
using RenneLia.Enums;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.CommonEntities;

namespace RenneLia.BAL.Inventory.Vouchers
{
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// Brings the stored expense rows of one voucher, identified by voucherTypeId and
        /// transactionId, in line with the incoming list. A null list leaves everything untouched.
        /// When editing, rows of that voucher whose Id is not in the list are removed first. Each
        /// item is then matched by Id, or created with a fresh Guid when adding or when no match
        /// exists.
        /// </summary>
        public void AddUpdatePurchaseExpences(bool addNewRecord, List<PurchaseSalesExpenceEntity> purchaseSalesExpenceList, short voucherTypeId, Guid transactionId)
        {
            using (InitDataEntity())
            {
                if (purchaseSalesExpenceList != null && !addNewRecord)
                {
                    // Collects the Ids to keep, so any stored row of this voucher that is absent
                    // from the list is picked for removal.
                    var lstExpencesId = purchaseSalesExpenceList.Select(s => s.Id).ToList();
                    var PurchaseSalesExpencesToBeDeleted = DataEntity.PurchaseSalesExpences.Where(w => !lstExpencesId.Contains(w.Id) && w.BusinessId == BusinessId && w.VoucherTypeId == voucherTypeId && w.TransactionId == transactionId).ToList();
                    if (PurchaseSalesExpencesToBeDeleted != null)
                    {
                        foreach (var item in PurchaseSalesExpencesToBeDeleted)
                        {
                            DataEntity.PurchaseSalesExpences.Remove(item);
                        }
                    }
                }
                if (purchaseSalesExpenceList != null)
                {
                    short serialNo = 0;
                    foreach (PurchaseSalesExpenceEntity purchaseSalesExpenceEntity in purchaseSalesExpenceList)
                    {
                        PurchaseSalesExpence purchaseSalesExpence = null;
                        // Numbers items by their position in the list, starting at 1. The number
                        // is only written to newly created rows, so existing rows keep their
                        // serial. For example, if the second of three items is new, it gets serial
                        // number 2.
                        serialNo++;
                        if (!addNewRecord)
                        {
                            // Matches on Id alone, without the business or voucher filters.
                            // SingleOrDefault throws if more than one row shares the Id.
                            purchaseSalesExpence = DataEntity.PurchaseSalesExpences.Where(w => w.Id == purchaseSalesExpenceEntity.Id).SingleOrDefault();
                        }
                        if (purchaseSalesExpence == null)
                        {
                            purchaseSalesExpence = new PurchaseSalesExpence();
                            purchaseSalesExpence.Id = Guid.NewGuid();
                            purchaseSalesExpence.VoucherTypeId = voucherTypeId;
                            purchaseSalesExpence.TransactionId = transactionId;
                            purchaseSalesExpence.SerialNumber = serialNo;
                            // Creation audit fields are set once, on insert only. UpdatedBy and
                            // UpdatedOn below are refreshed on every save.
                            purchaseSalesExpence.CreatedBy = UserId;
                            purchaseSalesExpence.CreatedOn = DateTime.Now;
                            purchaseSalesExpence.BusinessId = BusinessId;
                            DataEntity.PurchaseSalesExpences.Add(purchaseSalesExpence);
                        }
                        // These values are copied onto both new and existing rows, so the incoming
                        // item always overwrites the stored amounts, flags and tax values.
                        purchaseSalesExpence.AccountId = purchaseSalesExpenceEntity.AccountId;
                        purchaseSalesExpence.Amount = purchaseSalesExpenceEntity.Amount;
                        // The entity's IsLess flag is stored in the LessAmount column.
                        purchaseSalesExpence.LessAmount = purchaseSalesExpenceEntity.IsLess;
                        purchaseSalesExpence.IsPercentage = purchaseSalesExpenceEntity.IsPercentage;
                        purchaseSalesExpence.Percentage = purchaseSalesExpenceEntity.Percentage;
                        purchaseSalesExpence.FormulaType = purchaseSalesExpenceEntity.FormulaType;
                        purchaseSalesExpence.IsTaxable = purchaseSalesExpenceEntity.IsTaxable;
                        purchaseSalesExpence.TaxPercentage = purchaseSalesExpenceEntity.TaxPercentage;
                        purchaseSalesExpence.TaxAmount = purchaseSalesExpenceEntity.TaxAmount;
                        purchaseSalesExpence.UpdatedBy = UserId;
                        purchaseSalesExpence.UpdatedOn = DateTime.Now;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the highest SerialNumber among purchases of this voucher type for the current
        /// year and business, or 0 when there are none. The Any check is needed because Max over an
        /// empty set of non-nullable values throws InvalidOperationException.
        /// </summary>
        private long GetMaxSequenceNumber(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                if (!DataEntity.Purchases.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Any())
                {
                    return 0;
                }
                return DataEntity.Purchases.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Max(m => m.SerialNumber);
            }
        }
        public override string GetMaxVoucherNumber(short voucherTypeId, out long maxSequenceNumber)
        {
            using (InitDataEntity())
            {
                string voucherNumber = string.Empty;
                maxSequenceNumber = GetMaxSequenceNumber(voucherTypeId);
                // A missing voucher type gives a start number of 0 and, further down, an empty
                // voucher number string.
                var voucherType = DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId).FirstOrDefault();
                long startNumber = voucherType != null ? voucherType.StartNumber : 0;
                // With no prior purchases, the start number is used as is rather than plus one.
                // Otherwise the larger of the start number and max+1 wins, except when the two are
                // equal. With start 100: max 0 gives 100, max 50 gives 100, and max 150 gives 151.
                maxSequenceNumber = (maxSequenceNumber == 0 ? startNumber : (startNumber > maxSequenceNumber ? startNumber : maxSequenceNumber + 1));

                // Keeps the sequence at least 1. This covers a start number of 0 or below when no
                // purchases exist, for example a missing voucher type.
                if (maxSequenceNumber <= 0)
                {
                    maxSequenceNumber = 1;
                }
                // The out sequence number is set even when the voucher type is missing; only the
                // formatted string stays empty.
                if (voucherType != null)
                    voucherNumber = string.Format("{0}{1}{2}", voucherType.Prefix, maxSequenceNumber, voucherType.Sufix);
                return voucherNumber;
            }
        }
        /// <summary>
        /// Chooses the row to write. If both SalesId and PurchaseId are empty, a new row is
        /// created; otherwise a non-empty SalesId takes precedence over PurchaseId for the lookup.
        /// The returned entity is the tracked row.
        /// </summary>
        private InvoiceOtherDetail AddUpdateInvoiceOtherDetails(InvoiceOtherDetailEntity invoiceOtherDetailEntity)
        {
            using (InitDataEntity())
            {
                InvoiceOtherDetail invoiceOther;

                if (invoiceOtherDetailEntity.SalesId == Guid.Empty && invoiceOtherDetailEntity.PurchaseId == Guid.Empty)
                {
                    // The new row gets only a fresh Id here; SalesId and PurchaseId are not
                    // assigned in this method.
                    invoiceOther = new InvoiceOtherDetail() { Id = Guid.NewGuid() };
                    DataEntity.InvoiceOtherDetails.Add(invoiceOther);
                }
                else if (invoiceOtherDetailEntity.SalesId != Guid.Empty)
                {
                    invoiceOther =
                    DataEntity.InvoiceOtherDetails.Where(
                        w => w.SalesId == invoiceOtherDetailEntity.SalesId).FirstOrDefault();
                }
                else
                {
                    invoiceOther =
                    DataEntity.InvoiceOtherDetails.Where(
                        w => w.PurchaseId == invoiceOtherDetailEntity.PurchaseId).FirstOrDefault();
                }

                // Every detail field is copied over, so empty or default values in the incoming
                // entity replace whatever was stored.
                invoiceOther.AgainstForm = invoiceOtherDetailEntity.AgainstForm;
                invoiceOther.Amount = invoiceOtherDetailEntity.Amount;
                invoiceOther.Certificate = invoiceOtherDetailEntity.Certificate;
                invoiceOther.FormNumber = invoiceOtherDetailEntity.FormNumber;
                invoiceOther.IssueTime = invoiceOtherDetailEntity.IssueTime;
                invoiceOther.LRDate = invoiceOtherDetailEntity.LRDate;
                invoiceOther.LRNumber = invoiceOtherDetailEntity.LRNumber;
                invoiceOther.OrderDate = invoiceOtherDetailEntity.OrderDate;
                invoiceOther.OrderNumber = invoiceOtherDetailEntity.OrderNumber;
                invoiceOther.Remark = invoiceOtherDetailEntity.Remark;
                invoiceOther.RGNumber = invoiceOtherDetailEntity.RGNumber;
                invoiceOther.Station = invoiceOtherDetailEntity.Station;
                invoiceOther.TimeRemoval = invoiceOtherDetailEntity.TimeRemoval;
                invoiceOther.Transport = invoiceOtherDetailEntity.Transport;
                invoiceOther.VehicleNumber = invoiceOtherDetailEntity.VehicleNumber;
                invoiceOther.DeliveryNote = invoiceOtherDetailEntity.DeliveryNote;
                invoiceOther.ModePayment = invoiceOtherDetailEntity.ModePayment;
                invoiceOther.SupplierRefNumber = invoiceOtherDetailEntity.SupplierRefNumber;
                invoiceOther.OtherReferences = invoiceOtherDetailEntity.OtherReferences;
                invoiceOther.DispatchDocument = invoiceOtherDetailEntity.DispatchDocument;
                invoiceOther.DispatchDate = invoiceOtherDetailEntity.DispatchDate;
                invoiceOther.Destination = invoiceOtherDetailEntity.Destination;
                return invoiceOther;
            }
        }
    }
}
