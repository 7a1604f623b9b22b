/*
 * Saves, deletes, looks up and searches purchase return vouchers for the business and year held by
 * the VoucherBaseClass base, working through its DataEntity context. GetMaxVoucherNumber derives
 * the next sequence number and voucher text from the stored maximum and the voucher type's start
 * number, and AddUpdate calls it only on the insert path. AddUpdate then copies the header, builds
 * a double entry voucher for VoucherOperationsBAL, syncs the line items with their product ledger
 * rows and tax assessable values, and commits everything with one SaveChanges. Delete removes the
 * same dependent rows before the header, and the reconciliation methods list returns for tax
 * matching and flag them.
 */
#region NameSpaces

using FastMapper;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Settings;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.Master.Account.Entities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;

#endregion NameSpaces

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// Each instance is bound to the user, business and year given at construction, and most
    /// queries below filter on the base's BusinessId and YearId, so returns of another business or
    /// year are not seen by them.
    /// </summary>
    public class PurchaseReturnOperationsBAL : VoucherBaseClass, ICRUDVoucher<PurchaseReturnEntity, List<PurchaseReturnLineItemEntity>>
    {
        #region Constructor

        public PurchaseReturnOperationsBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }

        /// <summary>
        /// Takes an existing GistDBVoucherEntities so the instance works on a context supplied by
        /// the caller; AddUpdate builds its product ledger and tax helpers this way, handing them
        /// its own DataEntity.
        /// </summary>
        public PurchaseReturnOperationsBAL(GistDBVoucherEntities dataEntity, Guid userId, Guid businessId, Guid yearId) : base(dataEntity, userId, businessId, yearId) { }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Returns the highest SequenceNumber among purchase returns of the given voucher type in
        /// the current business and year, or 0 when there are none. The Any check comes first
        /// because Max over an empty sequence of non-nullable values throws in LINQ.
        /// </summary>
        private long GetMaxSequenceNumber(short voucherTypeId)
        {
            using (base.InitDataEntity())
            {
                return DataEntity.PurchaseReturns.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Any() ? DataEntity.PurchaseReturns.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == BusinessId).Max(m => m.SequenceNumber) : 0;
            }
        }

        #endregion Private Methods

        #region Public Methods


        /// <summary>
        /// Computes the next sequence number, hands it back through the out parameter, and returns
        /// it formatted with the voucher type's Prefix and Sufix.
        /// </summary>
        public override string GetMaxVoucherNumber(short voucherTypeId, out long maxSequenceNumber)
        {
            using (base.InitDataEntity())
            {
                string voucherNumber = string.Empty;

                // The stored maximum is read first; the voucher type for the same business is then
                // loaded to supply StartNumber, Prefix and Sufix.
                maxSequenceNumber = GetMaxSequenceNumber(voucherTypeId);

                VoucherType voucherType = DataEntity.VoucherTypes.Where(w => w.VoucherTypeId == voucherTypeId && w.BusinessId == BusinessId).FirstOrDefault();

                // With no stored returns the next number is the type's StartNumber, a StartNumber
                // above the stored maximum wins, and otherwise it is the maximum plus one. For
                // example, StartNumber 1 and maximum 7 give 8, StartNumber 100 and maximum 7 give
                // 100, and StartNumber 50 with no returns gives 50.
                maxSequenceNumber = maxSequenceNumber == 0 ? voucherType.StartNumber : voucherType.StartNumber > maxSequenceNumber ? voucherType.StartNumber : maxSequenceNumber + 1;

                // A StartNumber of zero or below would give a number of 0 or less, so the result
                // is raised to 1.
                if (maxSequenceNumber <= 0)
                {
                    maxSequenceNumber = 1;
                }

                if (voucherType != null)
                {
                    // For example, a Prefix of PR/, number 8 and an empty Sufix give PR/8.
                    voucherNumber = $"{voucherType.Prefix}{maxSequenceNumber}{voucherType.Sufix}";
                }

                return voucherNumber;
            }
        }

        /// <summary>
        /// Inserts a purchase return when PurchaseRetId is Guid.Empty and otherwise edits the
        /// stored one, returning its id, or Guid.Empty when the entity is null. The entity supplies
        /// the header values, the per line totals LineItemTaxAmount and LineItemDiscountAmount, and
        /// TaxBreakup, all of which shape the voucher rows; the return itself is written only by
        /// the single SaveChanges at the end.
        /// </summary>
        public Guid AddUpdate(PurchaseReturnEntity purchaseReturnEntity, List<PurchaseReturnLineItemEntity> lstPurchaseReturnLineItem)
        {
            if (GlobalVariables.UserPermissions.ContainsKey((int)Permission.AllowFutureDateEntries) && GlobalVariables.UserPermissions[(int)Permission.AllowFutureDateEntries] == true)
            {
                if (purchaseReturnEntity.ReturnDate.Date > DateTime.Now.Date)
                {
                    throw new Exception("Permission denied. Future date entry now allowed for user.");
                }
            }
            using (base.InitDataEntity())
            {
                // isInsert is forwarded to each AddUpdateTaxAssessValue call further down.
                bool isInsert = false;

                if (purchaseReturnEntity != null)
                {
                    // TaxBreakup is used as a map from tax account id to amount; each entry
                    // becomes one credit row in the voucher.
                    var taxBreakup = purchaseReturnEntity.TaxBreakup;

                    PurchaseReturn purchaseReturn;

                    // Both helpers get this instance's DataEntity, UserId, BusinessId and YearId
                    // rather than opening their own context.
                    ProductLedgerOperationsBAL productLedgerOperationsBAL = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);

                    TaxAssessOperationsBAL taxAssessOperationsBAL = new TaxAssessOperationsBAL(DataEntity, UserId, BusinessId, YearId);

                    if (purchaseReturnEntity.PurchaseRetId == Guid.Empty)
                    {
                        purchaseReturn = new PurchaseReturn();

                        // The same new Guid becomes VoucherId, so the return and its voucher share
                        // one key; Delete depends on this when it finds ledgers, voucher rows and
                        // tax rows by the return's id.
                        purchaseReturn.PurchaseRetId = Guid.NewGuid();

                        long sequenceNumber;

                        // Only inserts get a number; an edit keeps its stored SequenceNumber and
                        // VoucherNumber.
                        string voucherNumber = GetMaxVoucherNumber(purchaseReturnEntity.VoucherTypeId, out sequenceNumber);

                        // Creation fields and VoucherTypeId are set only on this branch, so an
                        // edit through this method keeps the stored voucher type.
                        purchaseReturn.VoucherId = purchaseReturn.PurchaseRetId;
                        purchaseReturn.SequenceNumber = sequenceNumber;
                        purchaseReturn.VoucherNumber = voucherNumber;
                        purchaseReturn.BusinessId = BusinessId;
                        purchaseReturn.YearId = YearId;
                        purchaseReturn.CreatedBy = UserId;
                        purchaseReturn.CreatedOn = DateTime.Now;
                        purchaseReturn.VoucherTypeId = purchaseReturnEntity.VoucherTypeId;

                        // The new row is only tracked at this point; it reaches the database with
                        // the SaveChanges at the end.
                        DataEntity.PurchaseReturns.Add(purchaseReturn);

                        isInsert = true;
                    }
                    else
                    {
                        // An edit loads the tracked row by id, and the header fields below
                        // overwrite it from the entity.
                        purchaseReturn = DataEntity.PurchaseReturns.Where(w => w.PurchaseRetId == purchaseReturnEntity.PurchaseRetId).FirstOrDefault();
                    }

                    // These assignments run for inserts and edits alike, so each listed header
                    // field is taken from the caller's entity on every save, UpdatedBy and
                    // UpdatedOn included.
                    purchaseReturn.BillDiscount = purchaseReturnEntity.BillDiscount;
                    purchaseReturn.DiscountAccountId = purchaseReturnEntity.DiscountAccountId;
                    purchaseReturn.GrandTotal = purchaseReturnEntity.GrandTotal;
                    purchaseReturn.LineItemTotal = purchaseReturnEntity.LineItemTotal;
                    purchaseReturn.Narration = purchaseReturnEntity.Narration;
                    purchaseReturn.PurchaseRetAccountId = purchaseReturnEntity.PurchaseRetAccountId;
                    purchaseReturn.ReturnDate = purchaseReturnEntity.ReturnDate;
                    purchaseReturn.ReturnNumber = purchaseReturnEntity.ReturnNumber;
                    purchaseReturn.RoundOffAccountId = purchaseReturnEntity.RoundOffAccountId;
                    purchaseReturn.RoundOffAmount = purchaseReturnEntity.RoundOffAmount;
                    purchaseReturn.SupplierId = purchaseReturnEntity.SupplierId;
                    purchaseReturn.TaxAccountId = purchaseReturnEntity.TaxAccountId;
                    purchaseReturn.TaxAmount = purchaseReturnEntity.TaxAmount;
                    purchaseReturn.TaxPercentage = purchaseReturnEntity.TaxPercentage;
                    purchaseReturn.IsInterstate = purchaseReturnEntity.IsInterstate;
                    purchaseReturn.ReturnReasonId = purchaseReturnEntity.ReturnReasonId;
                    purchaseReturn.OriginalInvoiceDate = purchaseReturnEntity.OriginalInvoiceDate;
                    purchaseReturn.OriginalInvoiceNo = purchaseReturnEntity.OriginalInvoiceNo;
                    purchaseReturn.UpdatedBy = UserId;
                    purchaseReturn.UpdatedOn = DateTime.Now;

                    // Unlike the two helpers above, this one is built without DataEntity and with
                    // EstimateTypeEnum.IgnoreEstimate.
                    VoucherOperationsBAL voucherOperationsBAL = new VoucherOperationsBAL(EstimateTypeEnum.IgnoreEstimate, UserId, BusinessId, YearId);

                    #region Voucher Save

                    // The voucher mirrors the return's header; its VoucherId, VoucherNumber and
                    // SequenceNumber are copied from the purchase return so both records carry the
                    // same key and number.
                    VoucherCustomEntity voucherEntity = new VoucherCustomEntity();

                    voucherEntity.BusinessId = BusinessId;
                    voucherEntity.YearId = YearId;
                    voucherEntity.CreatedOn = DateTime.Now;
                    voucherEntity.Dated = purchaseReturn.ReturnDate;
                    voucherEntity.ManualNumber = purchaseReturn.ReturnNumber;
                    voucherEntity.Narration = purchaseReturn.Narration;
                    voucherEntity.TotalAmount = purchaseReturn.GrandTotal;
                    voucherEntity.UserId = UserId;
                    voucherEntity.VoucherId = purchaseReturn.VoucherId;
                    voucherEntity.VoucherNumber = purchaseReturn.VoucherNumber;
                    voucherEntity.VoucherTypeId = purchaseReturn.VoucherTypeId;
                    // ParentVchTypeId is always PurchaseReturn, while VoucherTypeId is the
                    // specific type chosen on the return.
                    voucherEntity.ParentVchTypeId = (short)VoucherTypeEnum.PurchaseReturn;
                    voucherEntity.SequenceNumber = purchaseReturn.SequenceNumber;
                    // A null IsInterstate is treated as intrastate.
                    voucherEntity.IsInterstate = purchaseReturn.IsInterstate.HasValue ? purchaseReturn.IsInterstate.Value : false;
                    voucherEntity.VoucherLineItems = new List<VoucherLineItemCustomEntity>();

                    // Rows take fixed SerialNumber slots: -1 supplier, 0 return account, 1
                    // discount, 2 round-off, and 3 upward for tax accounts.
                    VoucherLineItemCustomEntity voucherLineItemEntity = new VoucherLineItemCustomEntity();

                    // Serial -1 is the supplier row, debited with the full GrandTotal.
                    voucherLineItemEntity.AccountId = purchaseReturn.SupplierId;
                    voucherLineItemEntity.Amount = purchaseReturn.GrandTotal;
                    voucherLineItemEntity.BusinessId = BusinessId;
                    voucherLineItemEntity.DrCr = AmountTypeEnum.Dr.ToString();
                    voucherLineItemEntity.Id = Guid.NewGuid();
                    voucherLineItemEntity.Narration = purchaseReturn.Narration;
                    // ParticularAccountId names the opposite account of a row: the supplier row
                    // points to the return account, the return account row to the supplier, and
                    // the discount, round-off and tax rows to the return account.
                    voucherLineItemEntity.ParticularAccountId = purchaseReturn.PurchaseRetAccountId;
                    voucherLineItemEntity.VoucherId = purchaseReturn.VoucherId;
                    voucherLineItemEntity.YearId = YearId;
                    voucherLineItemEntity.SerialNumber = -1;

                    voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);

                    voucherLineItemEntity = new VoucherLineItemCustomEntity();

                    // Serial 0 credits the purchase return account.
                    voucherLineItemEntity.AccountId = purchaseReturn.PurchaseRetAccountId;
                    // The credit to the return account is the line total without tax, with the line
                    // discount added back only when a discount account exists. For example, a line
                    // total of 1180, tax of 180 and a discount of 50 give 1180 - 180 + 50 = 1050.
                    voucherLineItemEntity.Amount = purchaseReturn.LineItemTotal - purchaseReturnEntity.LineItemTaxAmount + (purchaseReturn.DiscountAccountId != null ? purchaseReturnEntity.LineItemDiscountAmount : 0);
                    voucherLineItemEntity.BusinessId = BusinessId;
                    voucherLineItemEntity.DrCr = AmountTypeEnum.Cr.ToString();
                    voucherLineItemEntity.Id = Guid.NewGuid();
                    voucherLineItemEntity.Narration = purchaseReturn.Narration;
                    voucherLineItemEntity.ParticularAccountId = purchaseReturn.SupplierId;
                    voucherLineItemEntity.VoucherId = purchaseReturn.VoucherId;
                    voucherLineItemEntity.YearId = YearId;
                    voucherLineItemEntity.SerialNumber = 0;

                    voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);

                    // The discount row appears only when a discount account is set and there is a
                    // bill discount or a positive line discount total; with no discount account,
                    // the line discounts are also left out of the return account credit above.
                    if (purchaseReturn.DiscountAccountId != null)
                    {
                        if (purchaseReturn.BillDiscount.HasValue || purchaseReturnEntity.LineItemDiscountAmount > 0)
                        {
                            voucherLineItemEntity = new VoucherLineItemCustomEntity();

                            voucherLineItemEntity.AccountId = purchaseReturn.DiscountAccountId.Value;
                            // The debit is the bill discount plus the line discounts. For
                            // example, a bill discount of 20 plus line discounts of 50 gives 70.
                            // With no bill discount it is the line discounts alone.
                            voucherLineItemEntity.Amount = purchaseReturn.BillDiscount.HasValue ? purchaseReturn.BillDiscount.Value + purchaseReturnEntity.LineItemDiscountAmount : purchaseReturnEntity.LineItemDiscountAmount;
                            voucherLineItemEntity.BusinessId = BusinessId;
                            voucherLineItemEntity.DrCr = AmountTypeEnum.Dr.ToString();
                            voucherLineItemEntity.Id = Guid.NewGuid();
                            voucherLineItemEntity.Narration = purchaseReturn.Narration;
                            voucherLineItemEntity.ParticularAccountId = purchaseReturn.PurchaseRetAccountId;
                            voucherLineItemEntity.VoucherId = purchaseReturn.VoucherId;
                            voucherLineItemEntity.YearId = YearId;
                            voucherLineItemEntity.SerialNumber = 1;

                            voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
                        }
                    }

                    // Round-off gets a row only when both an account and an amount are given. A
                    // positive amount is credited and a negative one debited at its absolute
                    // value; for example 0.25 becomes a credit of 0.25 and -0.40 a debit of 0.40.
                    if (purchaseReturn.RoundOffAccountId != null)
                    {
                        if (purchaseReturn.RoundOffAmount != null)
                        {
                            voucherLineItemEntity = new VoucherLineItemCustomEntity();

                            voucherLineItemEntity.AccountId = purchaseReturn.RoundOffAccountId.Value;
                            voucherLineItemEntity.Amount = Math.Abs(purchaseReturn.RoundOffAmount.Value);
                            voucherLineItemEntity.BusinessId = BusinessId;
                            voucherLineItemEntity.DrCr = purchaseReturn.RoundOffAmount.Value > 0 ? AmountTypeEnum.Cr.ToString() : AmountTypeEnum.Dr.ToString();
                            voucherLineItemEntity.Id = Guid.NewGuid();
                            voucherLineItemEntity.Narration = purchaseReturn.Narration;
                            voucherLineItemEntity.ParticularAccountId = purchaseReturn.PurchaseRetAccountId;
                            voucherLineItemEntity.VoucherId = purchaseReturn.VoucherId;
                            voucherLineItemEntity.YearId = YearId;
                            voucherLineItemEntity.SerialNumber = 2;

                            voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
                        }
                    }

                    // Starts at 2 and is raised before each use, so tax rows are numbered 3, 4 and
                    // so on after the fixed slots.
                    int serialNumber = 2;

                    if (taxBreakup != null)
                    {
                        foreach (var accountId in taxBreakup.Keys)
                        {
                            serialNumber++;
                            voucherLineItemEntity = new VoucherLineItemCustomEntity();

                            voucherLineItemEntity.AccountId = accountId;
                            voucherLineItemEntity.Amount = taxBreakup[accountId];
                            voucherLineItemEntity.BusinessId = BusinessId;
                            // Each tax account is credited with its TaxBreakup amount; for example
                            // two accounts holding 45 each add two credit rows of 45 with serials
                            // 3 and 4.
                            voucherLineItemEntity.DrCr = "Cr";
                            voucherLineItemEntity.Id = Guid.NewGuid();
                            voucherLineItemEntity.Narration = purchaseReturn.Narration;
                            voucherLineItemEntity.ParticularAccountId = purchaseReturn.PurchaseRetAccountId;
                            voucherLineItemEntity.VoucherId = purchaseReturn.VoucherId;
                            voucherLineItemEntity.YearId = YearId;
                            voucherLineItemEntity.SerialNumber = serialNumber;

                            voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
                        }
                    }

                    // The whole voucher with all its rows goes over in one call, before any
                    // purchase return line item is touched.
                    voucherOperationsBAL.AddUpdateVoucher(voucherEntity, false);

                    #endregion Voucher Save

                    // Stored line items whose Id is missing from the incoming list are removed.
                    // For example, stored items A, B and C with incoming A, C and one new item
                    // remove B; new items carry Guid.Empty and never match a stored Id.
                    if( purchaseReturn.PurchaseReturnLineItems != null )
                    {
                        var deleteEntries = purchaseReturn.PurchaseReturnLineItems.Where(w => !lstPurchaseReturnLineItem.Select(s => s.Id).Contains(w.Id)).ToList();

                        if (deleteEntries != null)
                        {
                            foreach( var deleteEntry in deleteEntries )
                            {
                                DataEntity.PurchaseReturnLineItems.Remove(deleteEntry);
                            }
                        }
                    }

                    if (lstPurchaseReturnLineItem != null)
                    {
                        ProductLedger productLedger;
                        PurchaseReturnLineItem purchaseReturnLineItem;

                        // Serial numbers are reassigned 1, 2, 3 in the order of the incoming list
                        // on every save, so removed items leave no gaps.
                        int lineItemSerialNumber = 0;
                        foreach (var purchaseReturnLineItemEntity in lstPurchaseReturnLineItem)
                        {
                            lineItemSerialNumber++;
                            // An empty Id marks a new line: it gets a fresh Id tied to the return
                            // and no product ledger yet.
                            if (purchaseReturnLineItemEntity.Id == Guid.Empty)
                            {
                                purchaseReturnLineItem = new PurchaseReturnLineItem();

                                purchaseReturnLineItem.Id = Guid.NewGuid();
                                purchaseReturnLineItem.PurchaseRetId = purchaseReturn.PurchaseRetId;

                                purchaseReturnLineItem.CreatedBy = UserId;
                                purchaseReturnLineItem.CreatedOn = DateTime.Now;

                                // New line items join the tracked set right away, before their
                                // fields are filled below.
                                DataEntity.PurchaseReturnLineItems.Add(purchaseReturnLineItem);

                                productLedger = null;
                            }
                            else
                            {
                                // An existing line is reloaded by Id, and its first product ledger
                                // is handed to AddUpdateProductLedger in place of null.
                                purchaseReturnLineItem = DataEntity.PurchaseReturnLineItems.Where(w => w.Id == purchaseReturnLineItemEntity.Id).FirstOrDefault();
                                productLedger = purchaseReturnLineItem.ProductLedgers.FirstOrDefault();
                            }

                            // Amount and LineItemAmount both take the entity's LineItemAmount.
                            purchaseReturnLineItem.SerialNumber = lineItemSerialNumber;
                            purchaseReturnLineItem.Amount = purchaseReturnLineItemEntity.LineItemAmount;
                            purchaseReturnLineItem.TaxableValue = purchaseReturnLineItemEntity.TaxableValue;
                            purchaseReturnLineItem.BatchId = purchaseReturnLineItemEntity.BatchId;
                            purchaseReturnLineItem.Deal = purchaseReturnLineItemEntity.Deal;
                            purchaseReturnLineItem.DealQuantity = purchaseReturnLineItemEntity.DealQuantity;
                            purchaseReturnLineItem.Discount1 = purchaseReturnLineItemEntity.Discount1;
                            purchaseReturnLineItem.Discount1Amount = purchaseReturnLineItemEntity.Discount1Amount;
                            purchaseReturnLineItem.Discount2 = purchaseReturnLineItemEntity.Discount2;
                            purchaseReturnLineItem.Discount2Amount = purchaseReturnLineItemEntity.Discount2Amount;
                            purchaseReturnLineItem.DiscountAccountId = purchaseReturnLineItemEntity.DiscountAccountId;
                            purchaseReturnLineItem.GodownId = purchaseReturnLineItemEntity.GodownId;
                            purchaseReturnLineItem.LineItemAmount = purchaseReturnLineItemEntity.LineItemAmount;
                            purchaseReturnLineItem.MRP = purchaseReturnLineItemEntity.MRP;
                            purchaseReturnLineItem.Rack = purchaseReturnLineItemEntity.Rack;
                            purchaseReturnLineItem.PurchaseRate = purchaseReturnLineItemEntity.PurchaseRate;
                            purchaseReturnLineItem.Quantity = purchaseReturnLineItemEntity.Quantity;
                            purchaseReturnLineItem.SalesRate = purchaseReturnLineItemEntity.SalesRate;
                            purchaseReturnLineItem.BulkPurchaseRate = purchaseReturnLineItemEntity.BulkPurchaseRate;
                            purchaseReturnLineItem.BulkQuantity = purchaseReturnLineItemEntity.BulkQuantity;
                            purchaseReturnLineItem.BulkSalesRate = purchaseReturnLineItemEntity.BulkSalesRate;
                            purchaseReturnLineItem.Tax = purchaseReturnLineItemEntity.Tax;
                            purchaseReturnLineItem.TaxAccountId = purchaseReturnLineItemEntity.TaxAccountId;
                            purchaseReturnLineItem.TaxAmount = purchaseReturnLineItemEntity.TaxAmount;

                            // Records the stock movement for the line. The quantity passed is
                            // Quantity plus what DataTypeConversion.FreeQuantityOnly returns for
                            // Deal, the unit is the product's PurchaseUnitId, and the per unit
                            // value is Amount divided by Quantity, or 0 when Quantity is 0; for
                            // example Amount 500 over Quantity 4 gives 125.
                            productLedger = productLedgerOperationsBAL.AddUpdateProductLedger(productLedger, purchaseReturnLineItem.GodownId, purchaseReturn.VoucherTypeId,
                                purchaseReturn.PurchaseRetId, purchaseReturn.ReturnDate, purchaseReturn.ReturnNumber, purchaseReturnLineItemEntity.ProductId,
                                purchaseReturnLineItem.BatchId, null, purchaseReturnLineItem.BulkQuantity, purchaseReturnLineItem.Quantity + DataTypeConversion.FreeQuantityOnly(purchaseReturnLineItem.Deal),
                                purchaseReturnLineItem.Rack, false, purchaseReturnLineItem.Deal, DataEntity.Products.Where(w => w.ProductId == purchaseReturnLineItemEntity.ProductId).Select(w => w.PurchaseUnitId).FirstOrDefault(), purchaseReturnLineItem.BulkPurchaseRate, purchaseReturnLineItem.PurchaseRate,
                                purchaseReturnLineItem.BulkSalesRate, purchaseReturnLineItem.SalesRate, purchaseReturnLineItem.MRP, purchaseReturnLineItem.Amount,
                                purchaseReturnLineItem.Quantity != 0 ? purchaseReturnLineItem.Amount / purchaseReturnLineItem.Quantity : 0, purchaseReturn.Narration);

                            // The line's ProductLedgers collection is replaced by a new list that
                            // holds only the ledger just returned.
                            var productLedgers = new List<ProductLedger>();

                            productLedgers.Add(productLedger);

                            purchaseReturnLineItem.ProductLedgers = productLedgers;

                            purchaseReturnLineItem.UpdatedBy = UserId;
                            purchaseReturnLineItem.UpdatedOn = DateTime.Now;

                            //Update Tax Assessable values

                            decimal amount = (purchaseReturnLineItem.Quantity * purchaseReturnLineItem.PurchaseRate) - (purchaseReturnLineItem.Discount1Amount != null ? purchaseReturnLineItem.Discount1Amount.Value : 0) - (purchaseReturnLineItem.Discount2Amount != null ? purchaseReturnLineItem.Discount2Amount.Value : 0);

                            // The assessable amount above is Quantity times PurchaseRate less both
                            // line discount amounts, a null discount counting as 0; for example 10
                            // times 100 less 50 gives 950. A business without GST, or with GST on
                            // one combined account, records one value against the line's own
                            // TaxAccountId, and only when that account and TaxAmount are both set.
                            if( SettingVariables.Business.BusinessTaxType != BusinessTaxTypeEnum.GST || (SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.GST && !SettingVariables.Business.BusinessTax.SeperateGSTAccounts))
                            {
                                if (purchaseReturnLineItem.TaxAccountId != null)
                                {
                                    if( purchaseReturnLineItem.TaxAmount != null)
                                        taxAssessOperationsBAL.AddUpdateTaxAssessValue(isInsert, purchaseReturn.VoucherId, purchaseReturnLineItem.Id, amount, purchaseReturnLineItem.TaxAmount.Value, purchaseReturnLineItem.Tax != null ? purchaseReturnLineItem.Tax.Value : 0, purchaseReturnLineItem.TaxAccountId.Value);
                                }
                            }
                            else
                            {
                                // With separate GST accounts the line's TaxAccountId is not used;
                                // the business IGST, CGST or SGST accounts take its place, and
                                // nothing is written when TaxAmount is null.
                                if (purchaseReturnLineItem.TaxAmount != null)
                                {
                                    // An interstate return puts the whole tax amount and rate on
                                    // the business IGST account.
                                    if (purchaseReturn.IsInterstate != null && purchaseReturn.IsInterstate.Value )
                                    {
                                        taxAssessOperationsBAL.AddUpdateTaxAssessValue(isInsert, purchaseReturn.VoucherId, purchaseReturnLineItem.Id, amount, purchaseReturnLineItem.TaxAmount.Value, purchaseReturnLineItem.Tax != null ? purchaseReturnLineItem.Tax.Value : 0, SettingVariables.Business.BusinessTax.IGSTAccountId.Value);
                                    }
                                    else
                                    {
                                        // An intrastate return splits amount and rate in halves
                                        // between the CGST and SGST accounts; for example tax 90
                                        // at 18 gives 45 at 9 on each.
                                        taxAssessOperationsBAL.AddUpdateTaxAssessValue(isInsert, purchaseReturn.VoucherId, purchaseReturnLineItem.Id, amount, (purchaseReturnLineItem.TaxAmount != null ? purchaseReturnLineItem.TaxAmount.Value / 2 : 0), (purchaseReturnLineItem.Tax != null ? purchaseReturnLineItem.Tax.Value / 2 : 0), SettingVariables.Business.BusinessTax.CGSTAccountId.Value);
                                        taxAssessOperationsBAL.AddUpdateTaxAssessValue(isInsert, purchaseReturn.VoucherId, purchaseReturnLineItem.Id, amount, (purchaseReturnLineItem.TaxAmount != null ? purchaseReturnLineItem.TaxAmount.Value / 2 : 0), (purchaseReturnLineItem.Tax != null ? purchaseReturnLineItem.Tax.Value / 2 : 0), SettingVariables.Business.BusinessTax.SGSTAccountId.Value);
                                    }
                                }
                            }
                        }
                    }

                    // One SaveChanges commits the header, the removed, added and changed line
                    // items, and whatever the helpers changed through DataEntity.
                    base.SaveChanges(MethodBase.GetCurrentMethod());

                    // The id is the new Guid on insert, or the one passed in on edit.
                    return purchaseReturn.PurchaseRetId;
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Removes a purchase return with the rows keyed to it and reports the outcome as a
        /// DeleteResult instead of throwing: success carries the voucher number, an unknown id
        /// fails with the text Voucher does not exist, and an exception fails with its message.
        /// </summary>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult deleteResult;

            // Collects failure reasons; only the not-found path adds one.
            List<string> lstReferencedTables = new List<string>();

            try
            {
                using (base.InitDataEntity())
                {
                    // SingleOrDefault throws when two rows share the id, and the catch below turns
                    // that into a failed result.
                    PurchaseReturn purchaseReturn = DataEntity.PurchaseReturns.Where(w => w.PurchaseRetId == id).SingleOrDefault();

                    if (purchaseReturn != null)
                    {
                        //Get All Line items

                        var lineItems = DataEntity.PurchaseReturnLineItems.Where(w => w.PurchaseRetId == id).ToList();

                        // Product ledgers are removed before their line item, and ToList copies
                        // the collection first so removal does not change it while the loop runs
                        // over it.
                        if (lineItems != null)
                        {
                            foreach(var lineItem in lineItems)
                            {
                                if (lineItem.ProductLedgers != null)
                                    foreach (var productLedger in lineItem.ProductLedgers.ToList())
                                    {
                                        DataEntity.ProductLedgers.Remove(productLedger);
                                    }
                                DataEntity.PurchaseReturnLineItems.Remove(lineItem);
                            }
                        }

                        //Ledger Entries

                        var accountLedgers = DataEntity.AccountLedgers.Where(w => w.VoucherId == id).ToList();

                        // Account ledgers, voucher rows and tax assessable values are found by
                        // VoucherId equal to the return id, which matches because AddUpdate gives
                        // the voucher the return's own id.
                        if (accountLedgers != null)
                        {
                            foreach (var accountLedger in accountLedgers)
                            {
                                DataEntity.AccountLedgers.Remove(accountLedger);
                            }
                        }

                        var entries = DataEntity.VoucherLineItems.Where(w => w.VoucherId == id).ToList();

                        if (entries != null)
                        {
                            foreach (var entry in entries)
                            {
                                DataEntity.VoucherLineItems.Remove(entry);
                            }
                        }

                        var voucherTaxAssessableValues = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == id).ToList();

                        if (voucherTaxAssessableValues != null)
                        {
                            foreach (var voucherTaxAssessableValue in voucherTaxAssessableValues)
                            {
                                DataEntity.VoucherTaxAssessableValues.Remove(voucherTaxAssessableValue);
                            }
                        }

                        // The voucher is removed before the return itself, and all the removals
                        // are committed together by the single SaveChanges below.
                        var voucher = DataEntity.Vouchers.Where(w => w.VoucherId == id).FirstOrDefault();

                        DataEntity.Vouchers.Remove(voucher);

                        DataEntity.PurchaseReturns.Remove(purchaseReturn);

                        base.SaveChanges(MethodBase.GetCurrentMethod());

                        // purchaseReturn is still in memory after its removal, so its
                        // VoucherNumber can be reported.
                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteSuccess, purchaseReturn.VoucherNumber);
                    }
                    else
                    {
                        lstReferencedTables.Add("Voucher does not exist");

                        deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, lstReferencedTables);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from SaveChanges, becomes a failed result that
                // keeps only the message.
                deleteResult = new DeleteResult(id, DeleteResult.DeleteState.DeleteFail, ex.Message);
            }

            return deleteResult;
        }

        /// <summary>
        /// Reports whether another return in the current year already uses the reference as
        /// ReturnNumber. The record's own id is excluded so an edit saved with its number unchanged
        /// does not count against itself, and a null or empty reference is never a duplicate and
        /// runs no query.
        /// </summary>
        public bool IsDuplicate(Guid id, string voucherReferenceNumber)
        {
            bool isDuplicate = false;

            if (!String.IsNullOrEmpty(voucherReferenceNumber))
            {
                using (base.InitDataEntity())
                {
                    isDuplicate = DataEntity.PurchaseReturns.Where(w => w.ReturnNumber == voucherReferenceNumber && w.PurchaseRetId != id && w.YearId == YearId).Any();
                }
            }

            return isDuplicate;
        }

        /// <summary>
        /// Loads one return of the current year by id and maps it with TypeAdapter; SingleOrDefault
        /// throws when more than one row matches.
        /// </summary>
        public PurchaseReturnEntity Get(Guid id)
        {
            using (base.InitDataEntity())
            {
                return TypeAdapter.Adapt<PurchaseReturn, PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.PurchaseRetId == id && w.YearId == YearId).SingleOrDefault());
            }
        }

        /// <summary>
        /// Casts the id to VoucherTypeEnum, asks SystemOperationsBAL for the voucher types under
        /// it, and returns the current business and year's returns of any of those types, oldest
        /// ReturnDate first, as a read-only list.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> List(short voucherTypeId)
        {
            using (base.InitDataEntity())
            {
                List<short> lstVoucherType;

                lstVoucherType = new SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes((VoucherTypeEnum)voucherTypeId).Select(s => s.VoucherTypeId).ToList();

                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && lstVoucherType.Contains(w.VoucherTypeId)).OrderBy(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// This and the search methods that follow share one shape: filter the current business and
        /// year on one field, sort newest ReturnDate first, map with TypeAdapter and wrap the list
        /// read-only. Here Narration must equal the text exactly.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEqualNarration(string narration)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.Narration.Equals(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Matches ReturnNumber exactly.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEqualInvoiceNo(string invoiceNo)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.ReturnNumber.Equals(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Matches returns whose Narration ends with the text.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEndWithNarration(string narration)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.Narration.EndsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Matches returns whose ReturnNumber ends with the text.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEndWithInvoiceNo(string invoiceNo)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.ReturnNumber.EndsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Matches returns whose Narration starts with the text.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherStartWithNarration(string narration)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.Narration.StartsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Matches returns whose ReturnNumber starts with the text.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherStartWithInvoiceNo(string invoiceNo)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.ReturnNumber.StartsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Matches returns whose Narration contains the text anywhere.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherContainNarration(string narration)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.Narration.Contains(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Matches returns whose ReturnNumber contains the text anywhere.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherContainInvoiceNo(string invoiceNo)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.ReturnNumber.Contains(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Compares the full DateTime, so a ReturnDate stored with a time part matches only that
        /// exact instant.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEqualInvoiceDate(DateTime invoiceDate)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.ReturnDate == invoiceDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Matches GrandTotal exactly against the amount given.
        /// </summary>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEqualNetAmount(decimal netAmount)
        {
            using (base.InitDataEntity())
            {
                return new ReadOnlyCollection<PurchaseReturnEntity>(TypeAdapter.Adapt<List<PurchaseReturn>, List<PurchaseReturnEntity>>(DataEntity.PurchaseReturns.Where(w => w.GrandTotal == netAmount && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList()));
            }
        }

        /// <summary>
        /// Get Tax Reconcilation Entries for Purchase Return Entries
        /// </summary>
        public List<TaxReconcileEntity> GetTaxReconciliationEntries(bool? showReconciledOnly)
        {
            // Lists returns that have no reconcile flag, plus those whose flag equals
            // showReconciledOnly. Each becomes a TaxReconcileEntity with a null flag shown as
            // false, missing IGST, CGST and SGST totals as 0 and a missing address or state as an
            // empty StateName, sorted oldest InvoiceDate first.
            using (base.InitDataEntity())
            {
                return DataEntity.PurchaseReturns.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && (w.IsReconcile == null || w.IsReconcile == showReconciledOnly )).Select(s => new TaxReconcileEntity() {
                    AccountName = s.Account.AccountName,
                    IsReconcile = s.IsReconcile == null ? false : s.IsReconcile,
                    YearId = s.YearId,
                    BillAmount = s.GrandTotal,
                    BusinessId = s.BusinessId,
                    InvoiceDate = s.ReturnDate,
                    InvoiceNumber = s.ReturnNumber,
                    ParentVoucherTypeId = s.VoucherType.ParentVoucherTypeId,
                    UserId = UserId,
                    VoucherId = s.PurchaseRetId,
                    VoucherName = s.VoucherType.VoucherTypeName,
                    TaxAmount = s.TaxAmount,
                    ReconcileDate = s.ReconcileDate,
                    IGSTTaxAmount = s.IGSTTotal != null ? s.IGSTTotal.Value : 0,
                    CGSTTaxAmount = s.CGSTTotal != null ? s.CGSTTotal.Value : 0,
                    SGSTTaxAmount = s.SGSTTotal != null ? s.SGSTTotal.Value : 0,
                    StateName = s.PurchaseReturnAccountAddress != null && s.PurchaseReturnAccountAddress.State != null ? s.PurchaseReturnAccountAddress.State.StateName : "",
                }).OrderBy(o => o.InvoiceDate).ToList();
            }
        }

        /// <summary>
        /// Gets all Items HSN code for Tax reconcilation
        /// </summary>
        public List<TaxReconcileHSNCodeEntity> GetTaxReconciliationEntries(Guid purchaseReturnId)
        {
            using (base.InitDataEntity())
            {
                // Each line item is tagged with its product's HSN code; an interstate return puts
                // all its tax in IGST, while IsInterstate false or null splits it in halves
                // between CGST and SGST. Lines are grouped by HSN code and voucher and summed, so
                // two intrastate lines of one code with tax 18 and 36 give TaxAmount 54 and 27
                // each for CGST and SGST.
                var itemReconcileEntries = DataEntity.PurchaseReturnLineItems.Where(w => w.PurchaseRetId == purchaseReturnId).Select(s => new
                {
                    HSNCode = s.ProductBatch.Product.HSNCode,
                    VoucherId = s.PurchaseRetId,
                    TaxAmount = s.TaxAmount,
                    IGSTTaxAmount = s.PurchaseReturn.IsInterstate != null && s.PurchaseReturn.IsInterstate.Value ? s.TaxAmount : (decimal?)0,
                    CGSTTaxAmount = s.PurchaseReturn.IsInterstate == null || !s.PurchaseReturn.IsInterstate.Value ? s.TaxAmount / 2 : (decimal?)0,
                    SGSTTaxAmount = s.PurchaseReturn.IsInterstate == null || !s.PurchaseReturn.IsInterstate.Value ? s.TaxAmount / 2 : (decimal?)0
                }).GroupBy(g => new { g.HSNCode, g.VoucherId }).Select(s => new TaxReconcileHSNCodeEntity()
                {
                    HSNCode = s.Key.HSNCode,
                    VoucherId = s.Key.VoucherId,
                    TaxAmount = s.Sum(m => m.TaxAmount),
                    CGSTTaxAmount = s.Sum(m => m.CGSTTaxAmount),
                    IGSTTaxAmount = s.Sum(m => m.IGSTTaxAmount),
                    SGSTTaxAmount = s.Sum(m => m.SGSTTaxAmount)
                });

                // The query runs only here, when ToList enumerates it inside the using block.
                return itemReconcileEntries.ToList();
            }
        }

        /// <summary>
        /// Update Tax Reconcile Status and Tax Reconcile Date
        /// </summary>
        public bool UpdateTaxReconcile(Guid purchaseReturnId, bool isReconcile, DateTime reconcileDate)
        {
            using (base.InitDataEntity())
            {
                // Looks the return up within the current business only; when none is found it
                // returns false without saving, otherwise it sets the flag and date, saves and
                // returns true.
                PurchaseReturn purchaseReturn = DataEntity.PurchaseReturns.Where(w => w.BusinessId == BusinessId && w.PurchaseRetId == purchaseReturnId).SingleOrDefault();

                if (purchaseReturn != null)
                {
                    purchaseReturn.IsReconcile = isReconcile;
                    purchaseReturn.ReconcileDate = reconcileDate;

                    base.SaveChanges(MethodBase.GetCurrentMethod());

                    return true;
                }
                return false;
            }
        }
        #endregion Public Methods
    }
}
