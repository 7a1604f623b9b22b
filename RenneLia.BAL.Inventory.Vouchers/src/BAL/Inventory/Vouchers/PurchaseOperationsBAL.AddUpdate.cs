/*
 * Builds the stock and accounting record for one supplier invoice inside a single data context. It
 * runs a permission-gated date check, then finds or creates the purchase header by id and hangs
 * the address, excise and other-detail rows off it. Stored line items are reconciled against the
 * incoming list. Each surviving line gets a product ledger row, optional batch serials and tax
 * assessments through helper classes that share the same DataEntity. The header totals, tax
 * dictionaries, expenses, excise and charges then become the debit and credit lines of a voucher
 * whose id is the purchase id. Nothing is written before the final save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BAL.CommonOperations;
using RenneLia.BusinessLayer;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.Enums;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.BAL.Inventory.Vouchers
{
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// Creates or updates one purchase invoice for the current business and year, along with
        /// its address, excise data, line items, batch serials, stock ledger rows, pending bill,
        /// expenses and tax assessments, then posts the ledger voucher and saves everything in a
        /// single SaveChanges. Returns the purchase id, which is also used as the voucher id.
        /// </summary>
        public Guid AddUpdatePurchase(
            Guid purchaseId,
            short voucherTypeId,
            short? formulaId,
            DateTime invoiceDate,
            string invoiceNumber,
            DateTime? orderDate,
            string orderNo,
            Guid supplierId,
            string additionalDescription,
            Guid purchaseAccountId,
            Guid? discountAccountId,
            decimal billDiscount,
            decimal roundOff,
            Guid? roundOffAccountId,
            decimal grandTotal,
            decimal lineItemTotalTax,
            decimal lineItemTotalDiscount,
            string narration,
            bool isCash,
            bool isEstimate,
            decimal lineItemTotal,
            decimal exciseTotal,
            decimal exciseCess1Total,
            decimal exciseCess2Total,
            Guid? exciseAccountId,
            Guid? exciseCess1AccountId,
            bool isIntrastatePurchase,
            Guid? exciseCess2AccountId,
            Guid? salesManId,
            decimal chargePerQtyTotal,
            decimal fixChargeTotal,
            Guid? chargePerQtyAccountId,
            Guid? fixChargeAccountId,
            bool isReverseChargable,
            PurSalesAccountAddressEntity purchaseAccountAddressEntity,
            List<PurchaseLineItemEntity> lstPurchaseLineitem,
            List<PurchaseSalesExpenceEntity> purchaseSalesExpenceList,
            decimal expensesTotal,
            decimal expensesIGSTTotal,
            decimal expensesCGSTTotal,
            decimal expensesSGSTTotal,
            decimal taxRoundOff,
            Dictionary<Guid, decimal> taxBreakup,
            Dictionary<Guid, decimal> tax2Breakup,
            Dictionary<Guid, decimal> tax3Breakup,
            PurchaseExciseEntity purchaseExciseEntity,
            InvoiceOtherDetailEntity purchaseOtherDetailEntity
            )
        {
            //check permissions
            if (GlobalVariables.UserPermissions.ContainsKey(-3007) && GlobalVariables.UserPermissions[-3007])
            {
                // Only the date part is compared, so any time later on today's date is still
                // accepted; the check runs only when permission -3007 is present and true.
                if (invoiceDate.Date > DateTime.Now.Date)
                    throw new Exception("Permission denied. Future date entry now allowed for user.");
            }

            // Every change below goes through this one context and is written by the single
            // SaveChanges at the end, so a throw before that point leaves nothing saved.
            using (InitDataEntity())
            {
                // The lookup matches on PurchaseId alone, not on BusinessId or YearId.
                // SingleOrDefault gives null when no row has this id, which sends control down the
                // insert branch, and it throws if two rows share the id.
                var purchase = DataEntity.Purchases.Where(w => w.PurchaseId == purchaseId).SingleOrDefault();

                // False means the edit path. It becomes true only when no stored row was found,
                // and it is the only record of which path ran, so every helper that must tell the
                // two apart takes it as an argument.
                var isInsert = false;

                // No stored row for this id means insert: keep a caller-supplied id, or mint one
                // when it is Guid.Empty, so the returned id always matches the saved row.
                if (purchase == null)
                {
                    purchaseId = purchaseId == Guid.Empty ? Guid.NewGuid() : purchaseId;

                    // GetMaxVoucherNumber returns the voucher number and fills serialNumber
                    // through its out parameter, both for voucherTypeId. The pair is stored once
                    // on the new header and later reused as the voucher's VoucherNumber and
                    // SequenceNumber.
                    long serialNumber;
                    // Voucher and serial numbers are drawn only on insert; an edit keeps the
                    // numbers the purchase already has.
                    var voucherNumber = GetMaxVoucherNumber(voucherTypeId, out serialNumber);

                    // BusinessId, YearId, CreatedBy and CreatedOn are set only here, so an edit
                    // never moves a purchase to another business or year and never changes its
                    // creation stamp.
                    purchase = new Purchase
                    {
                        BusinessId = BusinessId,
                        YearId = YearId,
                        PurchaseId = purchaseId,
                        VoucherTypeId = voucherTypeId,
                        SerialNumber = serialNumber,
                        VoucherNumber = voucherNumber,
                        CreatedBy = UserId,
                        CreatedOn = DateTime.Now,
                    };

                    // Adding the header to the set makes it a pending insert. The child rows built
                    // below refer to it through purchase.PurchaseId, which already holds the final
                    // id at this point.
                    DataEntity.Purchases.Add(purchase);
                    // isInsert is passed to the pending-bill, expense and tax-assessment helpers
                    // so they know whether earlier rows for this voucher may exist.
                    isInsert = true;
                }

                // Every field from here to UpdatedOn is written on both paths, so an edit
                // overwrites each one with the caller's value. VoucherNumber and SerialNumber are
                // not in this block and stay as they were drawn on insert.
                purchase.VoucherTypeId = voucherTypeId;
                purchase.AdditionalDescription = additionalDescription;
                purchase.BillDiscount = billDiscount;
                purchase.DiscountAccountId = discountAccountId;
                purchase.FormulaId = formulaId;
                purchase.GrandTotal = grandTotal;
                purchase.InvoiceDate = invoiceDate;
                purchase.InvoiceNumber = invoiceNumber;
                purchase.Narration = narration;
                purchase.OrderDate = orderDate;
                purchase.OrderNumber = orderNo;
                purchase.PurchaseAccountId = purchaseAccountId;
                // RoundOff and BillDiscount stored here are read back through purchase when the
                // voucher lines are built, so the header and the voucher use the same figures.
                purchase.RoundOff = roundOff;
                purchase.RoundOffAccountId = roundOffAccountId;
                purchase.SupplierId = supplierId;
                // VoucherId is set to the purchase id, so the voucher and its line items share the
                // purchase's key.
                purchase.VoucherId = purchaseId;
                purchase.LineItemTotal = lineItemTotal;
                // TaxAmount takes lineItemTotalTax as given. The per-account split used for
                // posting arrives separately through the three tax dictionaries and is not derived
                // from this total.
                purchase.TaxAmount = lineItemTotalTax;
                purchase.IsIntrastatePurchase = isIntrastatePurchase;
                purchase.SalesManId = salesManId;
                purchase.IsReverseChargable = isReverseChargable;
                purchase.ChargePerQtyTotalAmount = chargePerQtyTotal;
                purchase.FixChargeTotalAmount = fixChargeTotal;
                // The expense totals are stored as passed and are not recomputed here from
                // purchaseSalesExpenceList, even though that list drives the expense voucher lines
                // further down.
                purchase.ExpensesTotal = expensesTotal;
                purchase.ExpensesIGSTTotal = expensesIGSTTotal;
                purchase.ExpensesCGSTTotal = expensesCGSTTotal;
                purchase.ExpensesSGSTTotal = expensesSGSTTotal;
                purchase.TaxRoundOffValue = taxRoundOff;
                // UpdatedBy and UpdatedOn are stamped on every save, including the first, so on
                // insert they sit next to the Created values set moments earlier.
                purchase.UpdatedBy = UserId;
                purchase.UpdatedOn = DateTime.Now;

                // A null entity leaves any stored other-detail row as it is; nothing is removed
                // when the caller stops sending it.
                if (purchaseOtherDetailEntity != null)
                {
                    // The returned other-detail row is linked to this purchase after the helper
                    // call, so the link holds whether the helper created the row or found an
                    // existing one.
                    var otherdetail = AddUpdateInvoiceOtherDetails(purchaseOtherDetailEntity);
                    otherdetail.PurchaseId = purchase.PurchaseId;
                }

                // A null address entity leaves the stored address untouched, so a caller that
                // omits it on edit keeps the old address.
                if (purchaseAccountAddressEntity != null)
                {
                    // purAdd starts as the stored address, so when one exists the assignments
                    // below edit that tracked row in place instead of building a second one.
                    var purAdd = purchase.PurchaseAccountAddress;

                    // A new address row is created only when the purchase has none; otherwise the
                    // existing row is overwritten field by field.
                    if (purchase.PurchaseAccountAddress == null)
                    {
                        purAdd = new PurchaseAccountAddress
                        {
                            PurchaseId = purchase.PurchaseId,
                        };
                    }

                    // Every field is copied from the entity, nulls included, so a blank value sent
                    // by the caller clears the stored value rather than being skipped.
                    purAdd.Address1 = purchaseAccountAddressEntity.Address1;
                    purAdd.Address2 = purchaseAccountAddressEntity.Address2;
                    purAdd.CashName = purchaseAccountAddressEntity.CashName;
                    purAdd.City = purchaseAccountAddressEntity.City;
                    purAdd.CSTNumber = purchaseAccountAddressEntity.CSTNumber;
                    purAdd.DealerTypeId = purchaseAccountAddressEntity.DealerTypeId;
                    purAdd.LstVatNumber = purchaseAccountAddressEntity.LstVatNumber;
                    purAdd.PanITNumber = purchaseAccountAddressEntity.PanITNumber;
                    purAdd.Phone1 = purchaseAccountAddressEntity.Phone1;
                    purAdd.Phone2 = purchaseAccountAddressEntity.Phone2;
                    purAdd.PinCode = purchaseAccountAddressEntity.PinCode;
                    purAdd.StateId = purchaseAccountAddressEntity.StateId;
                    purAdd.License1 = purchaseAccountAddressEntity.License1;
                    purAdd.License2 = purchaseAccountAddressEntity.License2;
                    purAdd.ShipAddress1 = purchaseAccountAddressEntity.ShipAddress1;
                    purAdd.ShipAddress2 = purchaseAccountAddressEntity.ShipAddress2;
                    purAdd.ShipDisplayName = purchaseAccountAddressEntity.ShipDisplayName;
                    purAdd.ShipCity = purchaseAccountAddressEntity.ShipCity;
                    purAdd.ShipGSTIN = purchaseAccountAddressEntity.ShipGSTIN;
                    purAdd.ShipPAN = purchaseAccountAddressEntity.ShipPAN;
                    purAdd.ShipPhone1 = purchaseAccountAddressEntity.ShipPhone1;
                    purAdd.ShipPhone2 = purchaseAccountAddressEntity.ShipPhone2;
                    purAdd.ShipPinCode = purchaseAccountAddressEntity.ShipPinCode;
                    purAdd.ShipStateId = purchaseAccountAddressEntity.ShipStateId;
                    // SeperateShipAddress is copied as sent, and the Ship fields above are stored
                    // whatever its value is.
                    purAdd.SeperateShipAddress = purchaseAccountAddressEntity.SeperateShipAddress;

                    // Assigning the navigation attaches a newly built row to the purchase. When
                    // the row already existed, this sets the same object back.
                    purchase.PurchaseAccountAddress = purAdd;
                }

                // As with the address, a null excise entity leaves the stored excise header
                // unchanged rather than deleting it.
                if (purchaseExciseEntity != null)
                {
                    var purExe = purchase.PurchaseExcise;

                    // The excise header keeps its CreatedBy and CreatedOn from the first save;
                    // only the Updated fields change on later edits.
                    if (purchase.PurchaseExcise == null)
                    {
                        purExe = new PurchaseExcise
                        {
                            PurchaseId = purchase.PurchaseId,
                            CreatedBy = UserId,
                            CreatedOn = DateTime.Now,
                        };
                    }

                    // Consignee and RG fields are copied wholesale, so any value missing from the
                    // entity becomes null or default on the stored row.
                    purExe.ConsigneeAddress1 = purchaseExciseEntity.ConsigneeAddress1;
                    purExe.ConsigneeAddress2 = purchaseExciseEntity.ConsigneeAddress2;
                    purExe.ConsigneeAddress3 = purchaseExciseEntity.ConsigneeAddress3;
                    purExe.ConsigneeCommisionrate = purchaseExciseEntity.ConsigneeCommisionrate;
                    purExe.ConsigneeCSTNo = purchaseExciseEntity.ConsigneeCSTNo;
                    purExe.ConsigneeDivision = purchaseExciseEntity.ConsigneeDivision;
                    purExe.ConsigneeExciseNo = purchaseExciseEntity.ConsigneeExciseNo;
                    purExe.ConsigneeName = purchaseExciseEntity.ConsigneeName;
                    purExe.ConsigneeRange = purchaseExciseEntity.ConsigneeRange;
                    purExe.ConsigneeTinNo = purchaseExciseEntity.ConsigneeTinNo;
                    purExe.RG23DNumber = purchaseExciseEntity.RG23DNumber;
                    purExe.SupplierAssessableValue = purchaseExciseEntity.SupplierAssessableValue;
                    purExe.SupplierRG23D = purchaseExciseEntity.SupplierRG23D;
                    purExe.UpdatedOn = DateTime.Now;
                    purExe.UpdatedBy = UserId;

                    // For a new row, PurchaseId was already set in the initializer, so the key and
                    // the navigation agree.
                    purchase.PurchaseExcise = purExe;
                }

                // The pending bill is recorded at the full grand total against the supplier, with
                // the invoice number and date.
                AddUpdatePendingBill(isInsert, purchase.PurchaseId, purchase.VoucherTypeId, purchase.PurchaseId, purchase.SupplierId, purchase.InvoiceDate, purchase.InvoiceNumber, null, purchase.GrandTotal, false, false);

                // Expenses are saved before the line items, from the same list that is later
                // turned into voucher lines. isInsert again tells the helper which path ran.
                AddUpdatePurchaseExpences(isInsert, purchaseSalesExpenceList, purchase.VoucherTypeId, purchase.PurchaseId);

                // Both helpers receive this method's DataEntity along with the user, business and
                // year. The ledger and tax rows they add or change therefore go out in the same
                // final SaveChanges as the header.
                var productLedgerOperationsBAL = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);
                var taxAssessOperationsBAL = new TaxAssessOperationsBAL(DataEntity, UserId, BusinessId, YearId);

                // On insert the header has just been created, so this deletion pass has stored
                // lines to work on only when editing.
                if (purchase.PurchaseLineItems != null)
                {
                    // Stored line items whose ids are missing from the incoming list count as
                    // deleted. This runs before the incoming items are applied, so items added in
                    // this call are never picked up here.
                    var deletedPLIList = purchase.PurchaseLineItems.Where(w => !lstPurchaseLineitem.Select(s => s.PurLineItemId).Contains(w.PurLineItemId)).ToList();

                    if (deletedPLIList != null)
                    {
                        // For each stale line, its excise detail and ledger rows are removed and
                        // its serials detached before the line itself is removed. No dependent row
                        // is left pointing at a deleted line.
                        foreach (var purchaseLineItem in deletedPLIList)
                        {
                            // The per-line excise detail is removed through its own set rather
                            // than left behind without its line.
                            if (purchaseLineItem.PurchaseItemExciseDetail != null)
                                DataEntity.PurchaseItemExciseDetails.Remove(purchaseLineItem.PurchaseItemExciseDetail);

                            if (purchaseLineItem.ProductLedgers != null && purchaseLineItem.ProductLedgers.Count > 0)
                            {
                                // ToList takes a copy first, because removing ledgers while
                                // iterating the navigation collection would change it during the
                                // loop.
                                foreach (var ledger in purchaseLineItem.ProductLedgers.ToList())
                                    DataEntity.ProductLedgers.Remove(ledger);
                            }

                            if (purchaseLineItem.ProductBatchSerials != null)
                            {
                                foreach (var productBatchSerial in purchaseLineItem.ProductBatchSerials)
                                {
                                    // Batch serials of a deleted line are detached and marked out
                                    // rather than removed, so the serial records themselves stay.
                                    productBatchSerial.PurLineItemId = null;
                                    productBatchSerial.IsOut = true;
                                }
                            }

                            // Removal from the context's set takes effect only at SaveChanges,
                            // together with everything else.
                            DataEntity.PurchaseLineItems.Remove(purchaseLineItem);
                        }
                    }
                }

                // With a null list, no line is created or updated, so this save produces no ledger
                // rows, serials or tax assessments.
                if (lstPurchaseLineitem != null)
                {
                    // The counter lives outside the loop and restarts at 0 on every call, so the
                    // first incoming line always gets 1.
                    var sNumber = 0;

                    foreach (var purchaseLineItemCustomEntity in lstPurchaseLineitem)
                    {
                        // Serial numbers follow the order of the incoming list, starting at 1, and
                        // are reassigned on every save.
                        sNumber++;

                        // Starting from null lets the block below treat an empty id and a failed
                        // lookup the same way.
                        PurchaseLineItem purchaseLineItem = null;

                        // An empty id means a new line. A non-empty id that matches no stored line
                        // also creates a new line under that same id.
                        if (purchaseLineItemCustomEntity.PurLineItemId != Guid.Empty)
                            purchaseLineItem = purchase.PurchaseLineItems != null ? purchase.PurchaseLineItems.Where(w => w.PurLineItemId == purchaseLineItemCustomEntity.PurLineItemId).FirstOrDefault() : null;

                        // A new line gets its Created stamps only here; an existing line keeps its
                        // first values.
                        if (purchaseLineItem == null)
                        {
                            purchaseLineItem = new PurchaseLineItem()
                            {
                                PurLineItemId = purchaseLineItemCustomEntity.PurLineItemId == Guid.Empty ? Guid.NewGuid() : purchaseLineItemCustomEntity.PurLineItemId,
                                CreatedBy = UserId,
                                CreatedOn = DateTime.Now,
                            };

                            // The new line is added to the set so it is inserted at save time. Its
                            // PurchaseId is assigned just below, with the shared field copy.
                            DataEntity.PurchaseLineItems.Add(purchaseLineItem);
                        }

                        // For an incoming list of three lines, the serial numbers written are 1, 2
                        // and 3 in list order, even if a stored line used to hold a different
                        // number.
                        purchaseLineItem.SerialNumber = sNumber;

                        // Writing PurchaseId on every pass ties both new and reused lines to this
                        // header. For a reused line the value is unchanged.
                        purchaseLineItem.PurchaseId = purchase.PurchaseId;
                        purchaseLineItem.BatchId = purchaseLineItemCustomEntity.BatchId;
                        // Cost per unit comes from the line total, not the rate, so discounts,
                        // taxes and charges in the total are spread over the quantity. For
                        // example, a total of 1,180 over 10 units gives 118; a quantity of 0 gives
                        // 0 to avoid dividing by zero.
                        purchaseLineItem.ActualCostPerQty = purchaseLineItemCustomEntity.Quantity != 0 ? (purchaseLineItemCustomEntity.TotalAmount / purchaseLineItemCustomEntity.Quantity) : 0;
                        purchaseLineItem.AdditionalDescription = purchaseLineItemCustomEntity.AdditionalDescription;
                        // The fields from here to UnitId are copied straight from the incoming
                        // line, nulls included, so after each save the stored line mirrors the
                        // caller's values.
                        purchaseLineItem.Amount = purchaseLineItemCustomEntity.Amount;
                        purchaseLineItem.TaxableValue = purchaseLineItemCustomEntity.TaxableValue;
                        purchaseLineItem.Deal = purchaseLineItemCustomEntity.Deal;
                        purchaseLineItem.DealQuantity = purchaseLineItemCustomEntity.DealQuantity;
                        purchaseLineItem.Discount1 = purchaseLineItemCustomEntity.Discount1;
                        purchaseLineItem.Discount1Amount = purchaseLineItemCustomEntity.Discount1Amount;
                        purchaseLineItem.Discount2 = purchaseLineItemCustomEntity.Discount2;
                        purchaseLineItem.Discount2Amount = purchaseLineItemCustomEntity.Discount2Amount;
                        purchaseLineItem.Discount3 = purchaseLineItemCustomEntity.Discount3;
                        purchaseLineItem.Discount3Amount = purchaseLineItemCustomEntity.Discount3Amount;
                        purchaseLineItem.DiscountAccountId = purchaseLineItemCustomEntity.DiscountAccountId;
                        purchaseLineItem.ExcisePer = purchaseLineItemCustomEntity.ExcisePer;
                        purchaseLineItem.ExciseAmount = purchaseLineItemCustomEntity.ExciseAmount;
                        purchaseLineItem.ExciseCess1Amount = purchaseLineItemCustomEntity.ExciseCess1Amount;
                        purchaseLineItem.ExciseCess1Per = purchaseLineItemCustomEntity.ExciseCess1Per;
                        purchaseLineItem.ExciseCess2Amount = purchaseLineItemCustomEntity.ExciseCess2Amount;
                        purchaseLineItem.ExciseCess2Per = purchaseLineItemCustomEntity.ExciseCess2Per;
                        purchaseLineItem.GodownId = purchaseLineItemCustomEntity.GodownId;
                        purchaseLineItem.MRP = purchaseLineItemCustomEntity.MRP;
                        purchaseLineItem.ProductAccountId = purchaseLineItemCustomEntity.ProductAccountId;
                        purchaseLineItem.Rack = purchaseLineItemCustomEntity.Rack;
                        purchaseLineItem.PurchaseRate = purchaseLineItemCustomEntity.PurchaseRate;
                        purchaseLineItem.Quantity = purchaseLineItemCustomEntity.Quantity;
                        purchaseLineItem.SalesRate = purchaseLineItemCustomEntity.SalesRate;
                        purchaseLineItem.BulkPurchaseRate = purchaseLineItemCustomEntity.BulkPurchaseRate;
                        purchaseLineItem.BulkQuantity = purchaseLineItemCustomEntity.BulkQuantity;
                        purchaseLineItem.BulkSalesRate = purchaseLineItemCustomEntity.BulkSalesRate;
                        purchaseLineItem.ChargePerQty = purchaseLineItemCustomEntity.ChargePerQty;
                        purchaseLineItem.ChargePerQtyAmount = purchaseLineItemCustomEntity.ChargePerQtyAmount;
                        purchaseLineItem.FixChargeAmount = purchaseLineItemCustomEntity.FixChargeAmount;
                        // Tax, Tax2 and Tax3 each carry a rate, an account and an amount. In this
                        // method only Tax, TaxAccountId and TaxAmount feed the per-line assessment
                        // below. Tax2 and Tax3 reach the voucher only through the breakup
                        // dictionaries.
                        purchaseLineItem.Tax = purchaseLineItemCustomEntity.Tax;
                        purchaseLineItem.TaxAccountId = purchaseLineItemCustomEntity.TaxAccountId;
                        purchaseLineItem.TaxAmount = purchaseLineItemCustomEntity.TaxAmount;
                        purchaseLineItem.Tax2 = purchaseLineItemCustomEntity.Tax2;
                        purchaseLineItem.Tax2AccountId = purchaseLineItemCustomEntity.Tax2AccountId;
                        purchaseLineItem.Tax2Amount = purchaseLineItemCustomEntity.Tax2Amount;
                        purchaseLineItem.Tax3 = purchaseLineItemCustomEntity.Tax3;
                        purchaseLineItem.Tax3AccountId = purchaseLineItemCustomEntity.Tax3AccountId;
                        purchaseLineItem.Tax3Amount = purchaseLineItemCustomEntity.Tax3Amount;
                        // TotalAmount stored here is the same figure used above for
                        // ActualCostPerQty, so the stored cost per unit and the stored total
                        // agree.
                        purchaseLineItem.TotalAmount = purchaseLineItemCustomEntity.TotalAmount;
                        purchaseLineItem.UnitId = purchaseLineItemCustomEntity.UnitId;

                        // The Updated stamps change on every save for every line in the list,
                        // whether or not its values changed.
                        purchaseLineItem.UpdatedBy = UserId;
                        purchaseLineItem.UpdatedOn = DateTime.Now;

                        // A null detail on the incoming line leaves any stored detail unchanged.
                        // Stale detail is removed only when the whole line is deleted.
                        if (purchaseLineItemCustomEntity.PurchaseItemExciseDetail != null)
                        {
                            // plExcise starts as the stored detail, so when one exists the copies
                            // below update it in place.
                            var plExcise = purchaseLineItem.PurchaseItemExciseDetail;

                            // Per-line excise detail is created only when missing and is keyed by
                            // the line item id.
                            if (purchaseLineItem.PurchaseItemExciseDetail == null)
                            {
                                plExcise = new PurchaseItemExciseDetail
                                {
                                    LineItemId = purchaseLineItem.PurLineItemId,
                                };
                            }

                            // Every excise field is overwritten from the incoming detail, so a
                            // value the caller drops is cleared here as well.
                            plExcise.ADIPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ADIPer;
                            plExcise.ADIValue1 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ADIValue1;
                            plExcise.ADIValue2 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ADIValue2;
                            plExcise.AssesableValue = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.AssesableValue;
                            plExcise.BasicCustomCessPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicCustomCessPer;
                            plExcise.BasicCustomCessValue = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicCustomCessValue;
                            plExcise.BasicCustomDutyPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicCustomDutyPer;
                            plExcise.BasicCustomDutyValue = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicCustomDutyValue;
                            plExcise.BasicRate = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicRate;
                            plExcise.Certificate = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.Certificate;
                            plExcise.CessPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CessPer;
                            plExcise.CessValue1 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CessValue1;
                            plExcise.CessValue2 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CessValue2;
                            plExcise.CVDPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CVDPer;
                            plExcise.CVDValue1 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CVDValue1;
                            plExcise.CVDValue2 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CVDValue2;
                            plExcise.HECPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.HECPer;
                            plExcise.HECValue1 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.HECValue1;
                            plExcise.HECValue2 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.HECValue2;
                            plExcise.InvoiceDate = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.InvoiceDate;
                            plExcise.InvoiceNumber = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.InvoiceNumber;
                            plExcise.InvoiceTime = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.InvoiceTime;
                            plExcise.ItemName = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ItemName;
                            plExcise.LandingChargePer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.LandingChargePer;
                            plExcise.LandingChargeValue = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.LandingChargeValue;
                            plExcise.LotNumber = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.LotNumber;
                            plExcise.Manufacturer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.Manufacturer;
                            plExcise.NetAmount = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.NetAmount;
                            plExcise.OtherCharges = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.OtherCharges;
                            plExcise.OurRGNo = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.OurRGNo;
                            plExcise.Quantity = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.Quantity;
                            plExcise.ReceiveForm = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ReceiveForm;
                            plExcise.SupplierRGNo = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.SupplierRGNo;
                            plExcise.TarrifNumber = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.TarrifNumber;

                            // The assignment links a newly built detail to the line. For an
                            // existing detail it sets the same object back.
                            purchaseLineItem.PurchaseItemExciseDetail = plExcise;
                        }

                        // product ledger
                        var productLedger = productLedgerOperationsBAL.AddUpdateProductLedger(purchaseLineItem.ProductLedgers.FirstOrDefault(),//adding only one record instead of list
                                   purchaseLineItem.GodownId,
                                   purchase.VoucherTypeId,
                                   purchase.PurchaseId,
                                   purchase.InvoiceDate,
                                   purchase.InvoiceNumber,
                                   purchaseLineItemCustomEntity.ProductId,
                                   purchaseLineItem.BatchId,
                                   purchaseLineItem.ProductAccountId,
                                   purchaseLineItem.BulkQuantity,
                                   purchaseLineItem.Quantity + DataTypeConversion.FreeQuantityOnly(purchaseLineItem.Deal),
                                   purchaseLineItemCustomEntity.Rack,
                                   true,
                                   purchaseLineItem.Deal,
                                   purchaseLineItem.UnitId,
                                   purchaseLineItem.BulkPurchaseRate,
                                   purchaseLineItem.PurchaseRate,
                                   purchaseLineItem.BulkSalesRate,
                                   purchaseLineItem.SalesRate,
                                   purchaseLineItem.MRP,
                                   purchaseLineItem.Amount,
                                   purchaseLineItem.ActualCostPerQty,
                                   purchase.Narration,
                                   false
                                   );
                        // The ledger call just above is handed the line's first stored ledger row,
                        // or null. Its quantity is Quantity plus the free quantity that
                        // DataTypeConversion.FreeQuantityOnly reads from Deal, so paid and free
                        // units are passed together. For example, if FreeQuantityOnly yields 1 for
                        // the line's Deal, a Quantity of 10 is passed as 11.
                        if (purchaseLineItemCustomEntity.ProductBatchSerials != null && purchaseLineItemCustomEntity.ProductBatchSerials.Count > 0)
                        {
                            // Inward serials are attached to the line's batch only when the
                            // incoming line carries at least one serial.
                            AddUpdateInwardBatchSerials(purchaseLineItem.BatchId, purchaseLineItem.PurLineItemId, purchaseLineItemCustomEntity.ProductBatchSerials.ToList());
                        }

                        // The navigation list is replaced with the single ledger row returned
                        // above, so each line keeps exactly one product ledger.
                        var lst = new List<ProductLedger>();
                        // After this replacement, any further ledger rows the line held are no
                        // longer in its navigation list; the list holds just the row the helper
                        // returned.
                        lst.Add(productLedger);
                        purchaseLineItem.ProductLedgers = lst;

                        // tax assess
                        var lineItemTaxableAmount = ((decimal)purchaseLineItem.Quantity * purchaseLineItem.PurchaseRate) - (purchaseLineItem.Discount1Amount ?? 0) - (purchaseLineItem.Discount2Amount ?? 0) - (purchaseLineItem.Discount3Amount ?? 0);

                        // Tax is assessed against the line's own tax account unless the business
                        // uses GST with separate GST accounts. In that case the configured IGST,
                        // CGST and SGST accounts are used instead.
                        if (SettingVariables.Business.BusinessTaxType != BusinessTaxTypeEnum.GST || !SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                        {
                            // A line that has no tax account or no tax amount gets no assessment
                            // on this path.
                            if (purchaseLineItem.TaxAccountId != null && purchaseLineItem.TaxAmount != null)
                                taxAssessOperationsBAL.AddUpdateTaxAssessValue(isInsert, purchase.VoucherId, purchaseLineItem.PurLineItemId, lineItemTaxableAmount, purchaseLineItem.TaxAmount.Value, purchaseLineItem.Tax ?? 0, purchaseLineItem.TaxAccountId.Value);
                        }
                        else
                        {
                            // The taxable amount used for every assessment is quantity times
                            // purchase rate, less the three line discounts, with a null discount
                            // counted as 0. For example, 10 at 100 with discounts of 50 and 20
                            // gives 930. Charges, excise and Deal free units are not part of it.
                            // On this GST path a null TaxAmount skips the line, and the line's own
                            // TaxAccountId is not consulted.
                            if (purchaseLineItem.TaxAmount != null)
                            {
                                // When IsIntrastatePurchase is true, the full tax amount and rate
                                // go to the IGST account from settings, whose Value read needs
                                // that account to be configured. A null flag takes the other
                                // branch.
                                if (purchase.IsIntrastatePurchase != null && purchase.IsIntrastatePurchase.Value) // Interstate
                                {
                                    taxAssessOperationsBAL.AddUpdateTaxAssessValue(isInsert, purchase.VoucherId, purchaseLineItem.PurLineItemId, lineItemTaxableAmount, purchaseLineItem.TaxAmount.Value, purchaseLineItem.Tax ?? 0, SettingVariables.Business.BusinessTax.IGSTAccountId.Value);
                                }
                                else // Intrastate
                                {
                                    // On the branch the code labels Intrastate, the tax amount and
                                    // rate are split evenly between CGST and SGST. For example,
                                    // 180 at 18% becomes 90 at 9% for each.
                                    taxAssessOperationsBAL.AddUpdateTaxAssessValue(isInsert, purchase.VoucherId, purchaseLineItem.PurLineItemId, lineItemTaxableAmount, (purchaseLineItem.TaxAmount ?? 0) / 2, (purchaseLineItem.Tax ?? 0) / 2, SettingVariables.Business.BusinessTax.CGSTAccountId.Value);
                                    // Both halves are assessed against the same line id and the
                                    // full taxable amount, so a line on this branch ends with two
                                    // assessments, one per account. Decimal division keeps odd
                                    // amounts exact, so 180.01 splits into 90.005 each.
                                    taxAssessOperationsBAL.AddUpdateTaxAssessValue(isInsert, purchase.VoucherId, purchaseLineItem.PurLineItemId, lineItemTaxableAmount, (purchaseLineItem.TaxAmount ?? 0) / 2, (purchaseLineItem.Tax ?? 0) / 2, SettingVariables.Business.BusinessTax.SGSTAccountId.Value);
                                }
                            }
                        }
                    }
                }

                // The voucher is assembled in memory as a custom entity and handed over in one
                // call once every line has been added.
                var voucherOperationsBAL = new VoucherOperationsBAL(EstimateTypeEnum.None, UserId, BusinessId, YearId);

                // The voucher reuses the purchase's identity. VoucherId, VoucherNumber, type and
                // SequenceNumber come from the header, Dated and ManualNumber from the invoice
                // date and number, and TotalAmount from GrandTotal.
                var v = new VoucherCustomEntity
                {
                    BusinessId = BusinessId,
                    YearId = YearId,
                    CreatedOn = DateTime.Now,
                    Dated = purchase.InvoiceDate,
                    ManualNumber = purchase.InvoiceNumber,
                    Narration = purchase.Narration,
                    TotalAmount = purchase.GrandTotal,
                    UserId = UserId,
                    VoucherId = purchase.VoucherId,
                    VoucherNumber = purchase.VoucherNumber,
                    VoucherTypeId = purchase.VoucherTypeId,
                    ParentVchTypeId = 1,
                    SequenceNumber = purchase.SerialNumber,
                    IsInterstate = isIntrastatePurchase,
                    VoucherLineItems = new List<VoucherLineItemCustomEntity>(),
                };

                // The supplier is credited with the grand total; every other line below must add
                // up to match it for the voucher to balance.
                var vlEntity = new VoucherLineItemCustomEntity
                {
                    AccountId = purchase.SupplierId,
                    Amount = purchase.GrandTotal,
                    BusinessId = BusinessId,
                    DrCr = "Cr",
                    Id = Guid.NewGuid(),
                    Narration = purchase.Narration,
                    ParticularAccountId = purchase.PurchaseAccountId,
                    VoucherId = purchase.VoucherId,
                    YearId = YearId,
                    SerialNumber = -1,
                };

                // SerialNumber -1 puts the supplier line ahead of all the others, which run from 0
                // upward.
                v.VoucherLineItems.Add(vlEntity);

                // The purchase account is debited with LineItemTotal and names the supplier as its
                // particular account. This mirrors the supplier line, whose particular account is
                // the purchase account.
                var plVlEntity = new VoucherLineItemCustomEntity
                {
                    AccountId = purchase.PurchaseAccountId,
                    Amount = purchase.LineItemTotal,
                    BusinessId = BusinessId,
                    DrCr = "Dr",
                    Id = Guid.NewGuid(),
                    Narration = purchase.Narration,
                    ParticularAccountId = purchase.SupplierId,
                    VoucherId = purchase.VoucherId,
                    YearId = YearId,
                    SerialNumber = 0,
                };

                // For example, with LineItemTotal 1,000, a discount credit of 50, tax debits of 90
                // and no other lines, the grand total must be 1,040, because debits of 1,000 plus
                // 90 equal credits of 1,040 plus 50.
                v.VoucherLineItems.Add(plVlEntity);

                // Line discounts and the bill discount are posted together as one credit to the
                // discount account. A null bill discount counts as 0.
                if (discountAccountId != null && (purchase.BillDiscount != null || lineItemTotalDiscount > 0))
                {
                    // Serial number 1 belongs to this line. When the line is skipped, no other
                    // line takes 1.
                    vlEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = discountAccountId.Value,
                        Amount = lineItemTotalDiscount + (purchase.BillDiscount ?? 0),
                        BusinessId = BusinessId,
                        DrCr = "Cr",
                        Id = Guid.NewGuid(),
                        Narration = purchase.Narration,
                        ParticularAccountId = purchase.PurchaseAccountId,
                        VoucherId = purchase.VoucherId,
                        YearId = YearId,
                        SerialNumber = 1,
                    };

                    v.VoucherLineItems.Add(vlEntity);
                }

                // The sign decides the side. A round-off of 0.40 posts a debit of 0.40, and -0.30
                // posts a credit of 0.30. Exactly 0 posts a credit of 0, because only values above
                // zero become debits.
                if (roundOffAccountId != null && purchase.RoundOff != null)
                {
                    vlEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = roundOffAccountId.Value,
                        Amount = Math.Abs(purchase.RoundOff.Value),
                        BusinessId = BusinessId,
                        DrCr = purchase.RoundOff.Value > 0 ? "Dr" : "Cr",
                        Id = Guid.NewGuid(),
                        Narration = purchase.Narration,
                        ParticularAccountId = purchase.PurchaseAccountId,
                        VoucherId = purchase.VoucherId,
                        YearId = YearId,
                        SerialNumber = 2,
                    };

                    v.VoucherLineItems.Add(vlEntity);
                }

                // i starts at 2 because -1 to 2 are taken by the fixed lines, and each later line
                // increments before use, so the first tax line gets 3. For example, two taxBreakup
                // keys and one tax2Breakup key get 3, 4 and 5, and the next line gets 6.
                int i = 2;

                // Each tax dictionary adds one debit per account key, so each account's amount
                // must already be totalled by the caller.
                if (taxBreakup != null)
                {
                    // A key whose amount is 0 still adds a line; no amount is filtered out here.
                    foreach (var taxAccountId in taxBreakup.Keys)
                    {
                        i++;
                        vlEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = taxAccountId,
                            Amount = taxBreakup[taxAccountId],
                            BusinessId = BusinessId,
                            DrCr = "Dr",
                            Id = Guid.NewGuid(),
                            Narration = purchase.Narration,
                            ParticularAccountId = purchase.PurchaseAccountId,
                            VoucherId = purchase.VoucherId,
                            YearId = YearId,
                            SerialNumber = i,
                        };

                        v.VoucherLineItems.Add(vlEntity);
                    }
                }

                // tax2Breakup follows the same pattern and continues the numbering from where
                // taxBreakup stopped.
                if (tax2Breakup != null)
                {
                    foreach (var taxAccountId in tax2Breakup.Keys)
                    {
                        i++;
                        vlEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = taxAccountId,
                            Amount = tax2Breakup[taxAccountId],
                            BusinessId = BusinessId,
                            DrCr = "Dr",
                            Id = Guid.NewGuid(),
                            Narration = purchase.Narration,
                            ParticularAccountId = purchase.PurchaseAccountId,
                            VoucherId = purchase.VoucherId,
                            YearId = YearId,
                            SerialNumber = i,
                        };

                        v.VoucherLineItems.Add(vlEntity);
                    }
                }

                // tax3Breakup works the same way. None of the three dictionaries has to be
                // present, and a null dictionary adds nothing.
                if (tax3Breakup != null)
                {
                    foreach (var taxAccountId in tax3Breakup.Keys)
                    {
                        i++;
                        vlEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = taxAccountId,
                            Amount = tax3Breakup[taxAccountId],
                            BusinessId = BusinessId,
                            DrCr = "Dr",
                            Id = Guid.NewGuid(),
                            Narration = purchase.Narration,
                            ParticularAccountId = purchase.PurchaseAccountId,
                            VoucherId = purchase.VoucherId,
                            YearId = YearId,
                            SerialNumber = i,
                        };

                        v.VoucherLineItems.Add(vlEntity);
                    }
                }

                // Each expense gives one line on its own account plus up to three tax lines, all
                // on the side chosen by IsLess. For example, an expense of 100 marked IsLess, with
                // a tax of 18 and both CGST and SGST accounts, gives credits of 100, 9 and 9.
                if (purchaseSalesExpenceList != null)
                {
                    foreach (var purchaseSalesExpenceEntity in purchaseSalesExpenceList)
                    {
                        i++;
                        // Math.Abs drops any sign on the amount, so only IsLess decides the side.
                        // A negative amount without IsLess is still posted as a debit. A non-empty
                        // expense Id is reused as the voucher line id.
                        vlEntity = new VoucherLineItemCustomEntity
                        {
                            AccountId = purchaseSalesExpenceEntity.AccountId,
                            Amount = Math.Abs(purchaseSalesExpenceEntity.Amount),
                            BusinessId = BusinessId,
                            DrCr = purchaseSalesExpenceEntity.IsLess ? "Cr" : "Dr",
                            Id = purchaseSalesExpenceEntity.Id == Guid.Empty ? Guid.NewGuid() : purchaseSalesExpenceEntity.Id,
                            Narration = purchase.Narration,
                            ParticularAccountId = purchase.PurchaseAccountId,
                            VoucherId = purchase.VoucherId,
                            YearId = YearId,
                            SerialNumber = i,
                        };

                        v.VoucherLineItems.Add(vlEntity);

                        // The IGST, CGST and SGST checks are independent of one another. A
                        // TaxAmount of 0 skips all three tax lines for that expense.
                        if (purchaseSalesExpenceEntity.IGSTAccountId != null && purchaseSalesExpenceEntity.TaxAmount != 0)
                        {
                            i++;
                            vlEntity = new VoucherLineItemCustomEntity
                            {
                                AccountId = purchaseSalesExpenceEntity.IGSTAccountId.Value,
                                Amount = Math.Abs(purchaseSalesExpenceEntity.TaxAmount),
                                BusinessId = BusinessId,
                                DrCr = purchaseSalesExpenceEntity.IsLess ? "Cr" : "Dr",
                                Id = Guid.NewGuid(),
                                Narration = purchase.Narration,
                                ParticularAccountId = purchase.PurchaseAccountId,
                                VoucherId = purchase.VoucherId,
                                YearId = YearId,
                                SerialNumber = i,
                            };

                            v.VoucherLineItems.Add(vlEntity);
                        }

                        // CGST and SGST each take half of the expense tax. For example, 36 becomes
                        // 18 for each.
                        if (purchaseSalesExpenceEntity.CGSTAccountId != null && purchaseSalesExpenceEntity.TaxAmount != 0)
                        {
                            i++;
                            vlEntity = new VoucherLineItemCustomEntity
                            {
                                AccountId = purchaseSalesExpenceEntity.CGSTAccountId.Value,
                                Amount = Math.Abs(purchaseSalesExpenceEntity.TaxAmount) / 2,
                                BusinessId = BusinessId,
                                DrCr = purchaseSalesExpenceEntity.IsLess ? "Cr" : "Dr",
                                Id = Guid.NewGuid(),
                                Narration = purchase.Narration,
                                ParticularAccountId = purchase.PurchaseAccountId,
                                VoucherId = purchase.VoucherId,
                                YearId = YearId,
                                SerialNumber = i,
                            };

                            v.VoucherLineItems.Add(vlEntity);
                        }

                        // The SGST line uses the same halving as CGST, so with both accounts
                        // present the two halves add back to the full tax amount.
                        if (purchaseSalesExpenceEntity.SGSTAccountId != null && purchaseSalesExpenceEntity.TaxAmount != 0)
                        {
                            i++;
                            vlEntity = new VoucherLineItemCustomEntity
                            {
                                AccountId = purchaseSalesExpenceEntity.SGSTAccountId.Value,
                                Amount = Math.Abs(purchaseSalesExpenceEntity.TaxAmount) / 2,
                                BusinessId = BusinessId,
                                DrCr = purchaseSalesExpenceEntity.IsLess ? "Cr" : "Dr",
                                Id = Guid.NewGuid(),
                                Narration = purchase.Narration,
                                ParticularAccountId = purchase.PurchaseAccountId,
                                VoucherId = purchase.VoucherId,
                                YearId = YearId,
                                SerialNumber = i,
                            };

                            v.VoucherLineItems.Add(vlEntity);
                        }
                    }
                }

                // Only exciseAccountId is checked here, but the two cess account ids are read with
                // .Value, so when an excise account is given they must be given too.
                if (exciseAccountId != null)
                {
                    // The excise line and both cess lines are always added together, and they are
                    // posted even when their totals are 0.
                    i++;
                    vlEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = exciseAccountId.Value,
                        Amount = exciseTotal,
                        BusinessId = BusinessId,
                        DrCr = "Dr",
                        Id = Guid.NewGuid(),
                        Narration = purchase.Narration,
                        ParticularAccountId = purchase.PurchaseAccountId,
                        VoucherId = purchase.VoucherId,
                        YearId = YearId,
                        SerialNumber = i,
                    };

                    v.VoucherLineItems.Add(vlEntity);

                    // Cess 1 takes the serial number right after the excise line.
                    i++;
                    vlEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = exciseCess1AccountId.Value,
                        Amount = exciseCess1Total,
                        BusinessId = BusinessId,
                        DrCr = "Dr",
                        Id = Guid.NewGuid(),
                        Narration = purchase.Narration,
                        ParticularAccountId = purchase.PurchaseAccountId,
                        VoucherId = purchase.VoucherId,
                        YearId = YearId,
                        SerialNumber = i,
                    };

                    v.VoucherLineItems.Add(vlEntity);

                    // Cess 2 follows cess 1, so the three excise lines always hold consecutive
                    // numbers.
                    i++;
                    vlEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = exciseCess2AccountId.Value,
                        Amount = exciseCess2Total,
                        BusinessId = BusinessId,
                        DrCr = "Dr",
                        Id = Guid.NewGuid(),
                        Narration = purchase.Narration,
                        ParticularAccountId = purchase.PurchaseAccountId,
                        VoucherId = purchase.VoucherId,
                        YearId = YearId,
                        SerialNumber = i,
                    };

                    v.VoucherLineItems.Add(vlEntity);
                }

                // A charge account is posted only when it is non-null and not Guid.Empty.
                if (chargePerQtyAccountId != null && chargePerQtyAccountId != Guid.Empty)
                {
                    i++;
                    // The charge lines post the same caller totals that were stored on the header
                    // as ChargePerQtyTotalAmount and FixChargeTotalAmount.
                    vlEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = chargePerQtyAccountId.Value,
                        Amount = chargePerQtyTotal,
                        BusinessId = BusinessId,
                        DrCr = "Dr",
                        Id = Guid.NewGuid(),
                        Narration = purchase.Narration,
                        ParticularAccountId = purchase.PurchaseAccountId,
                        VoucherId = purchase.VoucherId,
                        YearId = YearId,
                        SerialNumber = i,
                    };

                    v.VoucherLineItems.Add(vlEntity);
                }

                // The fixed-charge line takes the next number after the per-quantity charge line,
                // or after the last line before it when that charge is skipped.
                if (fixChargeAccountId != null && fixChargeAccountId != Guid.Empty)
                {
                    i++;
                    vlEntity = new VoucherLineItemCustomEntity
                    {
                        AccountId = fixChargeAccountId.Value,
                        Amount = fixChargeTotal,
                        BusinessId = BusinessId,
                        DrCr = "Dr",
                        Id = Guid.NewGuid(),
                        Narration = purchase.Narration,
                        ParticularAccountId = purchase.PurchaseAccountId,
                        VoucherId = purchase.VoucherId,
                        YearId = YearId,
                        SerialNumber = i,
                    };

                    v.VoucherLineItems.Add(vlEntity);
                }

                // The voucher is built with ParentVchTypeId 1 and handed over before SaveChanges,
                // so it is saved together with the purchase rows.
                voucherOperationsBAL.AddUpdateVoucher(v, false);

                // SaveChanges is given this method's MethodBase from reflection. If it throws, the
                // return below is never reached.
                SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());

                // On insert this is the supplied or newly minted id; on edit it is the id passed
                // in. Either way it equals purchase.PurchaseId and the voucher id.
                return purchaseId;
            }
        }
    }
}
