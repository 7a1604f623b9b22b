/*
 * Saves a sales invoice, either creating it or updating an existing one, and posts the matching
 * accounting voucher. The date permission checks run first and throw before any data is touched.
 * Inside one data context, the method loads or creates the Sale row and copies the header fields
 * onto it. It then brings each child set in line with the incoming entity: other details, address,
 * POS payments, advance adjustments, e-way bill, line items with their schemes, batch serials,
 * product ledger and tax assess rows. From the stored values it builds a voucher of debit and
 * credit lines, hands it to AddUpdateVoucher and saves everything with a single SaveChanges, so
 * removals, upserts and voucher building must stay before that call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RenneLia.Common.Settings;
using RenneLia.Enums;
using RenneLia.CommonEntities;
using RenneLia.BusinessLayer;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.DAL.GistSalesData.SalesEntities;
using System.Data.Entity;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Common;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : SalesBaseClass
    {
         #region Sales
        /// <summary>
        /// Returns salesSaveEntity.salesId. For a new sale this is overwritten with a fresh Guid,
        /// so callers must use the return value rather than the id they sent. It throws a plain
        /// Exception when a date permission check fails.
        /// </summary>
        public Guid AddUpdateSales(SalesSaveEntity salesSaveEntity)
        {
            //CHECKING DATE PERMISSIONS
            if (GlobalVariables.UserPermissions.ContainsKey(-3006) && GlobalVariables.UserPermissions[-3006])
            {
                // The back-date check runs only when the user's permission entry under -3006
                // exists and is true. A null max voucher date for this voucher type skips the
                // check entirely.
                DateTime? maxDate = GetMaxVoucherDate(salesSaveEntity.voucherTypeId);
                if (maxDate != null && ValidateInput.IsBackDateEntry(maxDate, salesSaveEntity.invoiceDate, VoucherTypeEnum.Sales, -3006))
                {
                    throw (new Exception("Permission denied. Back date entry now allowed for user."));
                }
            }
            // The future-date check runs only when the permission entry under -3007 exists and is
            // true.
            if (GlobalVariables.UserPermissions.ContainsKey(-3007) && GlobalVariables.UserPermissions[-3007])
            {
                // Only the date parts are compared, so any time later today still passes. For
                // example, an invoice dated today at 23:59 is accepted, while tomorrow at 00:00
                // throws.
                if (salesSaveEntity.invoiceDate.Date > DateTime.Now.Date)
                {
                    throw (new Exception("Permission denied. Future date entry now allowed for user."));
                }
            }
            // Every DataEntity read and write below, including the final SaveChanges, must happen
            // inside this using block, because the context is disposed when the block ends.
            using (InitDataEntity())
            {
                bool isnew = false;
                Sale sale = null;
                // An empty salesId skips the lookup, and the invoice is treated as new.
                // SingleOrDefault throws if more than one Sales row carries the same id.
                if (salesSaveEntity.salesId != Guid.Empty)
                {
                    sale = DataEntity.Sales.Where(w => w.SalesId == salesSaveEntity.salesId).SingleOrDefault();
                }
                // This branch runs both for an empty id and for a non-empty id that matches no
                // row. In both cases the caller's id is replaced by a new Guid.
                if (sale == null)
                {
                    // The next voucher number and its sequence number are fetched together. Both
                    // are only set when the sale is created, so an edit keeps its original
                    // numbering.
                    string voucherNumber = GetMaxVoucherNumber(salesSaveEntity.voucherTypeId, out long sequencenumber);
                    salesSaveEntity.salesId = Guid.NewGuid();
                    sale = new Sale();
                    // VoucherId is set equal to SalesId. The voucher and all its lines built later
                    // are keyed by this same id.
                    sale.VoucherId = salesSaveEntity.salesId;
                    sale.SalesId = salesSaveEntity.salesId;
                    sale.BusinessId = BusinessId;
                    sale.YearId = YearId;
                    sale.SequenceNumber = sequencenumber;
                    sale.VoucherNumber = voucherNumber;
                    sale.CreatedBy = UserId;
                    sale.CreatedOn = DateTime.Now;
                    DataEntity.Sales.Add(sale);
                    isnew = true;
                }
                // A null or empty invoice number falls back to the voucher number. On an edit,
                // that is the number stored when the sale was created.
                sale.InvoiceNumber = string.IsNullOrEmpty(salesSaveEntity.invoiceNumber) ? sale.VoucherNumber : salesSaveEntity.invoiceNumber;

                // CounterId is written only when a real value is given. A null or empty counter on
                // an edit leaves the stored counter in place.
                if (salesSaveEntity.counterId != null && salesSaveEntity.counterId != Guid.Empty)
                {
                    sale.CounterId = salesSaveEntity.counterId;
                }
                // The header fields below are copied unconditionally, so a null or zero in the
                // incoming entity overwrites the stored value.
                sale.VoucherTypeId = salesSaveEntity.voucherTypeId;
                sale.IsIntrastateSales = salesSaveEntity.isIntrastateSales;
                sale.CustomerId = salesSaveEntity.customerId;
                sale.InvoiceDate = salesSaveEntity.invoiceDate;
                sale.BillDiscount = salesSaveEntity.billDiscountAmount;
                sale.TaxPercentage = salesSaveEntity.taxPercent;
                sale.DiscountPercent = salesSaveEntity.discountPercent;
                sale.DiscountAccountId = salesSaveEntity.discountAccountId;
                sale.RoundOffAccountId = salesSaveEntity.roundOffAccountId;

                sale.Narration = salesSaveEntity.narration;
                sale.RoundOffAmount = salesSaveEntity.billRoundOffAmount;
                sale.SalesAccountId = salesSaveEntity.salesAccountId;
                sale.SalesModeId = salesSaveEntity.salesModeId;
                sale.DoctorName = salesSaveEntity.doctorName;
                sale.RefNumber = salesSaveEntity.refNumber;
                sale.UpdatedBy = UserId;
                sale.UpdatedOn = DateTime.Now;
                sale.LineItemTotal = salesSaveEntity.lineItemTotal;
                sale.FormulaType = salesSaveEntity.salesFormula;
                sale.GrandTotal = salesSaveEntity.grandTotal;
                sale.SalesManId = salesSaveEntity.salesmanId;
                sale.ChargePerQtyTotalAmount = salesSaveEntity.chargePerQtyTotal;
                sale.FixChargeTotalAmount = salesSaveEntity.fixChargeTotal;
                sale.ExpensesTotal = salesSaveEntity.expensesTotal;
                sale.ExpensesIGSTTotal = salesSaveEntity.expensesIGSTTotal;
                sale.ExpensesCGSTTotal = salesSaveEntity.expensesCGSTTotal;
                sale.ExpensesSGSTTotal = salesSaveEntity.expensesSGSTTotal;
                sale.TaxAmount = salesSaveEntity.totalTaxAmount;
                sale.TaxRoundOffValue = salesSaveEntity.taxRoundOffAmount;
                sale.DueDate = salesSaveEntity.dueDate;
                // AddUpdateInvoiceOtherDetails returns the detail row, which is then linked to
                // this sale by SalesId. The challan number and date are also copied onto the sale.
                // When no other details are sent, the stored challan fields stay unchanged.
                if (salesSaveEntity.salesOtherDetailEntity != null)
                {
                    InvoiceOtherDetail saleOtherdetails = AddUpdateInvoiceOtherDetails(salesSaveEntity.salesOtherDetailEntity);
                    saleOtherdetails.SalesId = sale.SalesId;
                    sale.ChallanNumber = salesSaveEntity.salesOtherDetailEntity.ChallanNumber;
                    sale.ChallanDate = salesSaveEntity.salesOtherDetailEntity.ChallanDate;
                }
                // The address row is reused when the sale already has one; otherwise a new row is
                // created with this SalesId. Either way it is attached through
                // sale.SalesAccountAddress rather than through a DbSet Add. Every address field is
                // overwritten, including with nulls.
                if (salesSaveEntity.salesAccountAddressEntity != null)
                {
                    SalesAccountAddress salesaccountaddress = sale.SalesAccountAddress;
                    if (sale.SalesAccountAddress == null)
                    {
                        salesaccountaddress = new SalesAccountAddress() { SalesId = sale.SalesId };

                    }
                    salesaccountaddress.Address1 = salesSaveEntity.salesAccountAddressEntity.Address1;
                    salesaccountaddress.Address2 = salesSaveEntity.salesAccountAddressEntity.Address2;
                    salesaccountaddress.CashName = salesSaveEntity.salesAccountAddressEntity.CashName;
                    salesaccountaddress.City = salesSaveEntity.salesAccountAddressEntity.City;
                    salesaccountaddress.CSTNumber = salesSaveEntity.salesAccountAddressEntity.CSTNumber;
                    salesaccountaddress.DealerTypeId = salesSaveEntity.salesAccountAddressEntity.DealerTypeId;
                    salesaccountaddress.LstVatNumber = salesSaveEntity.salesAccountAddressEntity.LstVatNumber;
                    salesaccountaddress.PanITNumber = salesSaveEntity.salesAccountAddressEntity.PanITNumber;
                    salesaccountaddress.Phone1 = salesSaveEntity.salesAccountAddressEntity.Phone1;
                    salesaccountaddress.Phone2 = salesSaveEntity.salesAccountAddressEntity.Phone2;
                    salesaccountaddress.PinCode = salesSaveEntity.salesAccountAddressEntity.PinCode;
                    salesaccountaddress.StateId = salesSaveEntity.salesAccountAddressEntity.StateId;
                    salesaccountaddress.License1 = salesSaveEntity.salesAccountAddressEntity.License1;
                    salesaccountaddress.License2 = salesSaveEntity.salesAccountAddressEntity.License2;
                    salesaccountaddress.ShipAddress1 = salesSaveEntity.salesAccountAddressEntity.ShipAddress1;
                    salesaccountaddress.ShipAddress2 = salesSaveEntity.salesAccountAddressEntity.ShipAddress2;
                    salesaccountaddress.ShipDisplayName = salesSaveEntity.salesAccountAddressEntity.ShipDisplayName;
                    salesaccountaddress.ShipCity = salesSaveEntity.salesAccountAddressEntity.ShipCity;
                    salesaccountaddress.ShipGSTIN = salesSaveEntity.salesAccountAddressEntity.ShipGSTIN;
                    salesaccountaddress.ShipPAN = salesSaveEntity.salesAccountAddressEntity.ShipPAN;
                    salesaccountaddress.ShipPhone1 = salesSaveEntity.salesAccountAddressEntity.ShipPhone1;
                    salesaccountaddress.ShipPhone2 = salesSaveEntity.salesAccountAddressEntity.ShipPhone2;
                    salesaccountaddress.ShipPinCode = salesSaveEntity.salesAccountAddressEntity.ShipPinCode;
                    salesaccountaddress.ShipStateId = salesSaveEntity.salesAccountAddressEntity.ShipStateId;
                    salesaccountaddress.SeperateShipAddress = salesSaveEntity.salesAccountAddressEntity.SeperateShipAddress;
                    sale.SalesAccountAddress = salesaccountaddress;
                }
                // Stale child rows are pruned only on an edit. A new sale has no stored children
                // to compare against.
                if (!isnew)
                {
                    if (salesSaveEntity.POSAccountDetails != null)
                    {
                        // A stored POS payment is kept only when some incoming detail carries the
                        // same SalesId; all others are deleted. ToList takes a snapshot first, so
                        // removing rows does not change the collection while it is being looped
                        // over.
                        var removelist = sale.SalesPOSPayments.Where(w => !salesSaveEntity.POSAccountDetails.Select(s => s.SalesId).Contains(w.SalesId)).ToList();
                        if (removelist != null)
                        {
                            foreach (SalesPOSPayment l in removelist)
                            {
                                DataEntity.SalesPOSPayments.Remove(l);
                            }
                        }
                    }
                    // Advance adjustments whose AdvanceId is not in the incoming list are deleted
                    // on an edit. A null list leaves the stored adjustments untouched.
                    if (salesSaveEntity.advanceAdjustmentListEntities != null)
                    {
                    // ToList takes a snapshot for the same reason as with the POS payments:
                    // removing rows must not alter sale.TaxAdvanceAdjustments during the loop.
                    var removeadvancelist = sale.TaxAdvanceAdjustments.Where(w => !salesSaveEntity.advanceAdjustmentListEntities.Select(s => s.AdvanceId).Contains(w.AdvanceId)).ToList();
                    if (removeadvancelist != null)
                    {
                        foreach (TaxAdvanceAdjustment stax in removeadvancelist)
                        {
                            DataEntity.TaxAdvanceAdjustments.Remove(stax);
                        }
                    }
                    }
                }
                // The e-way bill is written only when a detail with a non-empty TransportAccountId
                // is sent. The first stored e-way row is updated in place. When there is none, a
                // new row is added with IsExported set to false, and the fields below are then
                // overwritten on either row.
                if (salesSaveEntity.ewaybillDetailEntity != null && salesSaveEntity.ewaybillDetailEntity.TransportAccountId != Guid.Empty)
                {
                    EWayBillDetail eway = sale.EWayBillDetails != null ? sale.EWayBillDetails.FirstOrDefault() : null;
                    if (eway == null)
                    {
                        eway = new EWayBillDetail() { Id = Guid.NewGuid(), SalesId = sale.SalesId, IsExported = false };
                        DataEntity.EWayBillDetails.Add(eway);
                    }
                    eway.AirWayBillNumber = salesSaveEntity.ewaybillDetailEntity.AirWayBillNumber;
                    eway.Dated = salesSaveEntity.ewaybillDetailEntity.Dated;
                    eway.Distance = salesSaveEntity.ewaybillDetailEntity.Distance;
                    eway.EWayBillNumber = salesSaveEntity.ewaybillDetailEntity.EWayBillNumber;
                    eway.EWayDates = salesSaveEntity.ewaybillDetailEntity.EWayDates;
                    eway.TransportAccountId = salesSaveEntity.ewaybillDetailEntity.TransportAccountId;
                    eway.TransportId = salesSaveEntity.ewaybillDetailEntity.TransportId;
                    eway.TransportModeTypeId = salesSaveEntity.ewaybillDetailEntity.TransportModeTypeId;
                    eway.TransportSubTypeId = salesSaveEntity.ewaybillDetailEntity.TransportSubTypeId;
                    eway.VehicleNumber = salesSaveEntity.ewaybillDetailEntity.VehicleNumber;
                }
                // Each incoming adjustment is looked up by AdvanceId across the whole
                // TaxAdvanceAdjustments set, not just this sale's rows. When no row matches, a new
                // row is created with a new Guid, and the incoming AdvanceId is not kept.
                if (salesSaveEntity.advanceAdjustmentListEntities != null)
                {
                    // SerialNumber follows list order starting at 1. For example, three
                    // adjustments get the numbers 1, 2 and 3. The counter is a short.
                    short i = 0;
                    foreach (AdvanceAdjustmentEntity item in salesSaveEntity.advanceAdjustmentListEntities)
                    {
                        i++;
                        TaxAdvanceAdjustment taxadjust = this.DataEntity.TaxAdvanceAdjustments.Where(w => w.AdvanceId == item.AdvanceId).FirstOrDefault();
                        if (taxadjust == null)
                        {
                            taxadjust = new TaxAdvanceAdjustment()
                            { AdvanceId = System.Guid.NewGuid() };
                            DataEntity.TaxAdvanceAdjustments.Add(taxadjust);
                        }
                        // The account is always the sale's customer, and AdjustedSalesId always
                        // points at this sale, whatever the incoming item carries.
                        taxadjust.AccountId = sale.CustomerId;
                        taxadjust.Amount = item.Amount;
                        taxadjust.IsDebit = item.IsDebit;
                        taxadjust.RefNumber = item.RefNumber;
                        taxadjust.RefDate = item.RefDate;
                        taxadjust.TaxPercentage = item.TaxPercentage;
                        taxadjust.SerialNumber = i;
                        taxadjust.AdjustedSalesId = sale.SalesId;
                        taxadjust.VoucherLineItemId = item.VoucherLineItemId;
                        taxadjust.RefundVoucherLineItemId = item.RefundVoucherLineItemId;
                    }
                }
                // This call runs after the header fields are final, so it receives the stored
                // customer, date, invoice number, due date and grand total of this save.
                AddUpdatePendingBill(isnew, sale.SalesId, sale.VoucherTypeId, sale.SalesId, sale.CustomerId, sale.InvoiceDate, sale.InvoiceNumber, sale.DueDate, sale.GrandTotal, true, false);
                // Line removal needs both an incoming list and an existing sale. A null list
                // leaves all stored lines untouched.
                if (salesSaveEntity.lstSalesLineitem != null && !isnew)
                {
                    // A stored line survives only when its Id appears among the incoming line Ids.
                    // ToList takes a snapshot before the rows are removed.
                    var removelist = sale.SalesLineItems.Where(w => !salesSaveEntity.lstSalesLineitem.Select(s => s.Id).Contains(w.Id)).ToList();
                    if (removelist != null)
                    {
                        foreach (SalesLineItem l in removelist)
                        {
                            // Batch serials of a removed line are released, set not out and
                            // unlinked. Product ledger rows of a
                            // removed line are deleted on their own so no stock movement stays
                            // without its line.
                            if (l.ProductBatchSerials != null)
                            {
                                // The serials are copied to a list first, because clearing
                                // SalesLineItemId can change l.ProductBatchSerials while it is
                                // being looped over.
                                foreach (ProductBatchSerial ps in l.ProductBatchSerials.ToList())
                                {
                                    ps.IsOut = false;
                                    ps.SalesLineItemId = null;
                                }
                            }
                            // The line's scheme row is deleted together with the line, so no
                            // scheme row is left pointing at a removed line.
                            if (l.SalesSchemeLineItem != null)
                            {
                                DataEntity.SalesSchemeLineItems.Remove(l.SalesSchemeLineItem);
                            }
                            if (l.ProductLedgers != null && l.ProductLedgers.Count > 0)
                            {
                                foreach (ProductLedger item in l.ProductLedgers.ToList())
                                {
                                    DataEntity.ProductLedgers.Remove(item);
                                }
                            }
                            // The line itself is removed only after its serials, scheme and ledger
                            // rows have been dealt with.
                            DataEntity.SalesLineItems.Remove(l);
                        }
                    }
                }

                if (salesSaveEntity.lstSalesLineitem != null)
                {
                    // Line serial numbers are reassigned from 1 in incoming order on every save.
                    // For example, deleting the second of three lines renumbers the third line to
                    // 2.
                    Int32 lineItemSerialNumber = 0;
                    foreach (SalesLineItemEntity salesLineItemCustomEntity in salesSaveEntity.lstSalesLineitem)
                    {
                        lineItemSerialNumber++;
                        SalesLineItem saleslineitem = null;
                        // A stored line is matched only on an edit with a non-empty Id. Otherwise,
                        // or when nothing matches, a new line is created with a new Guid, and the
                        // incoming Id is not kept.
                        if (salesLineItemCustomEntity.Id != Guid.Empty && !isnew)
                        {
                            saleslineitem = sale.SalesLineItems != null ? sale.SalesLineItems.Where(w => w.Id == salesLineItemCustomEntity.Id).FirstOrDefault() : null;
                        }
                        if (saleslineitem == null)
                        {
                            saleslineitem = new SalesLineItem();
                            saleslineitem.Id = Guid.NewGuid();
                            saleslineitem.CreatedBy = UserId;
                            saleslineitem.CreatedOn = DateTime.Now;
                            DataEntity.SalesLineItems.Add(saleslineitem);
                        }
                        saleslineitem.SerialNumber = lineItemSerialNumber;
                        saleslineitem.BatchId = salesLineItemCustomEntity.BatchId;
                        saleslineitem.GodownId = salesLineItemCustomEntity.GodownId;
                        saleslineitem.ChallanItemId = salesLineItemCustomEntity.ChallanItemId;
                        saleslineitem.SalesId = sale.SalesId;
                        saleslineitem.AdditionalDescription = salesLineItemCustomEntity.AdditionalDescription;
                        // Amount and LineItemAmount both take the incoming LineItemAmount. Amount
                        // is later used for the ledger rate and the scheme's OnAmount.
                        saleslineitem.Amount = salesLineItemCustomEntity.LineItemAmount;
                        saleslineitem.LineItemAmount = salesLineItemCustomEntity.LineItemAmount;
                        saleslineitem.TaxableValue = salesLineItemCustomEntity.TaxableValue;
                        saleslineitem.Deal = salesLineItemCustomEntity.Deal;
                        saleslineitem.DealQuantity = salesLineItemCustomEntity.DealQuantity;
                        saleslineitem.Discount1 = salesLineItemCustomEntity.Discount1;
                        saleslineitem.Discount1Amount = salesLineItemCustomEntity.Discount1Amount;
                        saleslineitem.Discount2 = salesLineItemCustomEntity.Discount2;
                        saleslineitem.Discount2Amount = salesLineItemCustomEntity.Discount2Amount;
                        saleslineitem.DiscountAccountId = salesLineItemCustomEntity.DiscountAccountId;
                        saleslineitem.MRP = salesLineItemCustomEntity.MRP;
                        saleslineitem.ProductAccountId = salesLineItemCustomEntity.ProductAccountId;
                        saleslineitem.Rack = salesLineItemCustomEntity.Rack;
                        saleslineitem.Quantity = salesLineItemCustomEntity.Quantity;
                        saleslineitem.PurchaseRate = salesLineItemCustomEntity.PurchaseRate;
                        saleslineitem.SalesRate = salesLineItemCustomEntity.SalesRate;
                        saleslineitem.BulkQuantity = salesLineItemCustomEntity.BulkQuantity;
                        saleslineitem.BulkPurchaseRate = salesLineItemCustomEntity.BulkPurchaseRate;
                        saleslineitem.BulkSalesRate = salesLineItemCustomEntity.BulkSalesRate;
                        saleslineitem.Tax = salesLineItemCustomEntity.Tax;
                        saleslineitem.TaxAccountId = salesLineItemCustomEntity.TaxAccountId;
                        saleslineitem.TaxAmount = salesLineItemCustomEntity.TaxAmount;
                        saleslineitem.Tax2 = salesLineItemCustomEntity.Tax2;
                        saleslineitem.Tax2AccountId = salesLineItemCustomEntity.Tax2AccountId;
                        saleslineitem.Tax2Amount = salesLineItemCustomEntity.Tax2Amount;
                        saleslineitem.Tax3 = salesLineItemCustomEntity.Tax3;
                        saleslineitem.Tax3AccountId = salesLineItemCustomEntity.Tax3AccountId;
                        saleslineitem.Tax3Amount = salesLineItemCustomEntity.Tax3Amount;
                        saleslineitem.PTR = salesLineItemCustomEntity.PTR;
                        saleslineitem.ExciseAmount = salesLineItemCustomEntity.ExciseAmount;
                        saleslineitem.ExciseCess1Amount = salesLineItemCustomEntity.ExciseCess1Amount;
                        saleslineitem.ExciseCess1Per = salesLineItemCustomEntity.ExciseCess1Per;
                        saleslineitem.ExciseCess2Amount = salesLineItemCustomEntity.ExciseCess2Amount;
                        saleslineitem.ExciseCess2Per = salesLineItemCustomEntity.ExciseCess2Per;
                        saleslineitem.ExcisePer = salesLineItemCustomEntity.ExcisePer;
                        saleslineitem.ExcisePurLineItemId = salesLineItemCustomEntity.ExcisePurLineItemId;
                        saleslineitem.ChargePerQty = salesLineItemCustomEntity.ChargePerQty;
                        saleslineitem.ChargePerQtyAmount = salesLineItemCustomEntity.ChargePerQtyAmount;
                        saleslineitem.FixChargeAmount = salesLineItemCustomEntity.FixChargeAmount;
                        saleslineitem.UnitId = salesLineItemCustomEntity.UnitId;
                        // A salesman on the header overrides the line's own salesman. The line
                        // value is used only when the header has none.
                        saleslineitem.SalesManId = salesSaveEntity.salesmanId != null ? salesSaveEntity.salesmanId : salesLineItemCustomEntity.SalesManId;
                        saleslineitem.UpdatedBy = UserId;
                        saleslineitem.UpdatedOn = DateTime.Now;
                        // A scheme row is written only when the line carries a scheme with a
                        // non-empty SchemeId. The existing row is reused or a new one is linked by
                        // SalesLineItemId. With no scheme sent, any stored scheme on the line
                        // stays as it is.
                        if (salesLineItemCustomEntity.SalesSchemeLineItem != null && salesLineItemCustomEntity.SalesSchemeLineItem.SchemeId != Guid.Empty)
                        {
                            SalesSchemeLineItem salesschemelieitem = saleslineitem.SalesSchemeLineItem == null ? new SalesSchemeLineItem() { SalesLineItemId = saleslineitem.Id } : saleslineitem.SalesSchemeLineItem;
                            salesschemelieitem.BuyXXQuantity1 = salesLineItemCustomEntity.SalesSchemeLineItem.BuyXXQuantity1;
                            salesschemelieitem.BuyXXQuantity2 = salesLineItemCustomEntity.SalesSchemeLineItem.BuyXXQuantity2;
                            salesschemelieitem.BuyXXQuantity3 = salesLineItemCustomEntity.SalesSchemeLineItem.BuyXXQuantity3;
                            salesschemelieitem.FlatDiscountAmount = salesLineItemCustomEntity.SalesSchemeLineItem.FlatDiscountAmount;
                            salesschemelieitem.FlatDiscountPercentage = salesLineItemCustomEntity.SalesSchemeLineItem.FlatDiscountPercentage;
                            salesschemelieitem.GetProductId = salesLineItemCustomEntity.SalesSchemeLineItem.GetProductId;
                            salesschemelieitem.GetXDiscount = salesLineItemCustomEntity.SalesSchemeLineItem.GetXDiscount;
                            salesschemelieitem.GetXQuantity1 = salesLineItemCustomEntity.SalesSchemeLineItem.GetXQuantity1;
                            salesschemelieitem.GetXQuantity2 = salesLineItemCustomEntity.SalesSchemeLineItem.GetXQuantity2;
                            // OnAmount is taken from the line amount rather than from the incoming
                            // scheme entity.
                            salesschemelieitem.OnAmount = salesLineItemCustomEntity.LineItemAmount;
                            salesschemelieitem.SchemeId = salesLineItemCustomEntity.SalesSchemeLineItem.SchemeId;
                            saleslineitem.SalesSchemeLineItem = salesschemelieitem;
                        }
                        // Batch serials are passed on only when at least one is sent. An empty or
                        // null list leaves the line's stored serials unchanged.
                        if (salesLineItemCustomEntity.ProductBatchSerials != null && salesLineItemCustomEntity.ProductBatchSerials.Count > 0)
                        {
                            AddUpdateOutwardBatchSerials(saleslineitem.BatchId, saleslineitem.Id, salesLineItemCustomEntity.ProductBatchSerials.ToList());
                        }
                        // A product ledger row is written only for lines not tied to a challan
                        // item. The line's first stored ledger row is passed in so it can be
                        // updated rather than duplicated.
                        if (salesLineItemCustomEntity.ChallanItemId == null || salesLineItemCustomEntity.ChallanItemId == Guid.Empty)
                        {
                            // The ledger quantity is Quantity plus the free quantity taken from
                            // Deal. The rate is Amount divided by Quantity, for example 500 / 4 =
                            // 125, and it is 0 when Quantity is 0 so no division by zero occurs.
                            ProductLedger pl = AddUpdateProductLedger(saleslineitem.ProductLedgers.FirstOrDefault(), saleslineitem.GodownId, sale.VoucherTypeId, sale.SalesId,
                                sale.InvoiceDate, sale.InvoiceNumber, salesLineItemCustomEntity.ProductId, salesLineItemCustomEntity.BatchId, saleslineitem.ProductAccountId
                                , saleslineitem.BulkQuantity, saleslineitem.Quantity + DataTypeConversion.FreeQuantityOnly(saleslineitem.Deal), saleslineitem.Rack, false, saleslineitem.Deal,
                                saleslineitem.UnitId, saleslineitem.BulkPurchaseRate, saleslineitem.PurchaseRate, saleslineitem.BulkSalesRate, saleslineitem.SalesRate, saleslineitem.MRP
                                , saleslineitem.Amount, (saleslineitem.Quantity != 0 ? saleslineitem.Amount / saleslineitem.Quantity : 0), sale.Narration, false
                                );
                            // The line's ledger collection is replaced with a one-item list
                            // holding the row just returned.
                            saleslineitem.ProductLedgers = new List<ProductLedger> { pl };
                        }
                        //Tax Assess Records
                        decimal taxableValue = saleslineitem.TaxableValue;
                        // Without GST, or with GST but no separate GST accounts, one assess record
                        // is written against the line's own tax account. That happens only when
                        // both the account and the amount are present.
                        if (SettingVariables.Business.BusinessTaxType != BusinessTaxTypeEnum.GST || !SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                        {
                            if (saleslineitem.TaxAccountId != null && saleslineitem.TaxAmount != null)
                            {
                                AddUpdateTaxAssessValue(isnew, sale.VoucherId, saleslineitem.Id, taxableValue, saleslineitem.TaxAmount ?? 0, saleslineitem.Tax ?? 0, saleslineitem.TaxAccountId.Value);
                            }
                        }
                        else
                        {
                            // With separate GST accounts, the line's tax account is ignored, and
                            // the posting depends on the sale's IsIntrastateSales flag.
                            if (saleslineitem.TaxAmount != null)
                            {
                                // When IsIntrastateSales is true, the full tax amount and rate go
                                // to the configured IGST account.
                                if (sale.IsIntrastateSales != null && sale.IsIntrastateSales == true)
                                {
                                    AddUpdateTaxAssessValue(isnew, sale.VoucherId, saleslineitem.Id, taxableValue, saleslineitem.TaxAmount ?? 0, saleslineitem.Tax ?? 0,
                                        SettingVariables.Business.BusinessTax.IGSTAccountId.Value);
                                }
                                else
                                {
                                    // In every other case, including a null flag, the amount and
                                    // rate are halved between CGST and SGST. For example,
                                    // TaxAmount 18 at Tax 18 gives two records of 9 at 9 each.
                                    AddUpdateTaxAssessValue(isnew, sale.VoucherId, saleslineitem.Id, taxableValue, (saleslineitem.TaxAmount ?? 0) / 2, (saleslineitem.Tax ?? 0) / 2,
                                        SettingVariables.Business.BusinessTax.CGSTAccountId.Value);
                                    AddUpdateTaxAssessValue(isnew, sale.VoucherId, saleslineitem.Id, taxableValue, (saleslineitem.TaxAmount ?? 0) / 2, (saleslineitem.Tax ?? 0) / 2,
                                        SettingVariables.Business.BusinessTax.SGSTAccountId.Value);
                                }
                            }
                        }
                    }
                }

                // Expenses are saved from the same list that later produces the expense voucher
                // lines.
                AddUpdateSalesExpences(isnew, salesSaveEntity.salesExpenceList, sale.VoucherTypeId, sale.SalesId);

                // The voucher header reuses the sale's id, numbers, date, narration and grand
                // total, so it stays tied to this invoice. Its lines are added below.
                VoucherCustomEntity voucherCustomEntity = new VoucherCustomEntity
                {
                    BusinessId = BusinessId,
                    YearId = YearId,
                    CreatedOn = DateTime.Now,
                    Dated = sale.InvoiceDate,
                    ManualNumber = sale.InvoiceNumber,
                    Narration = sale.Narration,
                    TotalAmount = sale.GrandTotal,
                    UserId = UserId,
                    VoucherId = sale.VoucherId,
                    VoucherNumber = sale.VoucherNumber,
                    VoucherTypeId = sale.VoucherTypeId,
                    SequenceNumber = sale.SequenceNumber,
                    IsInterstate = salesSaveEntity.isIntrastateSales,
                    VoucherLineItems = new List<VoucherLineItemCustomEntity>()
                };
                // With POS payment details, each payment debits its own account. Without them, the
                // customer is debited the full grand total instead.
                if (salesSaveEntity.POSAccountDetails != null && salesSaveEntity.POSAccountDetails.Count > 0)
                {
                    // POS lines are numbered -1, -2, -3 and so on in list order, so they sort
                    // before the sales credit at 0.
                    Int32 serialNumber = 0;
                    foreach (SalesPOSPaymentEntity itemP in salesSaveEntity.POSAccountDetails)
                    {
                        serialNumber--;
                        // A payment row is matched on the incoming SalesId and PayModeId. A new
                        // row is created under this sale's id with the incoming pay mode.
                        SalesPOSPayment sp = this.DataEntity.SalesPOSPayments.Where(w => w.SalesId == itemP.SalesId && w.PayModeId == itemP.PayModeId).FirstOrDefault();
                        if (sp == null)
                        {
                            sp = new SalesPOSPayment()
                            { SalesId = sale.SalesId, PayModeId = itemP.PayModeId };
                            DataEntity.SalesPOSPayments.Add(sp);
                        }
                        sp.AccountId = itemP.AccountId;
                        sp.AmountPaid = itemP.AmountPaid;
                        sp.ReferenceDate = itemP.ReferenceDate;
                        sp.ReferenceNumber = itemP.ReferenceNumber;
                        sp.SequenceNumber = itemP.SequenceNumber;
                        // The payment's reference number becomes the narration of its debit line.
                        VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = itemP.AccountId,
                            Amount = itemP.AmountPaid,
                            BusinessId = BusinessId,
                            DrCr = "Dr",
                            Id = Guid.NewGuid(),
                            Narration = itemP.ReferenceNumber,
                            ParticularAccountId = sale.SalesAccountId,
                            VoucherId = sale.VoucherId,
                            YearId = YearId,
                            SerialNumber = serialNumber
                        };
                        voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                    }
                    // Any positive unpaid balance is debited to the customer. A zero or negative
                    // balance adds no line.
                    if (salesSaveEntity.posBalance > 0)
                    {
                        VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = sale.CustomerId,
                            Amount = salesSaveEntity.posBalance,
                            BusinessId = BusinessId,
                            DrCr = "Dr",
                            Id = Guid.NewGuid(),
                            Narration = sale.Narration,
                            ParticularAccountId = sale.SalesAccountId,
                            VoucherId = sale.VoucherId,
                            YearId = YearId,
                            SerialNumber = -1
                        };
                        voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                    }
                }
                else
                {
                    VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = sale.CustomerId,
                        Amount = sale.GrandTotal,
                        BusinessId = BusinessId,
                        DrCr = "Dr",
                        Id = Guid.NewGuid(),
                        Narration = sale.Narration,
                        ParticularAccountId = sale.SalesAccountId,
                        VoucherId = sale.VoucherId,
                        YearId = YearId,
                        SerialNumber = -1
                    };
                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }
                // The sales account is credited with the line item total only. Tax, excise,
                // charges and credit-side expenses get their own credit lines below, and the
                // discount is debited separately.
                VoucherLineItemCustomEntity vLSCustomEntity = new VoucherLineItemCustomEntity
                {
                    AccountId = sale.SalesAccountId,
                    Amount = sale.LineItemTotal,
                    BusinessId = BusinessId,
                    DrCr = "Cr",
                    Id = Guid.NewGuid(),
                    Narration = sale.Narration,
                    ParticularAccountId = sale.CustomerId,
                    VoucherId = sale.VoucherId,
                    YearId = YearId,
                    SerialNumber = 0
                };
                voucherCustomEntity.VoucherLineItems.Add(vLSCustomEntity);

                // A discount debit needs a discount account plus either a bill discount or a
                // positive line discount. The amount is the line discount plus the bill discount,
                // with a null bill discount counted as 0. For example, 20 + 5 gives 25.
                if (salesSaveEntity.discountAccountId != null && (sale.BillDiscount != null || salesSaveEntity.lineItemTotalDiscount > 0))
                {
                    VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = salesSaveEntity.discountAccountId.Value,
                        Amount = salesSaveEntity.lineItemTotalDiscount + (sale.BillDiscount ?? 0),
                        BusinessId = BusinessId,
                        DrCr = "Dr",
                        Id = Guid.NewGuid(),
                        Narration = sale.Narration,
                        ParticularAccountId = sale.SalesAccountId,
                        VoucherId = sale.VoucherId,
                        YearId = YearId,
                        SerialNumber = 1
                    };
                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }

                // Round-off is posted as an absolute amount. A positive value is credited and a
                // zero or negative value is debited. For example, +0.40 gives Cr 0.40 and -0.30
                // gives Dr 0.30.
                if (salesSaveEntity.roundOffAccountId != null && sale.RoundOffAmount != null)
                {
                    VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = salesSaveEntity.roundOffAccountId.Value,
                        Amount = Math.Abs(sale.RoundOffAmount.Value),
                        BusinessId = BusinessId,
                        DrCr = sale.RoundOffAmount.Value > 0 ? "Cr" : "Dr",
                        Id = Guid.NewGuid(),
                        Narration = sale.Narration,
                        ParticularAccountId = sale.SalesAccountId,
                        VoucherId = sale.VoucherId,
                        YearId = YearId,
                        SerialNumber = 2
                    };
                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }
                // The counter starts at 2 so the first tax, excise, expense or charge line gets 3.
                // This follows the sales credit at 0, the discount at 1 and the round-off at 2.
                Int32 serialnum = 2;
                // Each key of the tax breakup is a tax account credited with its mapped amount.
                // For example, two accounts give serials 3 and 4, and tax2 lines then continue
                // from 5.
                if (salesSaveEntity.taxBreakup != null)
                {
                    foreach (Guid taxaccountid in salesSaveEntity.taxBreakup.Keys)
                    {
                        serialnum++;
                        VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = taxaccountid,
                            Amount = salesSaveEntity.taxBreakup[taxaccountid],
                            BusinessId = BusinessId,
                            DrCr = "Cr",
                            Id = Guid.NewGuid(),
                            Narration = sale.Narration,
                            ParticularAccountId = sale.SalesAccountId,
                            VoucherId = sale.VoucherId,
                            YearId = YearId,
                            SerialNumber = serialnum
                        };
                        voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                    }
                }
                if (salesSaveEntity.tax2Breakup != null)
                {
                    foreach (Guid taxaccountid in salesSaveEntity.tax2Breakup.Keys)
                    {
                        serialnum++;
                        VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = taxaccountid,
                            Amount = salesSaveEntity.tax2Breakup[taxaccountid],
                            BusinessId = BusinessId,
                            DrCr = "Cr",
                            Id = Guid.NewGuid(),
                            Narration = sale.Narration,
                            ParticularAccountId = sale.SalesAccountId,
                            VoucherId = sale.VoucherId,
                            YearId = YearId,
                            SerialNumber = serialnum
                        };
                        voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                    }
                }
                if (salesSaveEntity.tax3Breakup != null)
                {
                    foreach (Guid taxaccountid in salesSaveEntity.tax3Breakup.Keys)
                    {
                        serialnum++;
                        VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = taxaccountid,
                            Amount = salesSaveEntity.tax3Breakup[taxaccountid],
                            BusinessId = BusinessId,
                            DrCr = "Cr",
                            Id = Guid.NewGuid(),
                            Narration = sale.Narration,
                            ParticularAccountId = sale.SalesAccountId,
                            VoucherId = sale.VoucherId,
                            YearId = YearId,
                            SerialNumber = serialnum
                        };
                        voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                    }
                }
                // A set excise account adds three credits in a row: excise, cess 1 and cess 2,
                // each with its own total.
                if (salesSaveEntity.exciseAccountId != null)
                {
                    serialnum++;
                    VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = salesSaveEntity.exciseAccountId.Value,
                        Amount = salesSaveEntity.exciseTotal,
                        BusinessId = BusinessId,
                        DrCr = "Cr",
                        Id = Guid.NewGuid(),
                        Narration = sale.Narration,
                        ParticularAccountId = sale.SalesAccountId,
                        VoucherId = sale.VoucherId,
                        YearId = YearId,
                        SerialNumber = serialnum
                    };
                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                    serialnum++;
                    voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = salesSaveEntity.exciseCess1AccountId.Value,
                        Amount = salesSaveEntity.exciseCess1Total,
                        BusinessId = BusinessId,
                        DrCr = "Cr",
                        Id = Guid.NewGuid(),
                        Narration = sale.Narration,
                        ParticularAccountId = sale.SalesAccountId,
                        VoucherId = sale.VoucherId,
                        YearId = YearId,
                        SerialNumber = serialnum
                    };
                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                    serialnum++;
                    voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = salesSaveEntity.exciseCess2AccountId.Value,
                        Amount = salesSaveEntity.exciseCess2Total,
                        BusinessId = BusinessId,
                        DrCr = "Cr",
                        Id = Guid.NewGuid(),
                        Narration = sale.Narration,
                        ParticularAccountId = sale.SalesAccountId,
                        VoucherId = sale.VoucherId,
                        YearId = YearId,
                        SerialNumber = serialnum
                    };
                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }
                // Each expense is posted as an absolute amount. IsLess expenses are debited and
                // the rest credited. A non-empty expense Id is reused as the line Id.
                if (salesSaveEntity.salesExpenceList != null)
                {
                    foreach (PurchaseSalesExpenceEntity item in salesSaveEntity.salesExpenceList)
                    {
                        serialnum++;
                        VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = item.AccountId,
                            Amount = Math.Abs(item.Amount),
                            BusinessId = BusinessId,
                            DrCr = item.IsLess ? "Dr" : "Cr",
                            Id = item.Id == Guid.Empty ? Guid.NewGuid() : item.Id,
                            Narration = sale.Narration,
                            ParticularAccountId = sale.SalesAccountId,
                            VoucherId = sale.VoucherId,
                            YearId = YearId,
                            SerialNumber = serialnum
                        };
                        voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                        // Each GST account on an expense is checked on its own, and its tax line
                        // follows the expense's side. IGST takes the full tax amount, while CGST
                        // and SGST each take half. For example, TaxAmount 10 gives 5 and 5.
                        if (item.IGSTAccountId != null && item.TaxAmount != 0)
                        {
                            serialnum++;
                            voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                            {
                                AccountId = item.IGSTAccountId.Value,
                                Amount = Math.Abs(item.TaxAmount),
                                BusinessId = BusinessId,
                                DrCr = item.IsLess ? "Dr" : "Cr",
                                Id = Guid.NewGuid(),
                                Narration = sale.Narration,
                                ParticularAccountId = sale.SalesAccountId,
                                VoucherId = sale.VoucherId,
                                YearId = YearId,
                                SerialNumber = serialnum
                            };
                            voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                        }
                        if (item.CGSTAccountId != null && item.TaxAmount != 0)
                        {
                            serialnum++;
                            voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                            {
                                AccountId = item.CGSTAccountId.Value,
                                Amount = Math.Abs(item.TaxAmount / 2),
                                BusinessId = BusinessId,
                                DrCr = item.IsLess ? "Dr" : "Cr",
                                Id = Guid.NewGuid(),
                                Narration = sale.Narration,
                                ParticularAccountId = sale.SalesAccountId,
                                VoucherId = sale.VoucherId,
                                YearId = YearId,
                                SerialNumber = serialnum
                            };
                            voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                        }
                        if (item.SGSTAccountId != null && item.TaxAmount != 0)
                        {
                            serialnum++;
                            voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                            {
                                AccountId = item.SGSTAccountId.Value,
                                Amount = Math.Abs(item.TaxAmount / 2),
                                BusinessId = BusinessId,
                                DrCr = item.IsLess ? "Dr" : "Cr",
                                Id = Guid.NewGuid(),
                                Narration = sale.Narration,
                                ParticularAccountId = sale.SalesAccountId,
                                VoucherId = sale.VoucherId,
                                YearId = YearId,
                                SerialNumber = serialnum
                            };
                            voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                        }
                    }
                }
                // The per-quantity charge total is credited only when its account is set and
                // non-empty.
                if (salesSaveEntity.chargePerQtyAccountId != null && salesSaveEntity.chargePerQtyAccountId.Value != Guid.Empty)
                {
                    serialnum++;
                    VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = salesSaveEntity.chargePerQtyAccountId.Value,
                        Amount = salesSaveEntity.chargePerQtyTotal,
                        BusinessId = BusinessId,
                        DrCr = "Cr",
                        Id = Guid.NewGuid(),
                        Narration = sale.Narration,
                        ParticularAccountId = sale.SalesAccountId,
                        VoucherId = sale.VoucherId,
                        YearId = YearId,
                        SerialNumber = serialnum
                    };
                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }
                // The fixed charge total is credited only when its account is set and non-empty.
                if (salesSaveEntity.fixChargeAccountId != null && salesSaveEntity.fixChargeAccountId.Value != Guid.Empty)
                {
                    serialnum++;
                    VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = salesSaveEntity.fixChargeAccountId.Value,
                        Amount = salesSaveEntity.fixChargeTotal,
                        BusinessId = BusinessId,
                        DrCr = "Cr",
                        Id = Guid.NewGuid(),
                        Narration = sale.Narration,
                        ParticularAccountId = sale.SalesAccountId,
                        VoucherId = sale.VoucherId,
                        YearId = YearId,
                        SerialNumber = serialnum
                    };
                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }

                // The voucher is handed over only after all its lines are built, so it sees the
                // final header values and the complete line set.
                this.AddUpdateVoucher(voucherCustomEntity, false);
                // The changes tracked in DataEntity above are written here. If anything throws
                // earlier, the context is disposed with those changes unsaved.
                base.SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
                // For a new sale this returns the Guid generated above, not the id the caller sent
                // in.
                return salesSaveEntity.salesId;

            }
        }
        #endregion
    }
}
