/*
 * Saves, deletes and searches sales return vouchers for the business and year this instance was
 * built with, and keeps one configuration row per business for them. AddUpdate writes the sales
 * return header and builds a matching accounting voucher whose id equals the sales return id. It
 * then writes each line item with one product ledger entry and, where a tax account and amount are
 * set, a tax assessable value, and ends with a single save. Delete uses that shared id to remove
 * the account ledgers, voucher line items, tax assessable values and voucher, along with the line
 * items and their product ledgers. The query methods filter sales returns by the current business
 * and year and map the rows to entities with FastMapper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// Business operations for all activities related to sales return voucher domain.
    /// </summary>
    public class SalesReturnOperationsBAL : RenneLia.BusinessLayer.BaseClass, ICRUDVoucher<SalesReturnEntity, List<SalesReturnLineItemEntity>>
    {
        /// <summary>
        /// Initializes a new instance of the sales return operations.
        /// </summary>
        /// <param name="userId">user id</param>
        /// <param name="businessId">system business id</param>
        /// <param name="yearId">selected year</param>
        public SalesReturnOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId){}

        /// <summary>
        /// Passes a caller-supplied data context to the base class, so several operation objects
        /// can work on one context and have their changes written together.
        /// </summary>
        public SalesReturnOperationsBAL(DAL.GistData.GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId) { }

        #region Configuration operations

        /// <summary>
        /// Returns the first configuration row whose BusinessId equals the current business, mapped
        /// to an entity; when no row exists the mapper is handed null.
        /// </summary>
        public SalesReturnVoucherConfigurationEntity GetConfiguration()
        {
            return FastMapper.TypeAdapter.Adapt<DAL.GistData.SalesReturnVoucherConfiguration, SalesReturnVoucherConfigurationEntity>(DataEntity.SalesReturnVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault());
        }

        /// <summary>
        /// Inserts the configuration row for the current business on the first call and overwrites
        /// it on later calls, then saves straight away. The purchase-named arguments land in sales
        /// return columns: defaultPurchaseAccountId is stored as DefaultSalesReturnAccountId and
        /// enablePurchaseAccountSelection as EnableSalesReturnAccountSelection.
        /// </summary>
        public void AddUpdateConfiguration(Guid businessId, bool warnOnNegativeStock, bool useCRDR, bool enablePurchaseAccountSelection, Guid defaultPurchaseAccountId, Guid defaultDiscountAccountId, Guid defaultRoundOffAccountId)
        {
            DAL.GistData.SalesReturnVoucherConfiguration configEntity = DataEntity.SalesReturnVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault();
            //Not null then update else add
            if (configEntity == null)
            {
                // Creation audit fields are set only on this insert path; UpdatedBy and UpdatedOn
                // below are refreshed on every call, so they record the latest change.
                configEntity = new DAL.GistData.SalesReturnVoucherConfiguration();
                configEntity.BusinessId = this.BusinessId;
                configEntity.CreatedBy = UserId;
                configEntity.CreatedOn = DateTime.Now;
                DataEntity.SalesReturnVoucherConfigurations.Add(configEntity);
            }

            //Existing values are update
            configEntity.WarnOnNegativeStock = warnOnNegativeStock;
            configEntity.UseCRDR = useCRDR;
            configEntity.DefaultSalesReturnAccountId = defaultPurchaseAccountId;
            configEntity.DefaultDiscountAccountId = defaultDiscountAccountId;
            configEntity.DefaultRoundOffAccountId = defaultRoundOffAccountId;
            configEntity.EnableSalesReturnAccountSelection = enablePurchaseAccountSelection;
            configEntity.UpdatedBy = UserId;
            configEntity.UpdatedOn = DateTime.Now;
            //Save changes
            base.SaveChanges(MethodInfo.GetCurrentMethod());
        }
        #endregion

        #region Voucher operations

        /// <summary>
        /// Adds sales return voucher along with linked available line items. If already exist then update.
        /// </summary>
        /// <param name="salesReturnEntity">sales return voucher to be add/update</param>
        /// <param name="lstSalesReturnLineItem">linked available line items</param>
        /// <returns>the unique identifier of the sales return voucher</returns>
        public Guid AddUpdate(SalesReturnEntity salesReturnEntity, List<SalesReturnLineItemEntity> lstSalesReturnLineItem)
        {
            Guid salesReturnVoucherId;
            //flag to know newly added voucher
            bool isNewlyAdded = false;
            // A null header skips all work and the method returns Guid.Empty without saving
            // anything.
            if (salesReturnEntity != null)
            {
                //Get the tax breakup for line items
                var taxBreakup = salesReturnEntity.TaxBreakup;

                // Both helpers are built on this instance's DataEntity, so whatever they track is
                // written by the SaveChanges call at the end of this method and not on a separate
                // context.
                ProductLedgerOperationsBAL productLedgerOperation = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);
                TaxAssessOperationsBAL taxAssessOperations = new TaxAssessOperationsBAL(DataEntity, UserId, BusinessId, YearId);

                DAL.GistData.SalesReturn salesReturnDb;
                //If salesReturnVoucher id is empty GUID then create new with unique id
                if (salesReturnEntity.SalesReturnId == Guid.Empty)
                {
                    // GetMaxVoucherNumber returns the formatted voucher number and, through the
                    // out parameter, the numeric sequence; both are stored on the new row and
                    // later copied into the accounting voucher.
                    long sequenceNumber;
                    //Returns the max voucher number for this voucher type and related data context year
                    string generateNumber = base.GetMaxVoucherNumber(salesReturnEntity.VoucherTypeId, out sequenceNumber);

                    //value types
                    salesReturnDb = new DAL.GistData.SalesReturn();
                    salesReturnDb.SalesReturnId = Guid.NewGuid();
                    // The accounting voucher reuses the sales return id as its VoucherId. Delete
                    // depends on this, because it finds account ledgers, voucher line items, tax
                    // values and the voucher by matching VoucherId against the sales return id.
                    salesReturnDb.VoucherId = salesReturnDb.SalesReturnId;
                    salesReturnDb.SequenceNumber = sequenceNumber;
                    salesReturnDb.VoucherNumber = generateNumber;
                    salesReturnDb.BusinessId = this.BusinessId;
                    salesReturnDb.YearId = this.YearId;
                    salesReturnDb.CreatedBy = this.UserId;
                    salesReturnDb.CreatedOn = DateTime.Now;
                    salesReturnDb.VoucherTypeId = salesReturnEntity.VoucherTypeId;

                    DataEntity.SalesReturns.Add(salesReturnDb);
                    // This flag is passed to AddUpdateTaxAssessValue for every line item, so it
                    // tells whether the header is new, not whether a given line item is new.
                    isNewlyAdded = true;
                }
                else
                {
                    //Get the existing db voucher
                    salesReturnDb = DataEntity.SalesReturns.Where(w => w.SalesReturnId == salesReturnEntity.SalesReturnId).FirstOrDefault();
                }
                //Assign header properties values to db entity
                salesReturnDb.BillDiscount = salesReturnEntity.BillDiscount;
                // Header fields are copied on both the insert and the update path. An update
                // therefore overwrites every one of them, including nullable ones the caller
                // leaves unset.
                salesReturnDb.DiscountAccountId = salesReturnEntity.DiscountAccountId;
                salesReturnDb.GrandTotal = salesReturnEntity.GrandTotal;
                // IsEstimate picks the estimate type handed to VoucherOperationsBAL below and is
                // also passed to every product ledger entry, so an estimate flows through both the
                // accounts and the stock side.
                salesReturnDb.IsEstimate = salesReturnEntity.IsEstimate;
                salesReturnDb.LineItemTotal = salesReturnEntity.LineItemTotal;
                salesReturnDb.Narration = salesReturnEntity.Narration;
                salesReturnDb.SalesReturnAccountId = salesReturnEntity.SalesReturnAccountId;
                salesReturnDb.InvoiceDate = salesReturnEntity.InvoiceDate;
                salesReturnDb.InvoiceNumber = salesReturnEntity.InvoiceNumber;
                salesReturnDb.RoundOffAccountId = salesReturnEntity.RoundOffAccountId;
                salesReturnDb.RoundOffAmount = salesReturnEntity.RoundOffAmount;
                salesReturnDb.CustomerId = salesReturnEntity.CustomerId;
                salesReturnDb.TaxAccountId = salesReturnEntity.TaxAccountId;
                salesReturnDb.TaxAmount = salesReturnEntity.TaxAmount;
                salesReturnDb.TaxPercentage = salesReturnEntity.TaxPercentage;
                //System values
                salesReturnDb.UpdatedBy = this.UserId;
                salesReturnDb.UpdatedOn = DateTime.Now;

                //Instantiate a voucher operation business layer
                var VoucherOperations = new RenneLia.BusinessLayer.FinancialManagement.Vouchers.VoucherOperationsBAL(DataEntity, (salesReturnDb.IsEstimate ? Enums.EstimateTypeEnum.Estimate : Enums.EstimateTypeEnum.AfterEstimateOrWithoutEstimate), this.UserId, this.BusinessId, this.YearId);

                //Prepare voucher entity
                var voucherEntity = new RenneLia.Vouchers.AccountEntities.VoucherCustomEntity();
                // The accounting voucher takes its date, manual number, narration and total from
                // the sales return row just filled in, so it has to be built after the header
                // assignments above.
                voucherEntity.BusinessId = this.BusinessId;
                voucherEntity.YearId = this.YearId;
                voucherEntity.CreatedOn = DateTime.Now;
                voucherEntity.Dated = salesReturnDb.InvoiceDate;
                voucherEntity.ManualNumber = salesReturnDb.InvoiceNumber;
                voucherEntity.Narration = salesReturnDb.Narration;
                voucherEntity.TotalAmount = salesReturnDb.GrandTotal;
                voucherEntity.UserId = this.UserId;
                //system values
                voucherEntity.VoucherId = salesReturnDb.VoucherId;
                voucherEntity.VoucherNumber = salesReturnDb.VoucherNumber;
                voucherEntity.VoucherTypeId = salesReturnDb.VoucherTypeId;
                voucherEntity.SequenceNumber = salesReturnDb.SequenceNumber;

                //Create a collection of voucher line items
                voucherEntity.VoucherLineItems = new List<VoucherLineItemCustomEntity>();
                // Serial numbers fix each posting's position: -1 for the customer credit, 0 for
                // the sales return debit, 1 for the discount credit, 2 for round-off, and 3 upward
                // for tax accounts.
                VoucherLineItemCustomEntity voucherLineItemCustomEntity;

                //Cr Account = Customer a/c
                voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                voucherLineItemCustomEntity.AccountId = salesReturnDb.CustomerId;
                // The customer is credited with the grand total, including tax and round-off. The
                // other lines are expected to balance against this amount.
                voucherLineItemCustomEntity.Amount = salesReturnDb.GrandTotal; // Grand Total  
                voucherLineItemCustomEntity.BusinessId = this.BusinessId;
                // DrCr is stored as the enum member name, so the side is written as the text Cr or
                // Dr.
                voucherLineItemCustomEntity.DrCr = Enums.AmountTypeEnum.Cr.ToString();
                voucherLineItemCustomEntity.Id = Guid.NewGuid();
                voucherLineItemCustomEntity.Narration = salesReturnDb.Narration;
                // ParticularAccountId names the contra account of each posting. The customer line
                // points at the sales return account and the sales return line points back at the
                // customer, while the discount, round-off and tax lines all point at the sales
                // return account.
                voucherLineItemCustomEntity.ParticularAccountId = salesReturnDb.SalesReturnAccountId;
                voucherLineItemCustomEntity.VoucherId = salesReturnDb.VoucherId;
                voucherLineItemCustomEntity.YearId = this.YearId;
                voucherLineItemCustomEntity.SerialNumber = -1;
                voucherEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);

                //DrAccount- SalesReturn a/c
                voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                voucherLineItemCustomEntity.AccountId = salesReturnDb.SalesReturnAccountId;
                // Debit to the sales return account: line total minus line-level tax, because tax
                // is debited to each tax account separately. Line discounts are added back only
                // when a discount account is set, since they are then credited on their own line.
                // Example: line total 1000 with 50 tax and 30 discount gives 1000 - 50 + 30 = 980.
                voucherLineItemCustomEntity.Amount = salesReturnDb.LineItemTotal - (salesReturnEntity.LineItemTaxAmount) + (salesReturnDb.DiscountAccountId != null? salesReturnEntity.LineItemDiscountAmount : 0);
                voucherLineItemCustomEntity.BusinessId = this.BusinessId;
                voucherLineItemCustomEntity.DrCr = Enums.AmountTypeEnum.Dr.ToString();
                voucherLineItemCustomEntity.Id = Guid.NewGuid();
                voucherLineItemCustomEntity.Narration = salesReturnDb.Narration;
                voucherLineItemCustomEntity.ParticularAccountId = salesReturnDb.CustomerId;
                voucherLineItemCustomEntity.VoucherId = salesReturnDb.VoucherId;
                voucherLineItemCustomEntity.YearId = this.YearId;
                voucherLineItemCustomEntity.SerialNumber = 0;
                voucherEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);

                //VoucherLineItemCustomEntity for discount applicable
                if (salesReturnDb.DiscountAccountId != null && (salesReturnDb.BillDiscount.HasValue || salesReturnEntity.LineItemDiscountAmount > 0))
                {
                    // This line is written only when a discount account is set and there is either
                    // a bill discount value or a positive line discount. HasValue is true for a
                    // bill discount of 0, so BillDiscount 0 with no line discount still produces
                    // this line, with amount 0.
                    voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                    voucherLineItemCustomEntity.AccountId = salesReturnDb.DiscountAccountId.Value;
                    // Bill discount and line discounts are merged into one credit. Example: bill
                    // discount 20 plus line discount 30 gives a credit of 50. When BillDiscount is
                    // null, only the line discount is posted.
                    voucherLineItemCustomEntity.Amount = salesReturnDb.BillDiscount.HasValue ? salesReturnDb.BillDiscount.Value + salesReturnEntity.LineItemDiscountAmount : salesReturnEntity.LineItemDiscountAmount;
                    voucherLineItemCustomEntity.BusinessId = this.BusinessId;
                    voucherLineItemCustomEntity.DrCr = Enums.AmountTypeEnum.Cr.ToString();
                    voucherLineItemCustomEntity.Id = Guid.NewGuid();
                    voucherLineItemCustomEntity.Narration = salesReturnDb.Narration;
                    voucherLineItemCustomEntity.ParticularAccountId = salesReturnDb.SalesReturnAccountId;
                    voucherLineItemCustomEntity.VoucherId = salesReturnDb.VoucherId;
                    voucherLineItemCustomEntity.YearId = this.YearId;
                    voucherLineItemCustomEntity.SerialNumber = 1;

                    voucherEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }

                //VoucherLineItemCustomEntity for round off amount applicable
                if (salesReturnDb.RoundOffAccountId != null && salesReturnDb.RoundOffAmount != null)
                {
                    // Posted only when both a round-off account and a round-off amount are
                    // present. A zero amount passes the null checks, is posted as 0 and, since 0
                    // is not greater than 0, is marked Cr.
                    voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                    voucherLineItemCustomEntity.AccountId = salesReturnDb.RoundOffAccountId.Value;
                    voucherLineItemCustomEntity.Amount = Math.Abs(salesReturnDb.RoundOffAmount.Value);
                    voucherLineItemCustomEntity.BusinessId = this.BusinessId;
                    // A positive round-off is debited and a negative one is credited. The amount
                    // is always posted as a positive value, so the sign is carried by DrCr alone.
                    // Example: -0.40 becomes 0.40 Cr.
                    voucherLineItemCustomEntity.DrCr = salesReturnDb.RoundOffAmount.Value > 0 ? Enums.AmountTypeEnum.Dr.ToString() : Enums.AmountTypeEnum.Cr.ToString();
                    voucherLineItemCustomEntity.Id = Guid.NewGuid();
                    voucherLineItemCustomEntity.Narration = salesReturnDb.Narration;
                    voucherLineItemCustomEntity.ParticularAccountId = salesReturnDb.SalesReturnAccountId;
                    voucherLineItemCustomEntity.VoucherId = salesReturnDb.VoucherId;
                    voucherLineItemCustomEntity.YearId = this.YearId;
                    voucherLineItemCustomEntity.SerialNumber = 2;

                    voucherEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }

                //Tax line items
                int serialNumber = 2;
                // serialNumber starts at 2 and is incremented before use, so tax lines take 3, 4
                // and so on whether or not the round-off line with serial 2 was added. Example:
                // two tax accounts get serials 3 and 4.
                if (taxBreakup != null)
                {
                    // taxBreakup maps each tax account id to the amount debited to it, and each
                    // key yields one posting with the literal side "Dr". The order in which the
                    // keys are enumerated decides which account gets which serial number.
                    foreach (var accountId in taxBreakup.Keys)
                    {
                        serialNumber++;
                        //Each tax account
                        voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                        voucherLineItemCustomEntity.AccountId = accountId;
                        voucherLineItemCustomEntity.Amount = taxBreakup[accountId];
                        voucherLineItemCustomEntity.BusinessId = this.BusinessId;
                        voucherLineItemCustomEntity.DrCr = "Dr";
                        voucherLineItemCustomEntity.Id = Guid.NewGuid();
                        voucherLineItemCustomEntity.Narration = salesReturnDb.Narration;
                        voucherLineItemCustomEntity.ParticularAccountId = salesReturnDb.SalesReturnAccountId;
                        voucherLineItemCustomEntity.VoucherId = salesReturnDb.VoucherId;
                        voucherLineItemCustomEntity.YearId = this.YearId;
                        voucherLineItemCustomEntity.SerialNumber = serialNumber;
                        voucherEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                    }
                }


                //Add update voucher
                VoucherOperations.AddUpdateVoucher(voucherEntity);


                // A null list leaves existing line items as they are, while the header and
                // accounting voucher above are still updated and saved.
                if (lstSalesReturnLineItem != null)
                {
                    //Create the sales return line items
                    foreach (var lineItem in lstSalesReturnLineItem)
                    {
                        DAL.GistData.SalesReturnLineItem salesReturnLineItem;
                        DAL.GistData.ProductLedger productLedgerDb;
                        //If empty then create a new
                        if (lineItem.Id == Guid.Empty)
                        {
                            // A new item gets a fresh id tied to this sales return and no product
                            // ledger yet, so AddUpdateProductLedger receives null for it and
                            // creates the entry from the values passed.
                            salesReturnLineItem = new DAL.GistData.SalesReturnLineItem();//Value types
                            salesReturnLineItem.Id = Guid.NewGuid();
                            salesReturnLineItem.SalesReturnId = salesReturnDb.SalesReturnId;
                            salesReturnLineItem.CreatedBy = this.UserId;
                            salesReturnLineItem.CreatedOn = DateTime.Now;

                            DataEntity.SalesReturnLineItems.Add(salesReturnLineItem);
                            productLedgerDb = null;
                        }
                        else
                        {
                            //Get the existing db item
                            salesReturnLineItem = DataEntity.SalesReturnLineItems.Where(w => w.Id == lineItem.Id).FirstOrDefault();
                            // An existing item is looked up by its id, and only its first product
                            // ledger entry is passed on and kept.
                            productLedgerDb = salesReturnLineItem.ProductLedgers.FirstOrDefault();
                        }
                        //Assign line items db properties
                        salesReturnLineItem.Amount = lineItem.Amount;
                        // Every line field is overwritten from the incoming item on both paths, so
                        // values the caller leaves null are stored as null.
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
                        salesReturnLineItem.PurchaseRate = lineItem.PurchaseRate;
                        salesReturnLineItem.Quantity = lineItem.Quantity;
                        salesReturnLineItem.Rack = lineItem.Rack;
                        salesReturnLineItem.SalesRate = lineItem.SalesRate;
                        salesReturnLineItem.Tax = lineItem.Tax;
                        salesReturnLineItem.TaxAccountId = lineItem.TaxAccountId;
                        salesReturnLineItem.TaxAmount = lineItem.TaxAmount;
                        //Add new product ledger entry
                        productLedgerDb = productLedgerOperation.AddUpdateProductLedger(productLedgerDb, salesReturnLineItem.GodownId,
                            salesReturnDb.VoucherTypeId,
                            salesReturnDb.SalesReturnId,
                            salesReturnDb.InvoiceDate,
                            salesReturnDb.InvoiceNumber,
                            lineItem.ProductId,
                            salesReturnLineItem.BatchId,
                            null,
                            salesReturnLineItem.Quantity,
                            salesReturnLineItem.Rack,
                            true,
                            salesReturnLineItem.Deal,
                            null,
                            salesReturnLineItem.PurchaseRate,
                            salesReturnLineItem.SalesRate,
                            salesReturnLineItem.MRP,
                            salesReturnLineItem.Amount,
                            salesReturnLineItem.Quantity != 0 ? salesReturnLineItem.Amount / salesReturnLineItem.Quantity : 0,
                            salesReturnDb.Narration,
                            salesReturnDb.IsEstimate);

                        // productLedgerDb now holds the entry returned by AddUpdateProductLedger,
                        // which received the line amount and a per-unit rate of Amount / Quantity,
                        // or 0 when Quantity is 0 to avoid division by zero. Example: amount 500
                        // and quantity 4 give 125. The entry is then set as the item's only
                        // product ledger through a new one-element list.
                        List<DAL.GistData.ProductLedger> productLedgerList = new List<DAL.GistData.ProductLedger>();
                        productLedgerList.Add(productLedgerDb);
                        salesReturnLineItem.ProductLedgers = productLedgerList;
                        //System values
                        salesReturnLineItem.UpdatedBy = this.UserId;
                        salesReturnLineItem.UpdatedOn = DateTime.Now;

                        //If tax account is given add tax line items
                        if (salesReturnLineItem.TaxAccountId != null && salesReturnLineItem.TaxAmount != null)
                        {
                            // Each line's tax assessable value uses its LineItemAmount as the
                            // base, together with the line's tax account and tax amount. Lines
                            // missing either tax field get no entry.
                            taxAssessOperations.AddUpdateTaxAssessValue(isNewlyAdded, salesReturnDb.VoucherId, salesReturnLineItem.Id, salesReturnLineItem.LineItemAmount, salesReturnLineItem.TaxAccountId.Value, salesReturnLineItem.TaxAmount.Value);
                        }
                    }
                }

                //Save changes
                base.SaveChanges(MethodInfo.GetCurrentMethod());

                // Read after the single SaveChanges. The id was fixed when the row was created or
                // loaded, and for new vouchers it equals the accounting VoucherId.
                salesReturnVoucherId = salesReturnDb.SalesReturnId;
            }
            else
                salesReturnVoucherId = Guid.Empty;

            return salesReturnVoucherId;
        }

        /// <summary>
        /// Deletes sales return voucher
        /// </summary>
        /// <param name="id">voucher id</param>
        /// <returns></returns>
        public Common.DeleteOperations.DeleteResult Delete(Guid id)
        {
            // Assigned on every path: Success with the voucher number, Failed with an error list
            // when no row matches, or Failed with an exception message.
            Common.DeleteOperations.DeleteResult result;
            //Initialize list of errors
            List<string> errorList = new List<string>();

            // Any exception from the lookups, removals or SaveChanges is caught and returned as a
            // Failed result instead of being rethrown to the caller.
            try
            {
                // SingleOrDefault gives null when no row has this id and throws when several do; a
                // throw ends in the catch below.
                DAL.GistData.SalesReturn salesReturnEntity = DataEntity.SalesReturns.Where(w => w.SalesReturnId == id).SingleOrDefault();

                if (salesReturnEntity != null)
                {
                    var lstSalesReturnLineItemDb = DataEntity.SalesReturnLineItems.Where(w => w.SalesReturnId == id).ToList();
                    if (lstSalesReturnLineItemDb != null)
                    {
                        foreach (DAL.GistData.SalesReturnLineItem SalesReturnLineItemDb in lstSalesReturnLineItemDb)
                        {
                            if (SalesReturnLineItemDb.ProductLedgers != null)
                            {
                                // ToList takes a snapshot of the item's ledgers before they are
                                // removed, so the navigation collection is not enumerated while it
                                // is being changed.
                                foreach (var productLedgerDb in SalesReturnLineItemDb.ProductLedgers.ToList())
                                {
                                    //Product economics are not added at sales return
                                    DataEntity.ProductLedgers.Remove(
                                        productLedgerDb
                                        );
                                }
                            }
                            // Each line item is removed only after its product ledgers have been
                            // removed.
                            DataEntity.SalesReturnLineItems.Remove(SalesReturnLineItemDb);
                        }
                    }

                    //Delete account ledger account  Before Voucher...
                    var lstAccountLedger = DataEntity.AccountLedgers.Where(w => w.VoucherId == id).ToList();
                    if (lstAccountLedger != null)
                    {
                        // Account ledgers, voucher line items and tax assessable values are all
                        // matched on VoucherId equal to the sales return id. This holds because
                        // AddUpdate gives the sales return and its accounting voucher the same id.
                        foreach (DAL.GistData.AccountLedger accountLedger in lstAccountLedger)
                        {
                            DataEntity.AccountLedgers.Remove(accountLedger);
                        }
                    }

                    //Delete Voucher line item Before Voucher...
                    var lstVoucherLineItem = DataEntity.VoucherLineItems.Where(w => w.VoucherId == id).ToList();
                    if (lstVoucherLineItem != null)
                    {
                        foreach (DAL.GistData.VoucherLineItem voucherLineItem in lstVoucherLineItem)
                        {
                            DataEntity.VoucherLineItems.Remove(voucherLineItem);
                        }
                    }

                    //Delete Voucher Tax Assessable Value linked with voucher... Before Voucher...
                    var lstVoucherTaxAssessableValue = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == id).ToList();
                    if (lstVoucherTaxAssessableValue != null)
                    {
                        foreach (DAL.GistData.VoucherTaxAssessableValue voucherTaxAssessableValue in lstVoucherTaxAssessableValue)
                        {
                            DataEntity.VoucherTaxAssessableValues.Remove(voucherTaxAssessableValue);
                        }
                    }

                    //Delete Voucher
                    var voucherDb = DataEntity.Vouchers.Where(w => w.VoucherId == id).FirstOrDefault();
                    // The accounting voucher and then the sales return row are removed last.
                    // Nothing in this method is written until the SaveChanges call below, so every
                    // removal above is only tracked until then.
                    DataEntity.Vouchers.Remove(voucherDb);

                    //Delete sales return voucher
                    DataEntity.SalesReturns.Remove(salesReturnEntity);

                    //Save changes
                    base.SaveChanges(MethodInfo.GetCurrentMethod());

                    // The success result carries the deleted voucher's number, read from the
                    // entity that is still held in memory after its removal.
                    result = new Common.DeleteOperations.DeleteResult(id, Common.DeleteOperations.DeleteResult.DeleteState.Success, salesReturnEntity.VoucherNumber);
                }
                else
                {
                    //Voucher not exist
                    errorList.Add("Voucher does not exist");
                    result = new Common.DeleteOperations.DeleteResult(id, Common.DeleteOperations.DeleteResult.DeleteState.Failed, errorList);
                }
            }
            catch (Exception exception)
            {
                result = new Common.DeleteOperations.DeleteResult(id, Common.DeleteOperations.DeleteResult.DeleteState.Failed, exception.Message);
            }

            return result;
        }

        /// <summary>
        /// Duplicates voucher checks for given invoice number
        /// </summary>
        /// <param name="id">id to exclude</param>
        /// <param name="voucherTypeId"></param>
        /// <param name="voucherReferenceNumber">invoice number</param>
        /// <returns>true or false</returns>
        public bool IsDuplicate(Guid id, short voucherTypeId, string voucherReferenceNumber)
        {
            bool isDuplicate = false;

            // Matches on invoice number within the current business and year and skips the row
            // whose id equals id. Passing Guid.Empty for an unsaved voucher makes any match a
            // duplicate, while passing an existing id lets a voucher keep its own invoice number
            // on update.
            var query =
            DataEntity.SalesReturns
                .Where(
                        w => w.InvoiceNumber == voucherReferenceNumber && w.SalesReturnId != id && w.BusinessId == BusinessId && w.YearId == YearId
                    )
                .FirstOrDefault();

            isDuplicate = query != null ? true : false;


            return isDuplicate;
        }

        /// <summary>
        /// Retrieves sales return based on voucher id
        /// </summary>
        /// <param name="id">voucher id</param>
        /// <returns></returns>
        public SalesReturnEntity Get(Guid id)
        {
            // SingleOrDefault yields null when no row matches and throws when several do; the
            // result goes straight to the mapper.
            DAL.GistData.SalesReturn salesReturn = DataEntity.SalesReturns.Where(w => w.SalesReturnId == id).SingleOrDefault();

            return FastMapper.TypeAdapter.Adapt<DAL.GistData.SalesReturn, SalesReturnEntity>(salesReturn);
        }

        /// <summary>
        /// Retrieves sales return for given voucher type
        /// </summary>
        /// <param name="voucherTypeId">voucher type</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> List(short voucherTypeId)
        {
            // The voucher type value is cast to VoucherTypeEnum and expanded by GetVoucherTypes
            // into a list of voucher type ids. The list therefore covers every type that call
            // returns, and the query below keeps rows whose VoucherTypeId is in it.
            var lstVoucherType = new SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes((Enums.VoucherTypeEnum)voucherTypeId).Select(s => s.VoucherTypeId).ToList();

            // Unlike the search methods below, which put the newest invoice date first, this list
            // is sorted by invoice date ascending.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && lstVoucherType.Contains(w.VoucherTypeId)).OrderBy(o => o.InvoiceDate).ToList()
                           )
                        );
        }
        /// <summary>
        /// Retrieves return voucher for given Narration
        /// </summary>
        /// <param name="narration">Narration</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEqualNarration(string narration)
        {

            // Exact narration match within the current business and year, newest invoice date
            // first. The search methods after this one keep the same shape and change only the
            // test on one column.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.Narration.Equals(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );
        }

        /// <summary>
        /// Check if equal invoice no exits in the retun voucher
        /// </summary>
        /// <param name="invoiceNo">invoice no</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEqualInvoiceNo(string invoiceNo)
        {

            // Exact invoice number match within the current business and year, newest invoice date
            // first.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.InvoiceNumber.Equals(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }


        /// <summary>
        /// Check if vouncher ends with narration in the retun voucher
        /// </summary>
        /// <param name="narration">narration</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEndWithNarration(string narration)
        {

            // Keeps returns whose narration ends with the given text; the business and year
            // filters and descending date order are the same as above.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.Narration.EndsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }

        /// <summary>
        /// Check if voucher ends with invoice no in the retun voucher
        /// </summary>
        /// <param name="invoiceNo">invoice no</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEndWithInvoiceNo(string invoiceNo)
        {

            // Keeps returns whose invoice number ends with the given text, so a trailing fragment
            // such as the last digits finds the voucher.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.InvoiceNumber.EndsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }

        /// <summary>
        /// Check if voucher starts with narration in the retun voucher
        /// </summary>
        /// <param name="narration">narration</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherStartWithNarration(string narration)
        {

            // Keeps returns whose narration begins with the given text, scoped and ordered like
            // the other searches.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.Narration.StartsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }

        /// <summary>
        /// Check if voucher starts with invoice no in the retun voucher
        /// </summary>
        /// <param name="invoiceNo">invoice no</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherStartWithInvoiceNo(string invoiceNo)
        {

            // Keeps returns whose invoice number begins with the given text, scoped and ordered
            // like the other searches.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.InvoiceNumber.StartsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }

        /// <summary>
        /// Check if vouncher contains narration in the retun voucher
        /// </summary>
        /// <param name="narration">narration</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherContainNarration(string narration)
        {

            // Keeps returns whose narration contains the given text anywhere, the widest of the
            // narration searches.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.Narration.Contains(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }

        /// <summary>
        /// If the return voucher contains invoice number
        /// </summary>
        /// <param name="invoiceNo">invoice no</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherContainInvoiceNo(string invoiceNo)
        {

            // Keeps returns whose invoice number contains the given text anywhere, the widest of
            // the invoice number searches.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.InvoiceNumber.Contains(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }

        /// <summary>
        /// Check if invoice date matches with the return voucher
        /// </summary>
        /// <param name="invoiceDate">invoice date</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEqualInvoiceDate(DateTime invoiceDate)
        {

            // Compares the full DateTime, so a stored invoice date whose time part differs from
            // the one passed is not returned. Every result shares the same date, so the descending
            // sort does not put them in any set order.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.InvoiceDate == invoiceDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }

        /// <summary>
        /// Check if net amount matches with the return voucher
        /// </summary>
        /// <param name="netAmount">net amount</param>
        /// <returns></returns>
        public ReadOnlyCollection<SalesReturnEntity> GetVoucherEqualNetAmount(decimal netAmount)
        {

            // Exact equality on GrandTotal, the same amount AddUpdate credits to the customer; for
            // decimals, 100 and 100.00 compare equal.
            return new ReadOnlyCollection<SalesReturnEntity>(
                            FastMapper.TypeAdapter.Adapt<List<DAL.GistData.SalesReturn>, List<SalesReturnEntity>>(
                                DataEntity.SalesReturns.Where(w => w.GrandTotal == netAmount && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()
                           )
                        );


        }

        #endregion
    }
}
