/*
 * Reads sales vouchers as SaleEntity copies and deletes one sales voucher together with the rows
 * that hang off it. Both read methods open a data context with InitDataEntity, project each Sale
 * row into a new SaleEntity inside the query, filter by the current BusinessId, sort, and call
 * ToList before the context is disposed. DeleteSales loads one Sale and removes its line item
 * ledgers, scheme items, line items, account ledgers, pending bills, voucher rows and one-to-one
 * children, unlinking batch serials rather than deleting them. It then removes the Sale and writes
 * everything with one SaveChanges call. Success, a missing voucher and any exception all come back
 * as a DeleteResult instead of an exception.
 */
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistSalesData.SalesEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : RenneLia.BusinessLayer.SalesBaseClass
    {
        /// <summary>
        /// Returns the sales of the current year and business whose VoucherTypeId equals the given
        /// id exactly, with no expansion to related voucher types as in GetSales.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetSalesByVoucherTypeId(Int16 voucherTypeId)
        {
            // ToList runs inside this using block, so the query has executed and the returned
            // collection no longer needs the context once it is disposed.
            using (InitDataEntity())
            {
                // The YearId filter runs on the Sale rows before projection, while BusinessId and
                // voucher type are tested afterwards on the projected SaleEntity properties. Of
                // the Account navigation only AccountName is copied, into a fresh AccountEntity.
                // DiscountPercent is cast to decimal in the projection.
                return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Where(w => w.YearId == YearId).Select(s => new SaleEntity()
                {
                    AdditionalDescription = s.AdditionalDescription,
                    BillDiscount = s.BillDiscount,
                    BrokerId = s.BrokerId,
                    BusinessId = s.BusinessId,
                    ChallanDate = s.ChallanDate,
                    ChallanNumber = s.ChallanNumber,
                    ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                    CounterId = s.CounterId,
                    CreatedBy = s.CreatedBy,
                    CreatedOn = s.CreatedOn,
                    CustomerId = s.CustomerId,
                    DiscountAccountId = s.DiscountAccountId,
                    DoctorName = s.DoctorName,
                    ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                    ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                    ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                    ExpensesTotal = s.ExpensesTotal,
                    FixChargeTotalAmount = s.FixChargeTotalAmount,
                    FormulaType = s.FormulaType,
                    GrandTotal = s.GrandTotal,
                    InvoiceDate = s.InvoiceDate,
                    InvoiceNumber = s.InvoiceNumber,
                    IsIntrastateSales = s.IsIntrastateSales,


                    LineItemTotal = s.LineItemTotal,
                    Narration = s.Narration,
                    OrderDate = s.OrderDate,
                    OrderNumber = s.OrderNumber,
                    RoundOffAccountId = s.RoundOffAccountId,
                    RoundOffAmount = s.RoundOffAmount,
                    SalesAccountId = s.SalesAccountId,
                    SalesId = s.SalesId,
                    SalesManId = s.SalesManId,
                    SequenceNumber = s.SequenceNumber,
                    TaxAccountId = s.TaxAccountId,
                    SalesModeId = s.SalesModeId,
                    TaxAmount = s.TaxAmount,
                    TaxPercentage = s.TaxPercentage,
                    TaxRoundOffValue = s.TaxRoundOffValue,
                    VoucherId = s.VoucherId,
                    VoucherNumber = s.VoucherNumber,
                    VoucherTypeId = s.VoucherTypeId,
                    UpdatedBy = s.UpdatedBy,
                    UpdatedOn = s.UpdatedOn,
                    YearId = s.YearId,
                    DiscountPercent = (decimal)s.DiscountPercent,

                    Account = new AccountEntity()
                    {
                        AccountName = s.Account.AccountName,
                    },
                }).Where(w => w.BusinessId == BusinessId && w.VoucherTypeId == voucherTypeId).OrderBy(t => t.InvoiceDate).OrderBy(t => t.SequenceNumber).ToList());
            }
        }

        /// <summary>
        /// Lists the current business's sales for every voucher type that GetVoucherTypes returns
        /// for the given id, newest InvoiceDate first and then highest SequenceNumber first. Unlike
        /// GetSalesByVoucherTypeId, this query has no YearId filter.
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetSales(Int16 voucherTypeId)
        {
            // Holds only the voucher type ids, so that the query below can test membership with
            // Contains.
            List<Int16> lstVoucherType;
            using (InitDataEntity())
            {

                // A separate SystemOperationsBAL is built with the same user, business and year,
                // and the Int16 argument is cast to VoucherTypeEnum for the lookup. For example,
                // if it returns types with ids 5 and 12, lstVoucherType is [5, 12] and the query
                // keeps sales whose VoucherTypeId is 5 or 12.
                lstVoucherType = new SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes(((Enums.VoucherTypeEnum)voucherTypeId)).Select(s =>
               {
                   return s.VoucherTypeId;
               }).ToList();

                // A sale without an address row gets a null SalesAccountAddress. When the address
                // exists but its TaxDealerType, State or ShipState is missing, the related name or
                // code is set to an empty string instead of being read through a null reference.
                // The address's SalesId is copied into PurSalesId.
                return new ReadOnlyCollection<SaleEntity>(DataEntity.Sales.Select(s => new SaleEntity()
                {
                    AdditionalDescription = s.AdditionalDescription,
                    BillDiscount = s.BillDiscount,
                    BrokerId = s.BrokerId,
                    BusinessId = s.BusinessId,
                    ChallanDate = s.ChallanDate,
                    ChallanNumber = s.ChallanNumber,
                    ChargePerQtyTotalAmount = s.ChargePerQtyTotalAmount,
                    CounterId = s.CounterId,
                    CreatedBy = s.CreatedBy,
                    CreatedOn = s.CreatedOn,
                    CustomerId = s.CustomerId,
                    DiscountAccountId = s.DiscountAccountId,
                    DoctorName = s.DoctorName,
                    ExpensesCGSTTotal = s.ExpensesCGSTTotal,
                    ExpensesIGSTTotal = s.ExpensesIGSTTotal,
                    ExpensesSGSTTotal = s.ExpensesSGSTTotal,
                    ExpensesTotal = s.ExpensesTotal,
                    FixChargeTotalAmount = s.FixChargeTotalAmount,
                    FormulaType = s.FormulaType,
                    GrandTotal = s.GrandTotal,
                    InvoiceDate = s.InvoiceDate,
                    InvoiceNumber = s.InvoiceNumber,
                    IsIntrastateSales = s.IsIntrastateSales,
                    LineItemTotal = s.LineItemTotal,
                    Narration = s.Narration,
                    OrderDate = s.OrderDate,
                    OrderNumber = s.OrderNumber,
                    RoundOffAccountId = s.RoundOffAccountId,
                    RoundOffAmount = s.RoundOffAmount,
                    SalesAccountId = s.SalesAccountId,
                    SalesId = s.SalesId,
                    SalesManId = s.SalesManId,
                    SequenceNumber = s.SequenceNumber,
                    TaxAccountId = s.TaxAccountId,
                    SalesModeId = s.SalesModeId,
                    TaxAmount = s.TaxAmount,
                    TaxPercentage = s.TaxPercentage,
                    TaxRoundOffValue = s.TaxRoundOffValue,
                    VoucherId = s.VoucherId,
                    VoucherNumber = s.VoucherNumber,
                    VoucherTypeId = s.VoucherTypeId,
                    UpdatedBy = s.UpdatedBy,
                    UpdatedOn = s.UpdatedOn,
                    YearId = s.YearId,
                    DiscountPercent = (decimal)s.DiscountPercent,
                    SalesAccountAddress = s.SalesAccountAddress != null ? new Vouchers.InventoryEntities.PurSalesAccountAddressEntity()
                    {
                        Address1 = s.SalesAccountAddress.Address1,
                        Address2 = s.SalesAccountAddress.Address2,
                        CashName = s.SalesAccountAddress.CashName,
                        City = s.SalesAccountAddress.City,
                        CSTNumber = s.SalesAccountAddress.CSTNumber,
                        DealerTypeId = s.SalesAccountAddress.DealerTypeId,
                        DealerTypeName = s.SalesAccountAddress.TaxDealerType != null ? s.SalesAccountAddress.TaxDealerType.TypeName : "",
                        License1 = s.SalesAccountAddress.License1,
                        License2 = s.SalesAccountAddress.License2,
                        LstVatNumber = s.SalesAccountAddress.LstVatNumber,
                        PanITNumber = s.SalesAccountAddress.PanITNumber,
                        Phone1 = s.SalesAccountAddress.Phone1,
                        Phone2 = s.SalesAccountAddress.Phone2,
                        PinCode = s.SalesAccountAddress.PinCode,
                        PurSalesId = s.SalesAccountAddress.SalesId,
                        SeperateShipAddress = s.SalesAccountAddress.SeperateShipAddress,
                        ShipAddress1 = s.SalesAccountAddress.ShipAddress1,
                        ShipAddress2 = s.SalesAccountAddress.ShipAddress2,
                        ShipCity = s.SalesAccountAddress.ShipCity,
                        ShipDisplayName = s.SalesAccountAddress.ShipDisplayName,
                        ShipGSTIN = s.SalesAccountAddress.ShipGSTIN,
                        ShipPAN = s.SalesAccountAddress.ShipPAN,
                        ShipPhone1 = s.SalesAccountAddress.ShipPhone1,
                        ShipPhone2 = s.SalesAccountAddress.ShipPhone2,
                        ShipPinCode = s.SalesAccountAddress.ShipPinCode,
                        ShipStateId = s.SalesAccountAddress.ShipStateId,
                        ShipStateCode = s.SalesAccountAddress.ShipState != null ? s.SalesAccountAddress.ShipState.Code : "",
                        ShipStateName = s.SalesAccountAddress.ShipState != null ? s.SalesAccountAddress.ShipState.StateName : "",
                        StateCode = s.SalesAccountAddress.State != null ? s.SalesAccountAddress.State.Code : "",
                        StateName = s.SalesAccountAddress.State != null ? s.SalesAccountAddress.State.StateName : "",
                        StateId = s.SalesAccountAddress.StateId
                    } : null,

                }).Where(w => w.BusinessId == BusinessId && lstVoucherType.Contains(w.VoucherTypeId)).OrderByDescending(o => o.InvoiceDate).ThenByDescending(t => t.SequenceNumber).ToList());
            }
        }

        /// <summary>
        /// Deletes the sale with the given id and its dependent rows, always removing child rows
        /// before the Sale itself. The result carries the VoucherNumber on success, a "does not
        /// exist" message when no sale matches, or the exception message on any failure.
        /// </summary>
        public DeleteResult DeleteSales(Guid salesId)
        {
            DeleteResult deleteResult;
            // Filled only in the not-found branch below.
            List<string> operationErrorDetails = new List<string>();
            try
            {
                using (InitDataEntity())
                {
                    // SingleOrDefault throws when more than one Sale has this id; the catch below
                    // turns that into a DeleteFail result.
                    Sale objSales = DataEntity.Sales.Where(w => w.SalesId == salesId).SingleOrDefault();
                    if (objSales != null)
                    {
                        // Line items are found by SalesId. Each one's ledgers, scheme item and
                        // serial links are handled before the line item itself is removed.
                        List<SalesLineItem> salesLineItems = DataEntity.SalesLineItems.Where(w => w.SalesId == salesId).ToList();
                        if (salesLineItems != null)
                        {
                            foreach (SalesLineItem obj in salesLineItems)
                            {
                                if (obj.ProductLedgers != null)
                                {
                                    // Loops over a ToList copy, so removing a ledger from the
                                    // context cannot change the navigation collection while it is
                                    // being enumerated.
                                    foreach (ProductLedger objProductLedger in obj.ProductLedgers.ToList())
                                    {
                                        DataEntity.ProductLedgers.Remove(objProductLedger);
                                    }
                                }
                                // Each line item has at most one scheme line item, which is
                                // removed together with the line item.
                                SalesSchemeLineItem objSalesSchemeLineItem = obj.SalesSchemeLineItem;
                                if (objSalesSchemeLineItem != null)
                                {
                                    DataEntity.SalesSchemeLineItems.Remove(objSalesSchemeLineItem);
                                }

                                if (obj.ProductBatchSerials != null)
                                {
                                    // Batch serials are kept: each one is set back to IsOut =
                                    // false and its SalesLineItemId is cleared, so it no longer
                                    // points at the deleted line item. No copy is needed here
                                    // because nothing is removed from this collection.
                                    foreach (ProductBatchSerial tmpProd in obj.ProductBatchSerials)
                                    {
                                        tmpProd.IsOut = false;
                                        tmpProd.SalesLineItemId = null;
                                    }
                                }
                                // The line item is removed only after its ledgers, scheme item and
                                // serial links have been dealt with.
                                DataEntity.SalesLineItems.Remove(obj);
                            }
                        }
                        // Account ledger rows are matched on VoucherId == salesId, so the sale id
                        // also serves as the voucher id in these tables.
                        List<AccountLedger> lstAccountLedger = DataEntity.AccountLedgers.Where(w => w.VoucherId == salesId).ToList();
                        if (lstAccountLedger != null)
                        {
                            foreach (AccountLedger obj in lstAccountLedger)
                            {
                                DataEntity.AccountLedgers.Remove(obj);
                            }
                        }
                        // Pending bills must match both the sale id in RefUniqueId and the sale's
                        // own VoucherTypeId. Bills that share the id under another voucher type
                        // are left in place.
                        List<PendingBill> lstPendingBill = DataEntity.PendingBills.Where(w => w.RefUniqueId == salesId && w.VoucherTypeId == objSales.VoucherTypeId).ToList();
                        if (lstPendingBill != null)
                        {
                            foreach (PendingBill obj in lstPendingBill)
                            {
                                DataEntity.PendingBills.Remove(obj);
                            }
                        }
                        // Voucher line items and tax assessable values below are matched on the
                        // same VoucherId == salesId key as the account ledgers.
                        List<VoucherLineItem> lstVouchers = DataEntity.VoucherLineItems.Where(w => w.VoucherId == salesId).ToList();
                        if (lstVouchers != null)
                        {
                            foreach (VoucherLineItem obj in lstVouchers)
                            {
                                DataEntity.VoucherLineItems.Remove(obj);
                            }
                        }
                        List<VoucherTaxAssessableValue> lstVoucherTaxAssessableValue = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == salesId).ToList();
                        if (lstVoucherTaxAssessableValue != null)
                        {
                            foreach (VoucherTaxAssessableValue obj in lstVoucherTaxAssessableValue)
                            {
                                DataEntity.VoucherTaxAssessableValues.Remove(obj);
                            }
                        }

                        // The voucher header row uses the same key as the sale. It is removed
                        // after its line items and tax values.
                        Voucher objVoucher = DataEntity.Vouchers.Where(w => w.VoucherId == salesId).FirstOrDefault();
                        DataEntity.Vouchers.Remove(objVoucher);

                        // The counter pending bill, address and excise rows are one-to-one
                        // children of the sale. Each is removed only when present.
                        CounterPendingBill objCounterPendingBill = objSales.CounterPendingBill;
                        if (objCounterPendingBill != null)
                        {
                            DataEntity.CounterPendingBills.Remove(objCounterPendingBill);
                        }

                        SalesAccountAddress objSellerAddress = objSales.SalesAccountAddress;
                        if (objSellerAddress != null)
                        {
                            DataEntity.SalesAccountAddresses.Remove(objSellerAddress);
                        }

                        SalesExcise objSalesExcise = objSales.SalesExcise;
                        if (objSalesExcise != null)
                        {
                            DataEntity.SalesExcises.Remove(objSalesExcise);
                        }

                        // The InvoiceOtherDetails, SalesPOSPayments and TaxAdvanceAdjustments
                        // collections are each copied with ToList before removal. An empty or null
                        // collection is skipped.
                        if (objSales.InvoiceOtherDetails != null && objSales.InvoiceOtherDetails.Count > 0)
                        {
                            foreach (var item in objSales.InvoiceOtherDetails.ToList())
                            {
                                DataEntity.InvoiceOtherDetails.Remove(item);
                            }
                        }
                        if (objSales.SalesPOSPayments != null && objSales.SalesPOSPayments.Count > 0)
                        {
                            foreach (var item in objSales.SalesPOSPayments.ToList())
                            {
                                DataEntity.SalesPOSPayments.Remove(item);
                            }
                        }

                        if (objSales.TaxAdvanceAdjustments != null && objSales.TaxAdvanceAdjustments.Count > 0)
                        {
                            foreach (var item in objSales.TaxAdvanceAdjustments.ToList())
                            {
                                DataEntity.TaxAdvanceAdjustments.Remove(item);
                            }
                        }

                        // The Sale is removed last, after every dependent row above has been
                        // removed or unlinked.
                        DataEntity.Sales.Remove(objSales);

                        // This single call writes all the removals and batch serial updates above.
                        // If it throws, the catch returns DeleteFail with the exception message.
                        base.SaveChanges(MethodInfo.GetCurrentMethod());
                        // VoucherNumber is still readable from the in-memory objSales after the
                        // save and is returned so that the caller can report which voucher was
                        // deleted.
                        deleteResult = new DeleteResult(salesId, DeleteResult.DeleteState.DeleteSuccess, objSales.VoucherNumber);
                    }
                    else
                    {
                        // Reached when no Sale has the id. Nothing has been removed at this point.
                        operationErrorDetails.Add("Sales voucher does not exist");
                        deleteResult = new DeleteResult(salesId, DeleteResult.DeleteState.DeleteFail, operationErrorDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the block, including one from SingleOrDefault, a removal or
                // SaveChanges, is caught here. It is reported as DeleteFail with only its Message,
                // so callers must check the DeleteResult state instead of catching exceptions.
                deleteResult = new DeleteResult(salesId, DeleteResult.DeleteState.DeleteFail, ex.Message);
            }
            // deleteResult is assigned on every path (success, not found and exception) before it
            // is returned.
            return deleteResult;
        }


    }
}
