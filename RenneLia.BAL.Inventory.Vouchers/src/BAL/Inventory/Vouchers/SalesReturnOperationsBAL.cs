/*
 * Saves, deletes, searches and tax-reconciles sales return vouchers, working through the
 * DataEntity context that the base class opens with InitDataEntity. Saving a return numbers it
 * from the highest stored sequence and copies the header and address fields. It then builds a
 * financial voucher of customer, sales return, discount, round-off and tax postings and passes it
 * to VoucherOperationsBAL. Next it writes each line item with its product ledger entry and tax
 * assessable values, and commits everything with one SaveChanges. Delete removes those dependent
 * rows by the shared id before removing the return. The remaining methods filter returns by text,
 * date or amount, build tax reconciliation summaries, and update reconciliation and tax number
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.BusinessLayer;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Enums;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using System.Reflection;
using RenneLia.Common.Settings;
using RenneLia.BAL.CommonOperations;
using FastMapper;

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// Works on a sales return header plus a list of its line items. UserId, BusinessId, YearId,
    /// DataEntity, InitDataEntity and SaveChanges all come from VoucherBaseClass.
    /// </summary>
    public class SalesReturnOperationsBAL : VoucherBaseClass, BAL.VouchersDataContract.ICRUDVoucher<SalesReturnEntity, List<SalesReturnLineItemEntity>>
    {
        #region Constructor

        /// <summary>
        /// Constructor is overloaded to optimize excution
        /// - If new DataEntity is created, same data entity object can be passed to prevent
        ///   opening database connections repeatedly.
        /// </summary>
        public SalesReturnOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        public SalesReturnOperationsBAL(GistDBVoucherEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }

        #endregion

        #region Voucher Numbering

        /// <summary>
        /// Returns the highest SequenceNumber among this business's sales returns of the given
        /// voucher type in the current year, or 0 when there are none. The Any check runs first so
        /// that Max is never asked to aggregate an empty set.
        /// </summary>
        long GetMaxSequenceNumber(short voucherTypeId)
        {
            // GetMaxVoucherNumber calls this method from inside its own InitDataEntity scope.
            using (this.InitDataEntity())
            {
                if (!this.DataEntity.SalesReturns.Where(w => w.VoucherTypeId == voucherTypeId
                    && w.YearId == this.YearId && w.BusinessId == this.BusinessId).Any())
                {
                    return 0;
                }

                return this.DataEntity.SalesReturns.Where(w => w.VoucherTypeId == voucherTypeId
                    && w.YearId == this.YearId && w.BusinessId == this.BusinessId).Max(m => m.SequenceNumber);
            }
        }

        /// <summary>
        /// Builds the next display number as Prefix, sequence and Sufix from the VoucherType row.
        /// The numeric part is also returned through maxSequenceNumber so that AddUpdate can store
        /// it as SequenceNumber.
        /// </summary>
        public override string GetMaxVoucherNumber(short voucherTypeId, out long maxSequenceNumber)
        {
            using (this.InitDataEntity())
            {
                string maxNumber = string.Empty;
                maxSequenceNumber = GetMaxSequenceNumber(voucherTypeId);
                VoucherType voucherType = this.DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId && w.BusinessId == this.BusinessId).FirstOrDefault();
                // Picks the next sequence. With StartNumber 100, no stored returns gives 100, a
                // stored maximum of 57 still gives 100, and a maximum of 250 gives 251. Raising
                // StartNumber above the current maximum therefore makes the series jump forward.
                maxSequenceNumber = maxSequenceNumber == 0 ? voucherType.StartNumber : (voucherType.StartNumber > maxSequenceNumber ? voucherType.StartNumber : (maxSequenceNumber + 1));
                // Keeps the sequence positive. For example, a StartNumber of 0 on an empty series
                // becomes 1.
                if (maxSequenceNumber <= 0)
                {
                    maxSequenceNumber = 1;
                }

                if (voucherType != null)
                {
                    // With Prefix "SR-", sequence 101 and an empty Sufix, the result is "SR-101".
                    maxNumber = string.Format("{0}{1}{2}", voucherType.Prefix, maxSequenceNumber, voucherType.Sufix);
                }

                return maxNumber;
            }
        }

        #endregion

        #region ICRUD Operations

        /// <summary>
        /// Inserts a new return when SalesReturnId is Guid.Empty and updates the stored one
        /// otherwise. Both paths then rebuild the financial voucher and write line items, product
        /// ledger entries and tax assessable values before a single SaveChanges. Returns the
        /// return's id.
        /// </summary>
        public Guid AddUpdate(SalesReturnEntity salesReturnEntity, List<SalesReturnLineItemEntity> lstSalesReturnLineItem)
        {

            // The future-date check runs only when the permission map holds key -3007 with the
            // value true. Dates are compared without their time part, so any time later today is
            // still accepted.
            if (GlobalVariables.UserPermissions.ContainsKey(-3007))
                if (GlobalVariables.UserPermissions[-3007])
                {
                    if (salesReturnEntity.InvoiceDate.Date > DateTime.Now.Date)
                        throw new Exception("Permission denied. Future date entry now allowed for user.");
                }

            using (this.InitDataEntity())
            {
                // True only on the insert path. The value is passed unchanged to every
                // AddUpdateTaxAssessValue call below.
                bool isProductOrAccountOperation = false;
                if (salesReturnEntity != null)
                {
                    // Maps each tax account id to an amount. Each entry becomes its own debit
                    // posting after the fixed postings.
                    Dictionary<Guid, decimal> taxBreakup = salesReturnEntity.TaxBreakup;
                    SalesReturn salesReturn;

                    // Both helpers are built on this.DataEntity, so they work in the same context
                    // as the rows this method adds.
                    ProductLedgerOperationsBAL productLedger = new ProductLedgerOperationsBAL(this.DataEntity, this.UserId, this.BusinessId, this.YearId);
                    TaxAssessOperationsBAL taxAssessOperations = new TaxAssessOperationsBAL(this.DataEntity, this.UserId, this.BusinessId, this.YearId);

                    if (salesReturnEntity.SalesReturnId == Guid.Empty)
                    {
                        salesReturn = new SalesReturn();
                        long sequenceNumber;
                        string voucherNumber = this.GetMaxVoucherNumber(salesReturnEntity.VoucherTypeId, out sequenceNumber);
                        salesReturn.SalesReturnId = Guid.NewGuid();
                        // VoucherId is set equal to SalesReturnId. Delete depends on this, because
                        // it finds the account ledgers, voucher line items, tax values and Voucher
                        // row by the return's id.
                        salesReturn.VoucherId = salesReturn.SalesReturnId;
                        salesReturn.SequenceNumber = sequenceNumber;
                        salesReturn.VoucherNumber = voucherNumber;
                        salesReturn.BusinessId = this.BusinessId;
                        salesReturn.YearId = this.YearId;
                        salesReturn.CreatedBy = this.UserId;
                        salesReturn.CreatedOn = DateTime.Now;
                        salesReturn.VoucherTypeId = salesReturnEntity.VoucherTypeId;
                        this.DataEntity.SalesReturns.Add(salesReturn);
                        isProductOrAccountOperation = true;
                    }
                    else
                    {
                        // On update, the number, sequence, voucher type and creator fields set in
                        // the branch above are left unchanged. An edit therefore keeps the
                        // return's original type and number.
                        salesReturn = this.DataEntity.SalesReturns.Where(w => w.SalesReturnId == salesReturnEntity.SalesReturnId).FirstOrDefault();
                    }
                    // These header fields are overwritten from the entity on both insert and
                    // update.
                    salesReturn.BillDiscount = salesReturnEntity.BillDiscount;
                    salesReturn.DiscountAccountId = salesReturnEntity.DiscountAccountId;
                    salesReturn.GrandTotal = salesReturnEntity.GrandTotal;
                    salesReturn.LineItemTotal = salesReturnEntity.LineItemTotal;
                    salesReturn.Narration = salesReturnEntity.Narration;
                    salesReturn.SalesReturnAccountId = salesReturnEntity.SalesReturnAccountId;
                    salesReturn.InvoiceDate = salesReturnEntity.InvoiceDate;
                    salesReturn.InvoiceNumber = salesReturnEntity.InvoiceNumber;
                    salesReturn.RoundOffAccountId = salesReturnEntity.RoundOffAccountId;
                    salesReturn.RoundOffAmount = salesReturnEntity.RoundOffAmount;
                    salesReturn.CustomerId = salesReturnEntity.CustomerId;
                    salesReturn.TaxAccountId = salesReturnEntity.TaxAccountId;
                    salesReturn.TaxAmount = salesReturnEntity.TaxAmount;
                    salesReturn.TaxPercentage = salesReturnEntity.TaxPercentage;
                    salesReturn.IsInterstate = salesReturnEntity.IsInterstate;
                    salesReturn.ReturnReasonId = salesReturnEntity.ReturnReasonId;
                    salesReturn.OriginalInvoiceNo = salesReturnEntity.OriginalInvoiceNo;
                    salesReturn.OriginalInvoiceDate = salesReturnEntity.OriginalInvoiceDate;
                    salesReturn.UpdatedBy = this.UserId;
                    salesReturn.UpdatedOn = DateTime.Now;
                    // The address is written only when one is supplied. Passing a null address on
                    // update leaves any stored address as it is.
                    if (salesReturnEntity.SalesReturnAccountAddress != null)
                    {
                        SalesReturnAccountAddress address = salesReturn.SalesReturnAccountAddress;
                        // Creates a new address row keyed by the return id only when none exists
                        // yet. Otherwise the existing row is updated in place.
                        if (address == null)
                        {
                            address = new SalesReturnAccountAddress()
                            {
                                SalesReturnId = salesReturn.SalesReturnId
                            };
                        }
                        address.Address1 = salesReturnEntity.SalesReturnAccountAddress.Address1;
                        address.Address2 = salesReturnEntity.SalesReturnAccountAddress.Address2;
                        address.CashName = salesReturnEntity.SalesReturnAccountAddress.CashName;
                        address.City = salesReturnEntity.SalesReturnAccountAddress.City;
                        address.CSTNumber = salesReturnEntity.SalesReturnAccountAddress.CSTNumber;
                        address.DealerTypeId = salesReturnEntity.SalesReturnAccountAddress.DealerTypeId;
                        address.LstVatNumber = salesReturnEntity.SalesReturnAccountAddress.LstVatNumber;
                        address.PanITNumber = salesReturnEntity.SalesReturnAccountAddress.PanITNumber;
                        address.Phone1 = salesReturnEntity.SalesReturnAccountAddress.Phone1;
                        address.Phone2 = salesReturnEntity.SalesReturnAccountAddress.Phone2;
                        address.PinCode = salesReturnEntity.SalesReturnAccountAddress.PinCode;
                        address.StateId = salesReturnEntity.SalesReturnAccountAddress.StateId;
                        address.License1 = salesReturnEntity.SalesReturnAccountAddress.License1;
                        address.License2 = salesReturnEntity.SalesReturnAccountAddress.License2;
                        address.ShipAddress1 = salesReturnEntity.SalesReturnAccountAddress.ShipAddress1;
                        address.ShipAddress2 = salesReturnEntity.SalesReturnAccountAddress.ShipAddress2;
                        address.ShipDisplayName = salesReturnEntity.SalesReturnAccountAddress.ShipDisplayName;
                        address.ShipCity = salesReturnEntity.SalesReturnAccountAddress.ShipCity;
                        address.ShipGSTIN = salesReturnEntity.SalesReturnAccountAddress.ShipGSTIN;
                        address.ShipPAN = salesReturnEntity.SalesReturnAccountAddress.ShipPAN;
                        address.ShipPhone1 = salesReturnEntity.SalesReturnAccountAddress.ShipPhone1;
                        address.ShipPhone2 = salesReturnEntity.SalesReturnAccountAddress.ShipPhone2;
                        address.ShipPinCode = salesReturnEntity.SalesReturnAccountAddress.ShipPinCode;
                        address.ShipStateId = salesReturnEntity.SalesReturnAccountAddress.ShipStateId;
                        address.SeperateShipAddress = salesReturnEntity.SalesReturnAccountAddress.SeperateShipAddress;
                        salesReturn.SalesReturnAccountAddress = address;
                    }

                    // Unlike the two helpers above, this operations object is constructed without
                    // this.DataEntity.
                    BusinessLayer.FinancialManagement.Vouchers.VoucherOperationsBAL voucherOperation
                        = new BusinessLayer.FinancialManagement.Vouchers.VoucherOperationsBAL(EstimateTypeEnum.FinancialVoucherEntry, this.UserId, this.BusinessId, this.YearId);
                    // The voucher copies the header's date, number, narration, total and sequence.
                    // It reuses the return's VoucherId, so the voucher and the return share one
                    // id.
                    VoucherCustomEntity voucherEntity = new VoucherCustomEntity();
                    voucherEntity.BusinessId = this.BusinessId;
                    voucherEntity.YearId = this.YearId;
                    voucherEntity.CreatedOn = DateTime.Now;
                    voucherEntity.Dated = salesReturn.InvoiceDate;
                    voucherEntity.ManualNumber = salesReturn.InvoiceNumber;
                    voucherEntity.Narration = salesReturn.Narration;
                    voucherEntity.TotalAmount = salesReturn.GrandTotal;
                    voucherEntity.UserId = this.UserId;
                    voucherEntity.VoucherId = salesReturn.VoucherId;
                    voucherEntity.VoucherNumber = salesReturn.VoucherNumber;
                    voucherEntity.VoucherTypeId = salesReturn.VoucherTypeId;
                    // ParentVchTypeId always records the sales return family, whatever concrete
                    // VoucherTypeId was configured.
                    voucherEntity.ParentVchTypeId = (short)VoucherTypeEnum.SalesReturn;
                    voucherEntity.SequenceNumber = salesReturn.SequenceNumber;
                    // A null IsInterstate is treated as an intrastate return.
                    voucherEntity.IsInterstate = salesReturn.IsInterstate.HasValue ? salesReturn.IsInterstate.Value : false;
                    // Postings are ordered by SerialNumber: -1 customer, 0 sales return account, 1
                    // discount, 2 round-off, then 3 and upward for taxes.
                    voucherEntity.VoucherLineItems = new List<VoucherLineItemCustomEntity>();

                    // The first posting credits the customer with the grand total. SerialNumber -1
                    // keeps it ahead of every other posting.
                    VoucherLineItemCustomEntity voucherLineItem = new VoucherLineItemCustomEntity();
                    voucherLineItem.AccountId = salesReturn.CustomerId;
                    voucherLineItem.Amount = salesReturn.GrandTotal;
                    voucherLineItem.BusinessId = this.BusinessId;
                    voucherLineItem.DrCr = AmountTypeEnum.Cr.ToString();
                    voucherLineItem.Id = Guid.NewGuid();
                    voucherLineItem.Narration = salesReturn.Narration;
                    // ParticularAccountId names the contra account of each posting. Here the
                    // customer is paired with the sales return account, and the next posting pairs
                    // them the other way round.
                    voucherLineItem.ParticularAccountId = salesReturn.SalesReturnAccountId;
                    voucherLineItem.VoucherId = salesReturn.VoucherId;
                    voucherLineItem.YearId = this.YearId;
                    voucherLineItem.SerialNumber = -1;
                    voucherEntity.VoucherLineItems.Add(voucherLineItem);

                    voucherLineItem = new VoucherLineItemCustomEntity();
                    voucherLineItem.AccountId = salesReturn.SalesReturnAccountId;
                    // The sales return account is debited with the line total less line tax. When
                    // a discount account is set, line discounts are added back, because they are
                    // posted on their own line below. Example: LineItemTotal 1180, tax 180,
                    // discount 50 gives 1050.
                    voucherLineItem.Amount = salesReturn.LineItemTotal - salesReturnEntity.LineItemTaxAmount + (salesReturnEntity.DiscountAccountId != null ? salesReturnEntity.LineItemDiscountAmount : 0);
                    voucherLineItem.BusinessId = this.BusinessId;
                    voucherLineItem.DrCr = AmountTypeEnum.Dr.ToString();
                    voucherLineItem.Id = Guid.NewGuid();
                    voucherLineItem.Narration = salesReturn.Narration;
                    voucherLineItem.ParticularAccountId = salesReturn.CustomerId;
                    voucherLineItem.VoucherId = salesReturn.VoucherId;
                    voucherLineItem.YearId = this.YearId;
                    voucherLineItem.SerialNumber = 0;
                    voucherEntity.VoucherLineItems.Add(voucherLineItem);

                    // The discount credit needs a discount account and either a bill discount or
                    // line discounts above zero. Without a discount account, the line discounts
                    // are not added back to the sales return debit above.
                    if (salesReturn.DiscountAccountId != null)
                    {
                        if (salesReturn.BillDiscount != null || salesReturnEntity.LineItemDiscountAmount > 0)
                        {
                            voucherLineItem = new VoucherLineItemCustomEntity();
                            voucherLineItem.AccountId = salesReturn.DiscountAccountId.Value;
                            // With BillDiscount 20 and line discounts of 50, the credit is 70.
                            // With BillDiscount null and line discounts of 50, it is 50.
                            voucherLineItem.Amount = salesReturn.BillDiscount != null ? (salesReturn.BillDiscount.Value + salesReturnEntity.LineItemDiscountAmount) : salesReturnEntity.LineItemDiscountAmount;
                            voucherLineItem.BusinessId = this.BusinessId;
                            voucherLineItem.DrCr = AmountTypeEnum.Cr.ToString();
                            voucherLineItem.Id = Guid.NewGuid();
                            voucherLineItem.Narration = salesReturn.Narration;
                            voucherLineItem.ParticularAccountId = salesReturn.SalesReturnAccountId;
                            voucherLineItem.VoucherId = salesReturn.VoucherId;
                            voucherLineItem.YearId = this.YearId;
                            voucherLineItem.SerialNumber = 1;
                            voucherEntity.VoucherLineItems.Add(voucherLineItem);
                        }
                    }


                    // A round-off posting is added only when both the round-off account and the
                    // amount are set.
                    if (salesReturn.RoundOffAccountId != null)
                    {
                        if (salesReturn.RoundOffAmount != null)
                        {
                            voucherLineItem = new VoucherLineItemCustomEntity();
                            voucherLineItem.AccountId = salesReturn.RoundOffAccountId.Value;
                            // The sign of the amount chooses the side and the posting carries its
                            // absolute value. For example, 0.40 is posted as Dr 0.40 and -0.40 as
                            // Cr 0.40. An amount of 0 still adds a Cr posting of 0.
                            voucherLineItem.Amount = Math.Abs(salesReturn.RoundOffAmount.Value);
                            voucherLineItem.BusinessId = this.BusinessId;
                            voucherLineItem.DrCr = salesReturn.RoundOffAmount.Value > 0 ? AmountTypeEnum.Dr.ToString() : AmountTypeEnum.Cr.ToString();
                            voucherLineItem.Id = Guid.NewGuid();
                            voucherLineItem.Narration = salesReturn.Narration;
                            voucherLineItem.ParticularAccountId = salesReturn.SalesReturnAccountId;
                            voucherLineItem.VoucherId = salesReturn.VoucherId;
                            voucherLineItem.YearId = this.YearId;
                            voucherLineItem.SerialNumber = 2;
                            voucherEntity.VoucherLineItems.Add(voucherLineItem);
                        }
                    }

                    // Tax serials always start at 3, even when the discount or round-off posting
                    // was skipped. For example, two tax accounts get serials 3 and 4.
                    int lineItemNo = 2;
                    if (taxBreakup != null)
                    {
                        foreach (Guid taxAccountId in taxBreakup.Keys)
                        {
                            lineItemNo = lineItemNo + 1;
                            voucherLineItem = new VoucherLineItemCustomEntity();
                            voucherLineItem.AccountId = taxAccountId;
                            voucherLineItem.Amount = taxBreakup[taxAccountId];
                            voucherLineItem.BusinessId = this.BusinessId;
                            voucherLineItem.DrCr = AmountTypeEnum.Dr.ToString();
                            voucherLineItem.Id = Guid.NewGuid();
                            voucherLineItem.Narration = salesReturn.Narration;
                            voucherLineItem.ParticularAccountId = salesReturn.SalesReturnAccountId;
                            voucherLineItem.VoucherId = salesReturn.VoucherId;
                            voucherLineItem.YearId = this.YearId;
                            voucherLineItem.SerialNumber = lineItemNo;
                            voucherEntity.VoucherLineItems.Add(voucherLineItem);
                        }
                    }
 
                    //Pushing voucher entry 
                    voucherOperation.AddUpdateVoucher(voucherEntity, false);

                    //Pushing product ledger entry
                    if (lstSalesReturnLineItem != null)
                    {
                        // priorLedgerEntry is null for a new line item. For an existing item it
                        // holds the item's first stored product ledger row, which is handed to
                        // AddUpdateProductLedger.
                        ProductLedger priorLedgerEntry;
                        SalesReturnLineItem salesReturnLineItem;
                        // Serial numbers restart at 1 on every save and follow the order of the
                        // incoming list, so existing items are renumbered as well.
                        int serialNumber = 0; 
                        foreach (SalesReturnLineItemEntity lineItem in lstSalesReturnLineItem)
                        {
                            serialNumber = serialNumber + 1;
                            // An empty Id marks a new line item. Any other Id is loaded from the
                            // context and updated.
                            if (lineItem.Id == Guid.Empty)
                            {
                                salesReturnLineItem = new SalesReturnLineItem();
                                salesReturnLineItem.Id = Guid.NewGuid();
                                salesReturnLineItem.SalesReturnId = salesReturn.SalesReturnId;
                                salesReturnLineItem.CreatedBy = this.UserId;
                                salesReturnLineItem.CreatedOn = DateTime.Now;
                                this.DataEntity.SalesReturnLineItems.Add(salesReturnLineItem);
                                priorLedgerEntry = null;
                            }
                            else
                            {
                                salesReturnLineItem = this.DataEntity.SalesReturnLineItems.Where(w => w.Id == lineItem.Id).FirstOrDefault();
                                priorLedgerEntry = salesReturnLineItem.ProductLedgers.FirstOrDefault();
                            }
                            salesReturnLineItem.SerialNumber = serialNumber;
                            salesReturnLineItem.Amount = lineItem.LineItemAmount;
                            salesReturnLineItem.TaxableValue = lineItem.TaxableValue;
                            salesReturnLineItem.BatchId = lineItem.BatchId;
                            salesReturnLineItem.Deal = lineItem.Deal;
                            salesReturnLineItem.DealQuantity = lineItem.DealQuantity;
                            salesReturnLineItem.Discount1 = lineItem.Discount1;
                            salesReturnLineItem.Discount1Amount = lineItem.Discount1Amount;
                            salesReturnLineItem.Discount2 = lineItem.Discount2;
                            salesReturnLineItem.Discount2Amount = lineItem.Discount2Amount;
                            salesReturnLineItem.DiscountAccountId = lineItem.DiscountAccountId;
                            salesReturnLineItem.GodownId = lineItem.GodownId;
                            salesReturnLineItem.LineItemAmount = lineItem.LineItemAmount;
                            salesReturnLineItem.MRP = lineItem.MRP;
                            salesReturnLineItem.Rack = lineItem.Rack;
                            salesReturnLineItem.PurchaseRate = lineItem.PurchaseRate;
                            salesReturnLineItem.Quantity = lineItem.Quantity;
                            salesReturnLineItem.SalesRate = lineItem.SalesRate;
                            salesReturnLineItem.BulkPurchaseRate = lineItem.BulkPurchaseRate;
                            salesReturnLineItem.BulkQuantity = lineItem.BulkQuantity;
                            salesReturnLineItem.BulkSalesRate = lineItem.BulkSalesRate;
                            salesReturnLineItem.Tax = lineItem.Tax;
                            salesReturnLineItem.TaxAccountId = lineItem.TaxAccountId;
                            salesReturnLineItem.TaxAmount = lineItem.TaxAmount;
                            // The quantity sent to the ledger is Quantity plus the free quantity
                            // that DataTypeConversion.FreeQuantityOnly takes from Deal. The unit
                            // is the product's SalesUnitId. The per-unit value is Amount divided
                            // by Quantity: an Amount of 500 over 4 gives 125, and a Quantity of 0
                            // gives 0 rather than a division by zero.
                            ProductLedger productLedgerEntry = productLedger.AddUpdateProductLedger(priorLedgerEntry, salesReturnLineItem.GodownId,
                                salesReturn.VoucherTypeId, salesReturn.SalesReturnId, salesReturn.InvoiceDate, salesReturn.InvoiceNumber, lineItem.ProductId,
                                salesReturnLineItem.BatchId, null, salesReturnLineItem.BulkQuantity, (salesReturnLineItem.Quantity + DataTypeConversion.FreeQuantityOnly(salesReturnLineItem.Deal)), salesReturnLineItem.Rack,
                                true, salesReturnLineItem.Deal, this.DataEntity.Products.Where(w => w.ProductId == lineItem.ProductId).Select(w => w.SalesUnitId).FirstOrDefault(), salesReturnLineItem.BulkPurchaseRate, salesReturnLineItem.PurchaseRate, salesReturnLineItem.BulkSalesRate,
                                salesReturnLineItem.SalesRate, salesReturnLineItem.MRP, salesReturnLineItem.Amount, salesReturnLineItem.Quantity != 0 ? salesReturnLineItem.Amount / salesReturnLineItem.Quantity : 0, salesReturn.Narration, false);

                            // Replaces the item's ledger collection with the single entry returned
                            // by the call above.
                            salesReturnLineItem.ProductLedgers = new List<ProductLedger>() { productLedgerEntry };
                            salesReturnLineItem.UpdatedBy = this.UserId;
                            salesReturnLineItem.UpdatedOn = DateTime.Now;

                            //Inserting tax assess value

                            decimal taxableValue = (salesReturnLineItem.Quantity * salesReturnLineItem.SalesRate) - (salesReturnLineItem.Discount1Amount != null ? salesReturnLineItem.Discount1Amount.Value : 0) -
                            (salesReturnLineItem.Discount2Amount != null ? salesReturnLineItem.Discount2Amount.Value : 0);

                            // The tax value used here is Quantity times SalesRate less both
                            // discount amounts, so 10 × 50 − 20 − 5 gives 475; it is not the
                            // TaxableValue stored on the row. Non-GST businesses, and GST
                            // businesses without separate GST accounts, record one value against
                            // the line's own tax account, and only when both the tax account and
                            // the tax amount are set.
                            if (SettingVariables.Business.BusinessTaxType != BusinessTaxTypeEnum.GST
                                || !SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                            {
                                if (salesReturnLineItem.TaxAccountId != null)
                                {
                                    if (salesReturnLineItem.TaxAmount != null)
                                    {
                                        taxAssessOperations.AddUpdateTaxAssessValue(isProductOrAccountOperation,
                                            salesReturn.VoucherId, salesReturnLineItem.Id, taxableValue,
                                            salesReturnLineItem.TaxAmount.Value, salesReturnLineItem.Tax != null ? salesReturnLineItem.Tax.Value : 0,
                                            salesReturnLineItem.TaxAccountId.Value);
                                    }
                                }
                            }
                            else
                            {
                                // With separate GST accounts, the line's TaxAccountId is not used.
                                // The account comes from the business tax settings instead.
                                if (salesReturnLineItem.TaxAmount != null)
                                {
                                    // An interstate return books the full tax amount and rate to
                                    // the IGST account.
                                    if (salesReturn.IsInterstate != null && salesReturn.IsInterstate.Value)
                                    {
                                        taxAssessOperations.AddUpdateTaxAssessValue(isProductOrAccountOperation,
                                                salesReturn.VoucherId, salesReturnLineItem.Id, taxableValue,
                                                salesReturnLineItem.TaxAmount.Value, salesReturnLineItem.Tax != null ? salesReturnLineItem.Tax.Value : 0,
                                                SettingVariables.Business.BusinessTax.IGSTAccountId.Value);
                                    }
                                    else
                                    {
                                        // An intrastate return, including one whose IsInterstate
                                        // is null, splits the tax amount and rate in half. For
                                        // example, a tax of 90 at 18 becomes 45 at 9 to CGST and
                                        // 45 at 9 to SGST.
                                        taxAssessOperations.AddUpdateTaxAssessValue(isProductOrAccountOperation,
                                                salesReturn.VoucherId, salesReturnLineItem.Id, taxableValue,
                                                salesReturnLineItem.TaxAmount != null ? salesReturnLineItem.TaxAmount.Value / 2 : 0, salesReturnLineItem.Tax != null ? salesReturnLineItem.Tax.Value / 2 : 0,
                                                SettingVariables.Business.BusinessTax.CGSTAccountId.Value);

                                        taxAssessOperations.AddUpdateTaxAssessValue(isProductOrAccountOperation,
                                                salesReturn.VoucherId, salesReturnLineItem.Id, taxableValue,
                                                salesReturnLineItem.TaxAmount != null ? salesReturnLineItem.TaxAmount.Value / 2 : 0, salesReturnLineItem.Tax != null ? salesReturnLineItem.Tax.Value / 2 : 0,
                                                SettingVariables.Business.BusinessTax.SGSTAccountId.Value);
                                    }
                                }
                            }
                        }
                    }

                    // One save commits the header, address, line items and everything else tracked
                    // on DataEntity during this call.
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                    return salesReturn.SalesReturnId;
                }
                else
                {
                    // Returned when salesReturnEntity is null, after which nothing is written.
                    return Guid.Empty;
                }
            }
        }


        /// <summary>
        /// Removes a sales return together with everything keyed to it. Any exception is caught and
        /// returned as a DeleteFail result carrying the exception message, so callers must check
        /// the result instead of relying on an exception.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult;
            List<string> errors = new List<string>();

            try
            {
                using (this.InitDataEntity())
                {
                    // The lookup is by id alone, with no business or year filter. SingleOrDefault
                    // throws when more than one row matches, and that exception ends up in the
                    // catch below.
                    SalesReturn salesReturn = this.DataEntity.SalesReturns.Where(w => w.SalesReturnId == id).SingleOrDefault();

                    if (salesReturn != null)
                    {
                        List<SalesReturnLineItem> lstSalesReturnLineItems = this.DataEntity.SalesReturnLineItems
                        .Where(w => w.SalesReturnId == id).ToList();

                        if (lstSalesReturnLineItems != null)
                        {
                            foreach (SalesReturnLineItem lineItem in lstSalesReturnLineItems)
                            {
                                if (lineItem.ProductLedgers != null)
                                {
                                    // ToList takes a copy first, so removing entries does not
                                    // change the collection being iterated.
                                    foreach (ProductLedger entry in lineItem.ProductLedgers.ToList())
                                    {
                                        this.DataEntity.ProductLedgers.Remove(entry);
                                    }
                                }

                                this.DataEntity.SalesReturnLineItems.Remove(lineItem);
                            }
                        }
                        // The account ledgers, voucher line items and tax assessable values below
                        // are all found by VoucherId, which AddUpdate set equal to the return id.
                        List<AccountLedger> lstAccountlLedgers = this.DataEntity.AccountLedgers.Where(w => w.VoucherId == id).ToList();
                        if (lstAccountlLedgers != null)
                        {
                            foreach (AccountLedger entry in lstAccountlLedgers)
                            {
                                this.DataEntity.AccountLedgers.Remove(entry);
                            }
                        }

                        List<VoucherLineItem> lstVoucherLedgerLineItems = this.DataEntity.VoucherLineItems.Where(w => w.VoucherId == id).ToList();
                        if (lstVoucherLedgerLineItems != null)
                        {
                            foreach (VoucherLineItem entry in lstVoucherLedgerLineItems)
                            {
                                this.DataEntity.VoucherLineItems.Remove(entry);
                            }
                        }

                        List<VoucherTaxAssessableValue> lstTaxValue = this.DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == id).ToList();
                        if (lstTaxValue != null)
                        {
                            foreach (VoucherTaxAssessableValue entry in lstTaxValue)
                            {
                                this.DataEntity.VoucherTaxAssessableValues.Remove(entry);
                            }
                        }

                        // The Voucher row written through VoucherOperationsBAL has the same id as
                        // the return.
                        Voucher voucher = this.DataEntity.Vouchers.Where(w => w.VoucherId == id).FirstOrDefault();
                        this.DataEntity.Vouchers.Remove(voucher);

                        // The return itself is removed last, after its dependents, and a single
                        // save commits every removal together.
                        this.DataEntity.SalesReturns.Remove(salesReturn);
                        this.SaveChanges(MethodBase.GetCurrentMethod());
                        // A successful result reports the deleted return's VoucherNumber.
                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, salesReturn.VoucherNumber);
                    }
                    else
                    {
                        // An unknown id fails with a message and throws nothing.
                        errors.Add("Voucher does not exist");
                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, errors);
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the exception message is kept in the result.
                deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, exception.Message);
            }

            return deleteResult;
        }

        /// <summary>
        /// Reports whether another return in the current year already uses the given invoice
        /// number; the query does not filter by business. Excluding salesRetunId lets an edited
        /// return keep its own number, and passing Guid.Empty checks against all returns. A null or
        /// empty number returns false without querying.
        /// </summary>
        public bool IsDuplicate(Guid salesRetunId, string retbillNumber)
        {
            bool isDuplicate = false;

            if (!string.IsNullOrEmpty(retbillNumber))
            {
                using (this.InitDataEntity())
                {
                    isDuplicate = (this.DataEntity.SalesReturns.Where(w => w.YearId == this.YearId && w.SalesReturnId != salesRetunId && w.InvoiceNumber == retbillNumber).Any());

                }
            }

            return isDuplicate;
        }
        /// <summary>
        /// Filters by id and current year but not by business. SingleOrDefault throws if more than
        /// one row matches.
        /// </summary>
        public SalesReturnEntity Get(Guid id)
        {
            using (this.InitDataEntity())
            {
                SalesReturn salesreturn = this.DataEntity.SalesReturns.Where(w => w.SalesReturnId == id && w.YearId == YearId).SingleOrDefault();
                return FastMapper.TypeAdapter.Adapt<SalesReturn, SalesReturnEntity>(salesreturn);
            }
        }

        /// <summary>
        /// Converts voucherTypeId to VoucherTypeEnum and asks SystemOperationsBAL for the voucher
        /// types under it. Returns this business's current-year returns of any of those types,
        /// oldest invoice date first.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> List(short voucherTypeId)
        {
            using (this.InitDataEntity())
            {
                SystemBAL.SystemOperationsBAL businessEntitesBAL = new SystemBAL.SystemOperationsBAL(this.UserId, this.BusinessId, this.YearId);
                
                //Filtering voucher Type
                List<short> lstVoucherType = businessEntitesBAL.GetVoucherTypes((VoucherTypeEnum)voucherTypeId).Select(s => s.VoucherTypeId).ToList();
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.BusinessId == this.BusinessId && w.YearId == YearId && lstVoucherType.Contains(w.VoucherTypeId))
                .OrderBy(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// This and the following search methods filter this business's current-year returns on one
        /// field and list the newest invoice date first. This one keeps only narrations exactly
        /// equal to the argument.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEqualNarration(string narration)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.Narration.Equals(narration) && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Keeps only returns whose InvoiceNumber equals the argument exactly.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEqualInvoiceNo(string invoiceNo)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.InvoiceNumber.Equals(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Keeps returns whose narration ends with the argument. For example, "damaged" matches
        /// "returned damaged".
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEndWithNarration(string narration)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.Narration.EndsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Keeps returns whose InvoiceNumber ends with the argument.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEndWithInvoiceNo(string invoiceNo)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.InvoiceNumber.EndsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Keeps returns whose narration starts with the argument.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherStartWithNarration(string narration)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.Narration.StartsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Keeps returns whose InvoiceNumber starts with the argument.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherStartWithInvoiceNo(string invoiceNo)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.InvoiceNumber.StartsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Keeps returns whose narration contains the argument anywhere in it.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherContainNarration(string narration)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.Narration.Contains(narration) && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Keeps returns whose InvoiceNumber contains the argument anywhere in it.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherContainInvoiceNo(string invoiceNo)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.InvoiceNumber.Contains(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Compares the full DateTime, so a stored invoice date that carries a time part matches
        /// only an argument with the same time.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEqualInvoiceDate(DateTime invoiceDate)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.InvoiceDate == invoiceDate && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Matches GrandTotal exactly. For example, 1050.00 does not match a stored total of
        /// 1050.01.
        /// </summary>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEqualNetAmount(decimal netAmount)
        {
            using (this.InitDataEntity())
            {
                List<SalesReturn> lstSalesReturn = this.DataEntity.SalesReturns.Where(w => w.GrandTotal == netAmount && w.BusinessId == BusinessId && w.YearId == YearId)
                .OrderByDescending(o => o.InvoiceDate).ToList();

                return new ReadOnlyCollection<SalesReturnEntity>(FastMapper.TypeAdapter.Adapt<List<SalesReturn>, List<SalesReturnEntity>>(lstSalesReturn));
            }
        }

        /// <summary>
        /// Rows whose IsReconcile is null are always included, and the rest must equal
        /// showReconciledOnly. So true returns null and reconciled rows, while false returns null
        /// and unreconciled rows. A null flag is reported as false, null GST totals as 0, and a
        /// missing address or state as an empty state name. Results are sorted by invoice date,
        /// oldest first.
        /// </summary>
        public List<TaxReconcileEntity> GetTaxReconciliationEntries(bool? showReconciledOnly)
        {
            using (this.InitDataEntity())
            {
                var taxReconcileEntries = this.DataEntity.SalesReturns
                    .Where(w => w.BusinessId == this.BusinessId
                    && w.YearId == this.YearId
                    && (w.IsReconcile == null || w.IsReconcile == showReconciledOnly))
                    .Select(s => new TaxReconcileEntity()
                    {
                        AccountName = s.Account.AccountName,
                        IsReconcile = s.IsReconcile == null ? false : s.IsReconcile,
                        BillAmount = s.GrandTotal,
                        BusinessId = s.BusinessId,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        ParentVoucherTypeId = s.VoucherType.ParentVoucherTypeId,
                        UserId = this.UserId,
                        VoucherId = s.SalesReturnId,
                        VoucherName = s.VoucherType.VoucherTypeName,
                        TaxAmount = s.TaxAmount,
                        ReconcileDate = s.ReconcileDate,
                        IGSTTaxAmount = s.IGSTTotal.HasValue ? s.IGSTTotal.Value : 0,
                        CGSTTaxAmount = s.CGSTTotal.HasValue ? s.CGSTTotal.Value : 0,
                        SGSTTaxAmount = s.SGSTTotal.HasValue ? s.SGSTTotal.Value : 0,
                        StateName = (s.SalesReturnAccountAddress != null && s.SalesReturnAccountAddress.State != null ? s.SalesReturnAccountAddress.State.StateName : string.Empty),
                        YearId =  s.YearId
                    })
                    .OrderBy(_ => _.InvoiceDate)
                    .ToList();

                return taxReconcileEntries;
            }
        }

        /// <summary>
        /// Sums one return's line item tax per HSN code of each batch's product. Interstate lines
        /// put the whole tax into IGST, and other lines split it evenly between CGST and SGST. For
        /// example, intrastate lines of 36 and 54 under one HSN code give TaxAmount 90, CGST 45,
        /// SGST 45 and IGST 0.
        /// </summary>
        public List<TaxReconcileHSNCodeEntity> GetTaxReconciliationEntries(Guid salesReturnId)
        {
            using (this.InitDataEntity())
            {
                var taxReconcileHSNCodeEntries = this.DataEntity.SalesReturnLineItems
                    .Where(w => w.SalesReturnId == salesReturnId)
                    .Select(s => new
                    {
                        HSNCode = s.ProductBatch.Product.HSNCode,
                        VoucherId = s.SalesReturnId,
                        TaxAmount = s.TaxAmount,
                        IGSTTaxAmount = s.SalesReturn.IsInterstate.HasValue && s.SalesReturn.IsInterstate.Value ? s.TaxAmount : 0,
                        CGSTTaxAmount = !s.SalesReturn.IsInterstate.HasValue || !s.SalesReturn.IsInterstate.Value ? (s.TaxAmount / 2) : 0,
                        SGSTTaxAmount = !s.SalesReturn.IsInterstate.HasValue || !s.SalesReturn.IsInterstate.Value ? (s.TaxAmount / 2) : 0,
                    })
                    .GroupBy(g => new { g.HSNCode, g.VoucherId })
                    .Select(s => new TaxReconcileHSNCodeEntity()
                    {
                        HSNCode = s.Key.HSNCode,
                        VoucherId = s.Key.VoucherId,
                        TaxAmount = s.Sum(m => m.TaxAmount),
                        CGSTTaxAmount = s.Sum(m => m.CGSTTaxAmount),
                        IGSTTaxAmount = s.Sum(m => m.IGSTTaxAmount),
                        SGSTTaxAmount = s.Sum(m => m.SGSTTaxAmount)
                    })
                    .ToList();

                return taxReconcileHSNCodeEntries;
            }
        }

        /// <summary>
        /// Sets the reconciliation flag and date on a return of this business and saves. Returns
        /// false, without saving, when no such return exists.
        /// </summary>
        public bool UpdateTaxReconcile(Guid salesReturnId, bool isReconcile, DateTime reconcileDate)
        {
            using(this.InitDataEntity())
            {
                var salesReturn = this.DataEntity.SalesReturns.Where(w => w.BusinessId == this.BusinessId && w.SalesReturnId == salesReturnId).SingleOrDefault();
                if (salesReturn != null)
                {
                    salesReturn.IsReconcile = isReconcile;
                    salesReturn.ReconcileDate = reconcileDate;
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// For each account in the list, copies its tax number and dealer type into the stored
        /// address of every sales return for that customer, across all years and without a business
        /// filter. Returns with no address row are skipped. A null list does nothing, and all
        /// changes are saved together at the end.
        /// </summary>
        public void UpdateTaxNumberForSalesReturnVouchers(List<RenneLia.Master.Account.Entities.AccountTaxNumberUpdateEntity> taxNumberList)
        {
            if (taxNumberList != null)
            {
                using (this.InitDataEntity())
                {
                    foreach (RenneLia.Master.Account.Entities.AccountTaxNumberUpdateEntity taxNumber in taxNumberList)
                    {
                        foreach (SalesReturn sale in this.DataEntity.SalesReturns.Where(w => w.CustomerId == taxNumber.AccountId).ToList())
                        {
                            SalesReturnAccountAddress salesReturnAccountAddress = this.DataEntity.SalesReturnAccountAddresses
                                .Where(w => w.SalesReturnId == sale.SalesReturnId).FirstOrDefault();
                            if (salesReturnAccountAddress != null)
                            {
                                salesReturnAccountAddress.LstVatNumber = taxNumber.TaxNumber;
                                salesReturnAccountAddress.DealerTypeId = taxNumber.DealerTypeId;
                            }
                        }
                    }
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                }
            }
        }
        #endregion
    }
}
