/*
 * Manages purchase return vouchers through a shared data context. It stores one configuration row
 * per business and saves a return header with its line items. It also builds the matching
 * debit/credit voucher, posts each line to the product ledger and records tax assessable values.
 * Delete removes a return with its dependent rows, and a family of search methods returns mapped,
 * read-only result lists. Most queries are scoped to the BusinessId and YearId passed at
 * construction. AddUpdate gives its helper operation classes this instance's DataEntity and
 * commits once at the end, and the return's PurchaseRetId doubles as its VoucherId, which Delete
 * relies on to find the voucher rows by the return's id.
 */
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistData;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.BAL.CommonOperations;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.CommonEntities;
using RenneLia.BAL.SystemBAL;

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// Implements the generic voucher CRUD contract for a purchase return header paired with a list
    /// of its line items; all data access goes through the DataEntity, UserId, BusinessId and
    /// YearId held by the base class.
    /// </summary>
    public class PurchaseReturnOperationsBAL : BaseClass, ICRUDVoucher<PurchaseReturnEntity, List<PurchaseReturnLineItemEntity>>
    {

        #region Constructors

        /// <summary>
        /// Initializes the class for the given user, business and year.
        /// </summary>
        /// <param name="userId">Indicates the User Id</param>
        /// <param name="businessId">Indicates the Business Id</param>
        /// <param name="yearId">Indicates the Year Id</param>
        public PurchaseReturnOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }
        /// <summary>
        /// Pass the depedendent entity others this class won't work.
        /// </summary>
        /// <param name="dataEntity">Indicates the entity class that this need.</param>
        public PurchaseReturnOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {

        }
        #endregion Constructors

        /// <summary>
        /// Gets the Purchase return Configuration.
        /// </summary>
        /// <returns></returns>
        public PurchaseReturnVoucherConfigurationEntity GetConfiguration()
        {
            // Filters only by the current BusinessId, so each business has at most one
            // configuration row in use; FirstOrDefault yields null when none has been saved yet.
            var query = DataEntity.PurchaseReturnVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault();
            // Maps the data row to the configuration entity type with Adapt.
            return query.Adapt<PurchaseReturnVoucherConfiguration, PurchaseReturnVoucherConfigurationEntity>();

        }
        /// <summary>
        /// Add or Update Purchase Return Configuration.
        /// </summary>
        /// <param name="businessId"></param>
        /// <param name="warnOnNegativeStock"></param>
        /// <param name="useCRDR"></param>
        /// <param name="enablePurchaseAccountSelection"></param>
        /// <param name="defaultPurchaseAccountId"></param>
        /// <param name="defaultDiscountAccountId"></param>
        /// <param name="defaultRoundOffAccountId"></param>
        public void AddUpdateConfiguration(Guid businessId, bool warnOnNegativeStock,
            bool useCRDR,
            bool enablePurchaseAccountSelection,
            Guid defaultPurchaseAccountId,
            Guid defaultDiscountAccountId, Guid defaultRoundOffAccountId
            )
        {
            // Looks up the configuration row by the instance's BusinessId so repeated calls update
            // the same row instead of inserting another one.
            var configurationEntity = DataEntity.PurchaseReturnVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault();
            if (configurationEntity == null)
            {
                // First save for this business: a new row is stamped with creator and creation
                // time, and those stamps are never touched again on later calls.
                configurationEntity = new global::RenneLia.DAL.GistData.PurchaseReturnVoucherConfiguration();
                configurationEntity.BusinessId = BusinessId;
                configurationEntity.CreatedBy = UserId;
                configurationEntity.CreatedOn = DateTime.Now;
                DataEntity.PurchaseReturnVoucherConfigurations.Add(configurationEntity);
            }
            // These settings and the update stamps are written on both the insert and the update
            // path, so each call fully overwrites the stored defaults.
            configurationEntity.WarnOnNegativeStock = warnOnNegativeStock;
            configurationEntity.UseCRDR = useCRDR;
            configurationEntity.DefaultPurchaseRetAccountId = defaultPurchaseAccountId;
            configurationEntity.DefaultDiscountAccountId = defaultDiscountAccountId;
            configurationEntity.DefaultRoundOffAccountId = defaultRoundOffAccountId;
            configurationEntity.EnablePurchaseRetAccountSelection = enablePurchaseAccountSelection;
            configurationEntity.UpdatedBy = UserId;
            configurationEntity.UpdatedOn = DateTime.Now;

            SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
        }

        /// <summary>
        /// Add/Update Purchase Return.
        /// </summary>
        /// <param name="purchaseReturnEntity"></param>
        /// <returns></returns>
        public Guid AddUpdate(PurchaseReturnEntity purchaseReturnEntity, List<PurchaseReturnLineItemEntity> lstPurchaseReturnLineItem)
        {
            // Records whether the header is being created; the flag is passed later to the tax
            // assessable value step for every line item of this call.
            bool isAddMode = false;
            if (purchaseReturnEntity != null)
            {

                // TaxBreakup is read as a map from tax account id to tax amount; each entry
                // becomes one credit line in the voucher built below.
                var taxCalculation = purchaseReturnEntity.TaxBreakup;
                // Both helpers receive this instance's DataEntity, so the ledger and tax rows they
                // touch live in the same context that the single SaveChanges at the end commits.
                ProductLedgerOperationsBAL productLedger = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);
                TaxAssessOperationsBAL taxAssessOperations = new TaxAssessOperationsBAL(DataEntity, UserId, BusinessId, YearId);

                global::RenneLia.DAL.GistData.PurchaseReturn _purchaseReturn;
                // An empty PurchaseRetId means a new return; any other value is treated as an edit
                // of an existing row.
                if (purchaseReturnEntity.PurchaseRetId == Guid.Empty)
                {
                    _purchaseReturn = new global::RenneLia.DAL.GistData.PurchaseReturn();
                    _purchaseReturn.PurchaseRetId = Guid.NewGuid();





                    // Obtains the voucher number string and, through the out parameter, its serial
                    // number for this voucher type; numbering, sequence and voucher type are set
                    // only on insert, so an edit keeps its original values.
                    string vNumber = GetMaxVoucherNumber(purchaseReturnEntity.VoucherTypeId, out long voucherSerialNumber);
                    // The voucher shares the return's id, which is why Delete can remove account
                    // ledgers, voucher line items, tax rows and the voucher itself by querying
                    // with the return's id.
                    _purchaseReturn.VoucherId = _purchaseReturn.PurchaseRetId;
                    _purchaseReturn.SequenceNumber = voucherSerialNumber;
                    _purchaseReturn.VoucherNumber = vNumber;
                    _purchaseReturn.BusinessId = BusinessId;
                    _purchaseReturn.YearId = YearId;
                    _purchaseReturn.CreatedBy = UserId;
                    _purchaseReturn.CreatedOn = DateTime.Now;
                    _purchaseReturn.VoucherTypeId = purchaseReturnEntity.VoucherTypeId;

                    DataEntity.PurchaseReturns.Add(_purchaseReturn);
                    isAddMode = true;
                }
                else
                {
                    _purchaseReturn = DataEntity.PurchaseReturns.Where(w => w.PurchaseRetId == purchaseReturnEntity.PurchaseRetId).FirstOrDefault();
                }

                // Header fields are copied from the incoming entity on both add and edit, so an
                // edit replaces every one of these values.
                _purchaseReturn.BillDiscount = purchaseReturnEntity.BillDiscount;
                _purchaseReturn.DiscountAccountId = purchaseReturnEntity.DiscountAccountId;
                _purchaseReturn.GrandTotal = purchaseReturnEntity.GrandTotal;
                _purchaseReturn.IsEstimate = purchaseReturnEntity.IsEstimate;
                _purchaseReturn.LineItemTotal = purchaseReturnEntity.LineItemTotal;
                _purchaseReturn.Narration = purchaseReturnEntity.Narration;
                _purchaseReturn.PurchaseRetAccountId = purchaseReturnEntity.PurchaseRetAccountId;
                _purchaseReturn.ReturnDate = purchaseReturnEntity.ReturnDate;
                _purchaseReturn.ReturnNumber = purchaseReturnEntity.ReturnNumber;
                _purchaseReturn.RoundOffAccountId = purchaseReturnEntity.RoundOffAccountId;
                _purchaseReturn.RoundOffAmount = purchaseReturnEntity.RoundOffAmount;
                _purchaseReturn.SupplierId = purchaseReturnEntity.SupplierId;
                _purchaseReturn.TaxAccountId = purchaseReturnEntity.TaxAccountId;
                _purchaseReturn.TaxAmount = purchaseReturnEntity.TaxAmount;
                _purchaseReturn.TaxPercentage = purchaseReturnEntity.TaxPercentage;

                _purchaseReturn.UpdatedBy = UserId;
                _purchaseReturn.UpdatedOn = DateTime.Now;

                // Only an IsEstimate value of true selects the estimate voucher mode; any other
                // value selects None.
                VoucherOperationsBAL voucherOperations = new VoucherOperationsBAL(DataEntity, _purchaseReturn.IsEstimate == true ? EstimateTypeEnum.Estimate : EstimateTypeEnum.None, UserId, BusinessId, YearId);

                // The accounting voucher is rebuilt from scratch on every save from the header
                // values just copied, and every line item gets a fresh Id.
                VoucherCustomEntity _voucherCustomEntity = new VoucherCustomEntity();
                _voucherCustomEntity.BusinessId = BusinessId;
                _voucherCustomEntity.YearId = YearId;
                _voucherCustomEntity.CreatedOn = DateTime.Now;
                _voucherCustomEntity.Dated = _purchaseReturn.ReturnDate;
                _voucherCustomEntity.ManualNumber = _purchaseReturn.ReturnNumber;
                _voucherCustomEntity.Narration = _purchaseReturn.Narration;
                _voucherCustomEntity.TotalAmount = _purchaseReturn.GrandTotal;
                _voucherCustomEntity.UserId = UserId;
                _voucherCustomEntity.VoucherId = _purchaseReturn.VoucherId;
                _voucherCustomEntity.VoucherNumber = _purchaseReturn.VoucherNumber;
                _voucherCustomEntity.VoucherTypeId = _purchaseReturn.VoucherTypeId;
                _voucherCustomEntity.SequenceNumber = _purchaseReturn.SequenceNumber;
                _voucherCustomEntity.VoucherLineItems = new List<VoucherLineItemCustomEntity>();



                // The supplier account is debited with the full GrandTotal (serial -1);
                // ParticularAccountId points to the opposite account of each entry.
                VoucherLineItemCustomEntity _voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                _voucherLineItemCustomEntity.AccountId = _purchaseReturn.SupplierId;
                _voucherLineItemCustomEntity.Amount = _purchaseReturn.GrandTotal;
                _voucherLineItemCustomEntity.BusinessId = BusinessId;
                _voucherLineItemCustomEntity.DrCr = AmountTypeEnum.Dr.ToString();
                _voucherLineItemCustomEntity.Id = Guid.NewGuid();
                _voucherLineItemCustomEntity.Narration = _purchaseReturn.Narration;
                _voucherLineItemCustomEntity.ParticularAccountId = _purchaseReturn.PurchaseRetAccountId;
                _voucherLineItemCustomEntity.VoucherId = _purchaseReturn.VoucherId;
                _voucherLineItemCustomEntity.YearId = YearId;
                _voucherLineItemCustomEntity.SerialNumber = -1;

                _voucherCustomEntity.VoucherLineItems.Add(_voucherLineItemCustomEntity);

                // The purchase return account is credited with serial 0.
                _voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                _voucherLineItemCustomEntity.AccountId = _purchaseReturn.PurchaseRetAccountId;
                // Credit amount is the line item total minus the line item tax, plus the line item
                // discount when a discount account is set. Example: LineItemTotal 1180,
                // LineItemTaxAmount 180, LineItemDiscountAmount 50 with a discount account gives
                // 1180 − 180 + 50 = 1050; without a discount account it is 1000.
                _voucherLineItemCustomEntity.Amount = (_purchaseReturn.LineItemTotal - purchaseReturnEntity.LineItemTaxAmount) + (_purchaseReturn.DiscountAccountId != null ? purchaseReturnEntity.LineItemDiscountAmount : 0);
                _voucherLineItemCustomEntity.BusinessId = BusinessId;
                _voucherLineItemCustomEntity.DrCr = AmountTypeEnum.Cr.ToString();
                _voucherLineItemCustomEntity.Id = Guid.NewGuid();
                _voucherLineItemCustomEntity.Narration = _purchaseReturn.Narration;
                _voucherLineItemCustomEntity.ParticularAccountId = _purchaseReturn.SupplierId;
                _voucherLineItemCustomEntity.VoucherId = _purchaseReturn.VoucherId;
                _voucherLineItemCustomEntity.YearId = YearId;
                _voucherLineItemCustomEntity.SerialNumber = 0;

                _voucherCustomEntity.VoucherLineItems.Add(_voucherLineItemCustomEntity);

                // A discount debit line (serial 1) is added only when a discount account is set
                // and there is a bill discount value or a positive line item discount.
                if (_purchaseReturn.DiscountAccountId != null && (_purchaseReturn.BillDiscount.HasValue || purchaseReturnEntity.LineItemDiscountAmount > 0))
                {
                    _voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                    _voucherLineItemCustomEntity.AccountId = (Guid)_purchaseReturn.DiscountAccountId;
                    // The debit combines both discounts when a bill discount exists. Example:
                    // BillDiscount 20 and LineItemDiscountAmount 50 give 70; with no bill discount
                    // it is just 50.
                    _voucherLineItemCustomEntity.Amount = (_purchaseReturn.BillDiscount.HasValue ? _purchaseReturn.BillDiscount.Value + purchaseReturnEntity.LineItemDiscountAmount : purchaseReturnEntity.LineItemDiscountAmount);
                    _voucherLineItemCustomEntity.BusinessId = BusinessId;
                    _voucherLineItemCustomEntity.DrCr = AmountTypeEnum.Dr.ToString();
                    _voucherLineItemCustomEntity.Id = Guid.NewGuid();
                    _voucherLineItemCustomEntity.Narration = _purchaseReturn.Narration;
                    _voucherLineItemCustomEntity.ParticularAccountId = _purchaseReturn.PurchaseRetAccountId;
                    _voucherLineItemCustomEntity.VoucherId = _purchaseReturn.VoucherId;
                    _voucherLineItemCustomEntity.YearId = YearId;
                    _voucherLineItemCustomEntity.SerialNumber = 1;

                    _voucherCustomEntity.VoucherLineItems.Add(_voucherLineItemCustomEntity);
                }
                // A round-off line (serial 2) needs both a round-off account and a round-off
                // amount; its amount is stored unsigned and the sign picks the side.
                if (_purchaseReturn.RoundOffAccountId != null && _purchaseReturn.RoundOffAmount.HasValue)
                {
                    _voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                    _voucherLineItemCustomEntity.AccountId = (Guid)_purchaseReturn.RoundOffAccountId;
                    _voucherLineItemCustomEntity.Amount = Math.Abs(_purchaseReturn.RoundOffAmount.Value);
                    _voucherLineItemCustomEntity.BusinessId = BusinessId;
                    // A positive round-off is a credit and anything else is a debit. Example: 0.40
                    // gives Cr 0.40, −0.40 gives Dr 0.40, and 0 gives a Dr line of 0.
                    _voucherLineItemCustomEntity.DrCr = _purchaseReturn.RoundOffAmount.Value > 0 ? Convert.ToString(AmountTypeEnum.Cr) : Convert.ToString(AmountTypeEnum.Dr);
                    _voucherLineItemCustomEntity.Id = Guid.NewGuid();
                    _voucherLineItemCustomEntity.Narration = _purchaseReturn.Narration;
                    _voucherLineItemCustomEntity.ParticularAccountId = _purchaseReturn.PurchaseRetAccountId;
                    _voucherLineItemCustomEntity.VoucherId = _purchaseReturn.VoucherId;
                    _voucherLineItemCustomEntity.YearId = YearId;
                    _voucherLineItemCustomEntity.SerialNumber = 2;
                    _voucherCustomEntity.VoucherLineItems.Add(_voucherLineItemCustomEntity);
                }

                // The counter is incremented before use, so tax lines are numbered 3, 4, 5…
                // whether or not the discount and round-off lines were added.
                int tcount = 2;

                if (taxCalculation != null)
                {
                    // Each tax account in the breakup becomes its own credit line for the amount
                    // mapped to it.
                    foreach (Guid key in taxCalculation.Keys)
                    {
                        tcount++;
                        _voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                        _voucherLineItemCustomEntity.AccountId = key;
                        _voucherLineItemCustomEntity.Amount = taxCalculation[key];
                        _voucherLineItemCustomEntity.BusinessId = BusinessId;
                        _voucherLineItemCustomEntity.DrCr = AmountTypeEnum.Cr.ToString();
                        _voucherLineItemCustomEntity.Id = Guid.NewGuid();
                        _voucherLineItemCustomEntity.Narration = _purchaseReturn.Narration;
                        _voucherLineItemCustomEntity.ParticularAccountId = _purchaseReturn.PurchaseRetAccountId;
                        _voucherLineItemCustomEntity.VoucherId = _purchaseReturn.VoucherId;
                        _voucherLineItemCustomEntity.YearId = YearId;
                        _voucherLineItemCustomEntity.SerialNumber = tcount;
                        _voucherCustomEntity.VoucherLineItems.Add(_voucherLineItemCustomEntity);
                    }
                }


                // The voucher and its line items are handed to the voucher operations in the
                // estimate mode chosen above.
                voucherOperations.AddUpdateVoucher(_voucherCustomEntity);

                // A null line item list leaves the header and voucher saved with no line item
                // changes.
                if (lstPurchaseReturnLineItem != null)
                {
                    foreach (PurchaseReturnLineItemEntity purchaseReturnLineItemEntity in lstPurchaseReturnLineItem)
                    {
                        global::RenneLia.DAL.GistData.PurchaseReturnLineItem _purchaseReturnLineItem;
                        global::RenneLia.DAL.GistData.ProductLedger _productLedger = null;
                        // An empty line item Id creates a new line linked to this return; no
                        // product ledger row exists for it yet, so the ledger reference stays
                        // null.
                        if (purchaseReturnLineItemEntity.Id == Guid.Empty)
                        {
                            _purchaseReturnLineItem = new DAL.GistData.PurchaseReturnLineItem();
                            _purchaseReturnLineItem.Id = Guid.NewGuid();
                            _purchaseReturnLineItem.PurchaseRetId = _purchaseReturn.PurchaseRetId;

                            _purchaseReturnLineItem.CreatedBy = UserId;
                            _purchaseReturnLineItem.CreatedOn = DateTime.Now;

                            DataEntity.PurchaseReturnLineItems.Add(_purchaseReturnLineItem);

                        }
                        else
                        {
                            // An existing line is reloaded by Id and its first product ledger row
                            // is kept so the ledger call below receives the current row rather
                            // than null.
                            _purchaseReturnLineItem = DataEntity.PurchaseReturnLineItems.Where(w => w.Id == purchaseReturnLineItemEntity.Id).FirstOrDefault();
                            _productLedger = _purchaseReturnLineItem.ProductLedgers.FirstOrDefault();
                        }

                        _purchaseReturnLineItem.Amount = purchaseReturnLineItemEntity.Amount;
                        _purchaseReturnLineItem.BatchId = purchaseReturnLineItemEntity.BatchId;
                        _purchaseReturnLineItem.Deal = purchaseReturnLineItemEntity.Deal;
                        _purchaseReturnLineItem.DealQuantity = purchaseReturnLineItemEntity.DealQuantity;
                        _purchaseReturnLineItem.Discount1 = purchaseReturnLineItemEntity.Discount1;
                        _purchaseReturnLineItem.Discount1Amount = purchaseReturnLineItemEntity.Discount1Amount;
                        _purchaseReturnLineItem.Discount2 = purchaseReturnLineItemEntity.Discount2;
                        _purchaseReturnLineItem.Discount2Amount = purchaseReturnLineItemEntity.Discount2Amount;
                        _purchaseReturnLineItem.DiscountAccountId = purchaseReturnLineItemEntity.DiscountAccountId;
                        _purchaseReturnLineItem.GodownId = purchaseReturnLineItemEntity.GodownId;
                        _purchaseReturnLineItem.LineItemAmount = purchaseReturnLineItemEntity.LineItemAmount;
                        _purchaseReturnLineItem.MRP = purchaseReturnLineItemEntity.MRP;
                        _purchaseReturnLineItem.PurchaseRate = purchaseReturnLineItemEntity.PurchaseRate;
                        _purchaseReturnLineItem.Quantity = purchaseReturnLineItemEntity.Quantity;
                        _purchaseReturnLineItem.Rack = purchaseReturnLineItemEntity.Rack;
                        _purchaseReturnLineItem.SalesRate = purchaseReturnLineItemEntity.SalesRate;
                        _purchaseReturnLineItem.Tax = purchaseReturnLineItemEntity.Tax;
                        _purchaseReturnLineItem.TaxAccountId = purchaseReturnLineItemEntity.TaxAccountId;
                        _purchaseReturnLineItem.TaxAmount = purchaseReturnLineItemEntity.TaxAmount;


                        // Posts the line's stock movement to the product ledger, passing the
                        // existing ledger row (null for a new line) and keeping the row returned.
                        // The unit rate argument is Amount divided by Quantity, with 0 when
                        // Quantity is 0 to avoid dividing by zero. Example: Amount 500 and
                        // Quantity 4 give 125.
                        _productLedger = productLedger.AddUpdateProductLedger(_productLedger, _purchaseReturnLineItem.GodownId, _purchaseReturn.VoucherTypeId, _purchaseReturn.PurchaseRetId,
                            _purchaseReturn.ReturnDate, _purchaseReturn.ReturnNumber, purchaseReturnLineItemEntity.ProductId, _purchaseReturnLineItem.BatchId, null, _purchaseReturnLineItem.Quantity, _purchaseReturnLineItem.Rack,
                            false, _purchaseReturnLineItem.Deal, null, _purchaseReturnLineItem.PurchaseRate, _purchaseReturnLineItem.SalesRate,
                            _purchaseReturnLineItem.MRP, _purchaseReturnLineItem.Amount, _purchaseReturnLineItem.Quantity != 0 ? _purchaseReturnLineItem.Amount / _purchaseReturnLineItem.Quantity : 0,
                            _purchaseReturn.Narration, _purchaseReturn.IsEstimate);


                        // The line's ProductLedgers collection is replaced by a list holding only
                        // the row returned above.
                        List<ProductLedger> _lstProductLedger = new List<ProductLedger>();
                        _lstProductLedger.Add(_productLedger);
                        _purchaseReturnLineItem.ProductLedgers = _lstProductLedger;



                        _purchaseReturnLineItem.UpdatedBy = UserId;
                        _purchaseReturnLineItem.UpdatedOn = DateTime.Now;
                        // Tax assessable values are written only when the incoming line has both a
                        // tax account and a tax amount; the null fallbacks in the call are
                        // therefore never taken from this path.
                        if (purchaseReturnLineItemEntity.TaxAccountId != null && purchaseReturnLineItemEntity.TaxAmount != null)
                        {
                            taxAssessOperations.AddUpdateTaxAssessValue(isAddMode, _purchaseReturn.VoucherId, _purchaseReturnLineItem.Id, _purchaseReturnLineItem.LineItemAmount, _purchaseReturnLineItem.TaxAccountId ?? Guid.Empty, _purchaseReturnLineItem.TaxAmount ?? 0m);

                        }

                    }
                }
                // Commits header, line items and ledger rows in one call on the shared context.
                SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());

                return _purchaseReturn.PurchaseRetId;
            }
            // A null return entity writes nothing and yields an empty id.
            return Guid.Empty;
        }

        /// <summary>
        /// Delete Purchase Return.
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DeleteResult Delete(Guid id)
        {
            DeleteResult result;
            List<string> lstMessages = new List<string>();
            try
            {
                // SingleOrDefault yields null for an unknown id and throws if more than one return
                // shares the id; the catch below turns that exception into a failure result.
                var _purchaseReturn = DataEntity.PurchaseReturns.Where(w => w.PurchaseRetId == id).SingleOrDefault();
                if (_purchaseReturn != null)
                {
                    // Dependent rows are removed before the return itself: product ledgers, then
                    // line items, account ledgers, voucher line items, tax assessable values, the
                    // voucher and finally the header.
                    var _purchaseReturnLineItems = DataEntity.PurchaseReturnLineItems.Where(w => w.PurchaseRetId == id).ToList();
                    if (_purchaseReturnLineItems != null)
                    {
                        foreach (var purchaseReturnLineItem in _purchaseReturnLineItems)
                        {
                            if (purchaseReturnLineItem.ProductLedgers != null)
                            {
                                // The ledger collection is copied to a list first, so removing
                                // rows does not change the collection being iterated.
                                List<global::RenneLia.DAL.GistData.ProductLedger> lstProductLedger = purchaseReturnLineItem.ProductLedgers.ToList();
                                foreach (var productLedger in lstProductLedger)
                                {
                                    DataEntity.ProductLedgers.Remove(productLedger);
                                }
                            }
                            DataEntity.PurchaseReturnLineItems.Remove(purchaseReturnLineItem);
                        }
                    }

                    // Account ledgers are found by VoucherId equal to the return's id, relying on
                    // AddUpdate having set VoucherId to PurchaseRetId.
                    var accountLedgers = DataEntity.AccountLedgers.Where(w => w.VoucherId == id).ToList();
                    if (accountLedgers != null)
                    {
                        foreach (var accountLedger in accountLedgers)
                        {
                            DataEntity.AccountLedgers.Remove(accountLedger);
                        }
                    }

                    // Voucher line items are removed by the same shared id.
                    var voucherLineItems = DataEntity.VoucherLineItems.Where(w => w.VoucherId == id).ToList();
                    if (voucherLineItems != null)
                    {
                        foreach (var voucherLineItem in voucherLineItems)
                        {
                            DataEntity.VoucherLineItems.Remove(voucherLineItem);
                        }
                    }

                    // Tax assessable values written during AddUpdate are removed by the same
                    // shared id.
                    var voucherTaxAssessableValues = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == id).ToList();
                    if (voucherTaxAssessableValues != null)
                    {
                        foreach (var voucherTaxAssessableValue in voucherTaxAssessableValues)
                        {
                            DataEntity.VoucherTaxAssessableValues.Remove(voucherTaxAssessableValue);
                        }
                    }

                    // The voucher row carries the same id as the return.
                    var voucher = DataEntity.Vouchers.Where(w => w.VoucherId == id).FirstOrDefault();
                    DataEntity.Vouchers.Remove(voucher);

                    // The header is removed last, after all rows that reference it.
                    DataEntity.PurchaseReturns.Remove(_purchaseReturn);




                    // All removals are committed together in one call; an exception here is
                    // reported through the catch as a failure.
                    SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
                    // The voucher number is still readable from the removed entity in memory and
                    // is returned with the success result.
                    result = new DeleteResult(id, DeleteResult.DeleteState.Success, _purchaseReturn.VoucherNumber);
                }
                else
                {
                    lstMessages.Add("Voucher does not exist");
                    result = new DeleteResult(id, DeleteResult.DeleteState.Failure, lstMessages);
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from a lookup, a removal or the commit, becomes a failure
                // result carrying the exception message instead of being rethrown.
                result = new DeleteResult(id, DeleteResult.DeleteState.Failure, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Determines the duplicate record details.
        /// </summary>
        /// <param name="Id">Indicates the Id</param>
        /// <param name="voucherTypeId">Indicates the Voucher Type Id</param>
        /// <param name="voucherReferenceNumber">Indicates the Return Number</param>
        /// <returns>
        /// Returns true if it found else returns false
        /// </returns>
        public bool IsDuplicate(Guid id, short voucherTypeId, string voucherReferenceNumber)
        {
            bool result = false;
            // Matches the same return number within the current business and year while excluding
            // the given id, so an edited return does not count as its own duplicate; a new return
            // passes Guid.Empty.
            var purchase = DataEntity.PurchaseReturns.Where(w => w.ReturnNumber == voucherReferenceNumber && w.PurchaseRetId != id && w.BusinessId == BusinessId && w.YearId == YearId).FirstOrDefault();
            result = purchase == null ? false : true;
            return result;
        }

        /// <summary>
        /// Gets the Purchase Return.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PurchaseReturnEntity Get( Guid id)
        {
            // Looks up by id alone, with no business or year filter; SingleOrDefault yields null
            // when the id is absent.
            var _purchaseReturn = DataEntity.PurchaseReturns.Where(w => w.PurchaseRetId == id).SingleOrDefault();

            return _purchaseReturn.Adapt<global::RenneLia.DAL.GistData.PurchaseReturn, PurchaseReturnEntity>();
        }

        /// <summary>
        /// Gets the Purchase Returns for the given voucher type.
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> List(short voucherTypeId)
        {
            // Expands the given voucher type into the list of related voucher type ids returned by
            // the system operations, so returns of any of those types are listed.
            List<short> lstVoucherType = new SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes((VoucherTypeEnum)voucherTypeId).Select(s => s.VoucherTypeId).ToList();
            // Unlike the search methods below, this list is ordered by ReturnDate ascending; the
            // query is materialized with ToList before mapping and wrapping read-only.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && lstVoucherType.Contains(w.VoucherTypeId)).OrderBy(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Return for the given narration.
        /// </summary>
        /// <param name="narration"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEqualNarration(string narration)
        {
            // Exact narration match within the current business and year, newest ReturnDate first;
            // the search methods below share this filter, ordering and mapping.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.Narration.Equals(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Return for the given invoice no.
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEqualInvoiceNo(string invoiceNo)
        {
            // Exact return number match, newest first.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.ReturnNumber.Equals(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Return for the given narration.
        /// </summary>
        /// <param name="narration"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEndWithNarration(string narration)
        {
            // Narrations ending with the given text, newest first.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.Narration.EndsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Return for the given invoice no.
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEndWithInvoiceNo(string invoiceNo)
        {
            // Return numbers ending with the given text, newest first.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.ReturnNumber.EndsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Returns for the given narration.
        /// </summary>
        /// <param name="narration"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherStartWithNarration(string narration)
        {
            // Narrations starting with the given text, newest first.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.Narration.StartsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Return for the given invoice no.
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherStartWithInvoiceNo(string invoiceNo)
        {
            // Return numbers starting with the given text, newest first.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.ReturnNumber.StartsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Return for the given narration.
        /// </summary>
        /// <param name="narration"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherContainNarration(string narration)
        {
            // Narrations containing the given text anywhere, newest first.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.Narration.Contains(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Return for the given invoice no.
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherContainInvoiceNo(string invoiceNo)
        {
            // Return numbers containing the given text anywhere, newest first.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.ReturnNumber.Contains(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Returns for the given invoice date.
        /// </summary>
        /// <param name="invoiceDate"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEqualInvoiceDate(DateTime invoiceDate)
        {
            // Compares the full DateTime value, so any time-of-day part of ReturnDate must match
            // invoiceDate exactly.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.ReturnDate == invoiceDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }

        /// <summary>
        /// Gets the Purchase Returns for the given invoice amount.
        /// </summary>
        /// <param name="netAmount"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseReturnEntity> GetVoucherEqualNetAmount(decimal netAmount)
        {
            // Matches GrandTotal by exact decimal equality within the current business and year,
            // newest first.
            return new ReadOnlyCollection<PurchaseReturnEntity>(DataEntity.PurchaseReturns.Where(w => w.GrandTotal == netAmount && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.ReturnDate).ToList().Adapt<List<global::RenneLia.DAL.GistData.PurchaseReturn>, List<PurchaseReturnEntity>>());
        }
    }
}
