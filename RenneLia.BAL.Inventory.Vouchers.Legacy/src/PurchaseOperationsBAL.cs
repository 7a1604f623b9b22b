/*
 * Handles purchase vouchers: it reads and saves the per-business purchase settings, saves a
 * purchase invoice with its header, address, excise data, line items and expenses, deletes a
 * purchase, and runs lookups and text searches over stored purchases. AddUpdatePurchase is the
 * central path. It upserts the Purchase row and passes pieces to helper operation classes built on
 * the same DataEntity: pending bills, expenses, product ledger, tax assessable values and
 * sub-batch entries. It then builds an accounting voucher of Dr/Cr lines and ends with one
 * SaveChanges. The purchase Guid is also the voucher Guid, and DeletePurchase relies on this when
 * it removes ledgers, voucher lines, tax values and the voucher by purchaseId. Most reads are
 * limited to the instance's BusinessId, and the searches also to its YearId; results are returned
 * as copies mapped with Adapt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Reflection;
using FastMapper;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.BAL.Account.Vouchers;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Masters.ProductMastersBAL;
using RenneLia.BusinessLayer;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common.DeleteOperations;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistData;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// DataEntity, UserId, BusinessId, YearId, SaveChanges and GetMaxVoucherNumber are used
    /// throughout without being declared here, so they come through BaseClass; every query filter
    /// and every audit stamp in this class uses those instance values.
    /// </summary>
    public class PurchaseOperationsBAL: BaseClass
    {

        #region Constructor

        /// <summary>
        /// Passes the caller's user, business and year to BaseClass; every later query and stamp
        /// uses these values rather than per-call ids.
        /// </summary>
        public PurchaseOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        { }

        /// <summary>
        /// Takes an existing GistEntities so this instance works inside the caller's context;
        /// AddUpdatePurchase builds its own helpers the same way, so all their tracked changes
        /// belong to one context.
        /// </summary>
        public PurchaseOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        { }

        #endregion Constructor

        #region Public Operations

        /// <summary>
        /// Get PurchaseConfiguration
        /// </summary>
        /// <returns></returns>
        public PurchaseVoucherConfigurationEntity GetPurchaseConfiguration()
        {
            // Loads the configuration row for the current business with its Account navigation
            // eagerly included. If several rows match, the first one returned is used; if none
            // match, FirstOrDefault yields null and that null is what gets passed to Adapt.
            return (DataEntity.PurchaseVoucherConfigurations
                 .Include("Account") as IQueryable<PurchaseVoucherConfiguration>)
                 .Where(w => w.BusinessId == BusinessId)
                 .FirstOrDefault().Adapt<PurchaseVoucherConfigurationEntity>();
        }

        /// <summary>
        /// Add/Update PurchaseConfiguration
        /// </summary>
        /// <returns></returns>
        public void AddUpdatePurchaseConfiguration(Guid businessId, bool seperateBuyerConsignee, bool additionalDescriptionForProduct, bool additionalDescriptionForAccount, bool showImportDetails, bool marksContainerNumber, bool kindOfPackages, bool warnOnNegativeStock, bool useCRDR, bool enablePurchaseAccountSelection, Guid defaultPurchaseAccountId, Guid defaultDiscountAccountId, Guid defaultRoundOffAccountId)
        {
            // Upsert keyed on the instance's BusinessId: an existing row is updated in place,
            // otherwise a new one is created and added just below.
            PurchaseVoucherConfiguration purchaseConfigurationEntity = DataEntity.PurchaseVoucherConfigurations
                .Where(w => w.BusinessId == BusinessId).FirstOrDefault();

            if (purchaseConfigurationEntity == null)
            {
                // Creation-only audit fields are set only in this branch, so an update never
                // overwrites CreatedBy or CreatedOn.
                purchaseConfigurationEntity = new PurchaseVoucherConfiguration();
                purchaseConfigurationEntity.BusinessId = BusinessId;
                purchaseConfigurationEntity.CreatedBy = UserId;
                purchaseConfigurationEntity.CreatedOn = DateTime.Now;

                // Adding to the DbSet makes the context insert the row on save; the assignments
                // below still reach it because they target the same tracked instance.
                DataEntity.PurchaseVoucherConfigurations.Add(purchaseConfigurationEntity);
            }

            // Every flag is overwritten on each call, for a new row or an existing one alike;
            // there is no partial update, so callers must pass the full set of current values, not
            // only the ones that changed.
            purchaseConfigurationEntity.SeperateBuyerConsignee = seperateBuyerConsignee;
            purchaseConfigurationEntity.AdditionalDescriptionForProduct = additionalDescriptionForProduct;
            purchaseConfigurationEntity.AdditionalDescriptionForAccount = additionalDescriptionForAccount;
            purchaseConfigurationEntity.ShowImportDetails = showImportDetails;
            purchaseConfigurationEntity.MarksContainerNumber = marksContainerNumber;
            purchaseConfigurationEntity.KindOfPackages = kindOfPackages;
            purchaseConfigurationEntity.WarnOnNegativeStock = warnOnNegativeStock;
            purchaseConfigurationEntity.UseCRDR = useCRDR;

            // The three default account ids and the account-selection flag are stored exactly as
            // passed; nothing here checks them against the account tables.
            purchaseConfigurationEntity.DefaultPurchaseAccountId = defaultPurchaseAccountId;
            purchaseConfigurationEntity.DefaultDiscountAccountId = defaultDiscountAccountId;
            purchaseConfigurationEntity.DefaultRoundOffAccountId = defaultRoundOffAccountId;
            purchaseConfigurationEntity.EnablePurchaseAccountSelection = enablePurchaseAccountSelection;

            // UpdatedBy and UpdatedOn are stamped on both insert and update, so a newly created
            // row has matching created and updated values.
            purchaseConfigurationEntity.UpdatedBy = UserId;
            purchaseConfigurationEntity.UpdatedOn = DateTime.Now;

            // Commits at once, unlike AddUpdatePurchaseExpences, which only tracks its changes and
            // leaves the save to its caller.
            SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
        }

        /// <summary>
        /// Add Update Purchase Expences
        /// </summary>
        /// <param name="addNewRecord"></param>
        /// <param name="purchaseSalesExpenceList"></param>
        /// <param name="voucherTypeId"></param>
        /// <param name="transactionId"></param>
        public void AddUpdatePurchaseExpences(Boolean addNewRecord, List<PurchaseSalesExpenceEntity> purchaseSalesExpenceList, short voucherTypeId, Guid transactionId)
        {
            // On an update with a list supplied, stored expenses of this business, voucher type
            // and transaction whose Id is not in the incoming list are removed, so the stored set
            // ends up mirroring the caller's list. New vouchers skip this step because nothing can
            // be stored for them yet. An empty list on update removes every stored expense of the
            // transaction, while a null list removes nothing.
            if (purchaseSalesExpenceList != null && !addNewRecord)
            {
                // The ids are gathered into a plain list first so the Contains test inside the
                // query can be sent to the database as a set of values.
                List<Guid> lstExpencesId = purchaseSalesExpenceList.Select(s => s.Id).ToList();
                List<PurchaseSalesExpence> lstPurchaseSalesExpences = DataEntity.PurchaseSalesExpences
                   .Where(w => !lstExpencesId.Contains(w.Id) && w.BusinessId == BusinessId &&
                         w.VoucherTypeId == voucherTypeId && w.TransactionId == transactionId)
                   .ToList();

                if (lstPurchaseSalesExpences != null)
                {
                    foreach (PurchaseSalesExpence purchaseSalesExpence in lstPurchaseSalesExpences)
                    {
                        DataEntity.PurchaseSalesExpences.Remove(purchaseSalesExpence);
                    }
                }
            }

            // A null list means there is nothing to upsert, so the method ends here with no
            // changes tracked.
            if (purchaseSalesExpenceList == null)
                return;

            PurchaseSalesExpence purchaseSalesExpenceEntity;
            // Nothing in this method calls SaveChanges; added, changed and removed rows stay
            // tracked until the caller saves, as AddUpdatePurchase does in its last step.
            foreach (PurchaseSalesExpenceEntity purchaseSalesExpenceCustomEntity in purchaseSalesExpenceList)
            {
                purchaseSalesExpenceEntity = null;

                // Only updates look up an existing row by Id; on a new voucher every entry in the
                // list becomes a new row.
                if (!addNewRecord)
                {
                    purchaseSalesExpenceEntity = DataEntity.PurchaseSalesExpences
                    .Where(w => w.Id == purchaseSalesExpenceCustomEntity.Id).SingleOrDefault();
                }

                // An entry that was not found, including one whose Id is Guid.Empty or unknown,
                // becomes a new row stamped with this voucher type, transaction, business and
                // creator. The new row always gets a fresh Guid rather than the caller's Id.
                if (purchaseSalesExpenceEntity == null)
                {
                    purchaseSalesExpenceEntity = new PurchaseSalesExpence();
                    purchaseSalesExpenceEntity.Id = Guid.NewGuid();
                    purchaseSalesExpenceEntity.VoucherTypeId = voucherTypeId;
                    purchaseSalesExpenceEntity.TransactionId = transactionId;
                    purchaseSalesExpenceEntity.CreatedBy = UserId;
                    purchaseSalesExpenceEntity.CreatedOn = DateTime.Now;
                    purchaseSalesExpenceEntity.BusinessId = BusinessId;

                    DataEntity.PurchaseSalesExpences.Add(purchaseSalesExpenceEntity);
                }

                // Value fields are copied for new and existing rows alike; the entity's IsLess
                // flag is stored in the LessAmount column, and percentage settings are stored next
                // to the amount without being recalculated here.
                purchaseSalesExpenceEntity.UpdatedBy = UserId;
                purchaseSalesExpenceEntity.UpdatedOn = DateTime.Now;
                purchaseSalesExpenceEntity.AccountId = purchaseSalesExpenceCustomEntity.AccountId;
                purchaseSalesExpenceEntity.Amount = purchaseSalesExpenceCustomEntity.Amount;
                purchaseSalesExpenceEntity.LessAmount = purchaseSalesExpenceCustomEntity.IsLess;
                purchaseSalesExpenceEntity.Percentage = purchaseSalesExpenceCustomEntity.Percentage;
                purchaseSalesExpenceEntity.IsPercentage = purchaseSalesExpenceCustomEntity.IsPercentage;
                purchaseSalesExpenceEntity.CalculateOnBasic = purchaseSalesExpenceCustomEntity.CalculateOnBasic;
            }
        }

        #region PURCHASE

        /// <summary>
        /// Add Update Purchase
        /// </summary>
        /// <returns></returns>
        public Guid AddUpdatePurchase(Guid purchaseId, short voucherTypeId, short? formulaId, DateTime invoiceDate, string invoiceNumber,
            DateTime? orderDate, string orderNo, Guid supplierId, string additionalDescription,
            Guid purchaseAccountId, Guid? discountAccountId,decimal billDiscount, decimal roundOff
            , Guid? roundOffAccountId, decimal grandTotal, decimal lineItemTotalTax, decimal lineItemTotalDiscount,
            string narration, bool isCash, bool isEstimate, decimal lineItemTotal, 
            decimal exciseTotal, decimal exciseCess1Total, decimal exciseCess2Total, Guid? exciseAccountId, Guid? exciseCess1AccountId, Guid? exciseCess2AccountId,

            PurSalesAccountAddressEntity purchaseAccountAddressEntity,
            List<PurchaseLineItemEntity> lstPurchaseLineitem,
            List<PurchaseSalesExpenceEntity> purchaseSalesExpenceList, Dictionary<Guid, decimal> taxBreakup,
            PurchaseExciseEntity purchaseExciseEntity, InvoiceOtherDetailEntity purchaseOtherDetailEntity)
        {
            // Boolean Value that identify new voucher in addition to voucher updation
            Boolean isNewVoucher = false;


            // Built on the same DataEntity so the pending-bill changes it makes are tracked by the
            // same context as the purchase itself.
            AccountBillAdjustmentOperationsBAL accountBillAdjustmentOperationsBAL = new AccountBillAdjustmentOperationsBAL(DataEntity, UserId, BusinessId, YearId);

            // A hit means update; a miss, including a purchaseId of Guid.Empty, means a new
            // purchase is created.
            Purchase purchase = DataEntity.Purchases.Where(w => w.PurchaseId == purchaseId).SingleOrDefault();

            if (purchase == null)
            {
                // Guid.Empty asks for a generated id, while a non-empty id that was not found is
                // kept, so a caller can choose the Guid of a new purchase. This final id is the
                // value the method returns.
                purchaseId = purchaseId == Guid.Empty ? Guid.NewGuid() : purchaseId;

                // Get Voucher  Number
                long tempVoucherNo;
                // The formatted voucher number and its numeric serial come from the base class for
                // this voucher type. Both are assigned only when creating, so editing a purchase
                // keeps its original number even if its voucher type changes.
                String voucherNumber = GetMaxVoucherNumber(voucherTypeId, out tempVoucherNo);

                purchase = new Purchase();
                purchase.BusinessId = BusinessId;
                purchase.YearId = YearId;
                purchase.PurchaseId = purchaseId;
                purchase.VoucherTypeId = voucherTypeId;
                purchase.SerialNumber = tempVoucherNo;
                purchase.VoucherNumber = voucherNumber;
                purchase.CreatedBy = UserId;
                purchase.CreatedOn = DateTime.Now;

                DataEntity.Purchases.Add(purchase);
                // isNewVoucher is later passed to the pending bill, expense and tax assessable
                // helpers; in AddUpdatePurchaseExpences it skips both the removal of stale rows
                // and the lookup by Id.
                isNewVoucher = true;
            }

            // Header fields are overwritten on every call for new and existing purchases alike,
            // including VoucherTypeId, which is re-set here even though the new-record branch
            // already set it.
            purchase.VoucherTypeId = voucherTypeId;
            purchase.AdditionalDescription = additionalDescription;
            purchase.BillDiscount = billDiscount;
            purchase.DiscountAccountId = discountAccountId;
            purchase.FormulaId = formulaId;
            purchase.GrandTotal = grandTotal;
            purchase.InvoiceDate = invoiceDate;
            purchase.InvoiceNumber = invoiceNumber;
            purchase.IsCash = isCash;
            purchase.IsEstimate = isEstimate;
            purchase.Narration = narration;
            purchase.OrderDate = orderDate;
            purchase.OrderNumber = orderNo;
            purchase.PurchaseAccountId = purchaseAccountId;
            purchase.RoundOff = roundOff;
            purchase.RoundOffAccountId = roundOffAccountId;
            purchase.SupplierId = supplierId;
            // VoucherId is set to the purchase's own id, so the voucher built below, its lines and
            // the ledger rows that DeletePurchase later finds by purchaseId all share this one
            // Guid.
            purchase.VoucherId = purchaseId;
            purchase.LineItemTotal = lineItemTotal;
            purchase.UpdatedBy = UserId;
            purchase.UpdatedOn = DateTime.Now;

            #region Other Details

            InvoiceOtherDetail purchaseOtherDetail;
            // Other details are saved only when supplied, and a null argument leaves any stored
            // details untouched. The helper returns the row it added or updated, which is then
            // linked to this purchase by PurchaseId.
            if (purchaseOtherDetailEntity != null)
            {
                purchaseOtherDetail = new InvoiceCommonOperationsBAL(DataEntity, UserId, BusinessId, YearId)
                        .AddUpdateInvoiceOtherDetails(purchaseOtherDetailEntity);

                purchaseOtherDetail.PurchaseId = purchase.PurchaseId;
            }
            #endregion

            #region AccountAddress

            PurchaseAccountAddress purchaseAccountAddress;

            // The address is written only when supplied. An existing address is edited in place;
            // otherwise a new one keyed by PurchaseId is created and attached through the
            // navigation property, which lets the context insert it together with the purchase.
            if (purchaseAccountAddressEntity != null)
            {
                purchaseAccountAddress = purchase.PurchaseAccountAddress;

                if (purchase.PurchaseAccountAddress == null)
                    purchaseAccountAddress = new PurchaseAccountAddress { PurchaseId = purchase.PurchaseId };

                purchaseAccountAddress.Address1 = purchaseAccountAddressEntity.Address1;
                purchaseAccountAddress.Address2 = purchaseAccountAddressEntity.Address2;
                purchaseAccountAddress.CashName = purchaseAccountAddressEntity.CashName; ;
                purchaseAccountAddress.City = purchaseAccountAddressEntity.City;
                purchaseAccountAddress.CSTNumber = purchaseAccountAddressEntity.CSTNumber;
                purchaseAccountAddress.DealerTypeId = purchaseAccountAddressEntity.DealerTypeId;
                purchaseAccountAddress.LstVatNumber = purchaseAccountAddressEntity.LstVatNumber;
                purchaseAccountAddress.PanITNumber = purchaseAccountAddressEntity.PanITNumber;
                purchaseAccountAddress.Phone1 = purchaseAccountAddressEntity.Phone1;
                purchaseAccountAddress.Phone2 = purchaseAccountAddressEntity.Phone2;
                purchaseAccountAddress.PinCode = purchaseAccountAddressEntity.PinCode;
                purchaseAccountAddress.RegistrationNumber = purchaseAccountAddressEntity.RegistrationNumber;
                purchaseAccountAddress.StateId = purchaseAccountAddressEntity.StateId;
                purchase.PurchaseAccountAddress = purchaseAccountAddress;
            }

            #endregion

            #region Purchase Excise
            PurchaseExcise purchaseExcise;
            // Works like the address block: excise data is written only when supplied, an existing
            // record is reused, and a new one gets CreatedBy and CreatedOn only when it is first
            // built. It is attached through purchase.PurchaseExcise.
            if (purchaseExciseEntity != null)
            {
                purchaseExcise = purchase.PurchaseExcise;
                if (purchase.PurchaseExcise == null)
                {
                    purchaseExcise = new PurchaseExcise
                    {
                        PurchaseId = purchase.PurchaseId,
                        CreatedBy = UserId,
                        CreatedOn = DateTime.Now
                    };
                }

                purchaseExcise.ConsigneeAddress1 = purchaseExciseEntity.ConsigneeAddress1;
                purchaseExcise.ConsigneeAddress2 = purchaseExciseEntity.ConsigneeAddress2;
                purchaseExcise.ConsigneeAddress3 = purchaseExciseEntity.ConsigneeAddress3;
                purchaseExcise.ConsigneeCommisionrate = purchaseExciseEntity.ConsigneeCommisionrate;
                purchaseExcise.ConsigneeCSTNo = purchaseExciseEntity.ConsigneeCSTNo;
                purchaseExcise.ConsigneeDivision = purchaseExciseEntity.ConsigneeDivision;
                purchaseExcise.ConsigneeExciseNo = purchaseExciseEntity.ConsigneeExciseNo;
                purchaseExcise.ConsigneeName = purchaseExciseEntity.ConsigneeName;
                purchaseExcise.ConsigneeRange = purchaseExciseEntity.ConsigneeRange;
                purchaseExcise.ConsigneeTinNo = purchaseExciseEntity.ConsigneeTinNo;
                purchaseExcise.RG23DNumber = purchaseExciseEntity.RG23DNumber;
                purchaseExcise.SupplierAssessableValue = purchaseExciseEntity.SupplierAssessableValue;
                purchaseExcise.SupplierRG23D = purchaseExciseEntity.SupplierRG23D;
                purchaseExcise.UpdatedOn = DateTime.Now;
                purchaseExcise.UpdatedBy = UserId;

                purchase.PurchaseExcise = purchaseExcise;
            }
            #endregion


            // Registers or refreshes the supplier's pending bill for the full GrandTotal, passing
            // the purchase id both as the voucher id and as the reference id. It runs after the
            // header is filled, so it sees the final supplier, invoice date, invoice number and
            // total.
            accountBillAdjustmentOperationsBAL.AddUpdatePendingBill(isNewVoucher, purchase.PurchaseId, purchase.VoucherTypeId, purchase.PurchaseId, purchase.SupplierId, purchase.InvoiceDate, purchase.InvoiceNumber, null, purchase.GrandTotal, false, false);

            // Save Expenses and Data
            AddUpdatePurchaseExpences(isNewVoucher, purchaseSalesExpenceList, purchase.VoucherTypeId, purchase.PurchaseId);

            // The ledger and tax helpers share this context and are created once per call, then
            // reused for every line item below.
            ProductLedgerOperationsBAL productLedgerOperationsBAL = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            TaxAssessOperationsBAL taxAssessOperationsBAL = new TaxAssessOperationsBAL(DataEntity,UserId, BusinessId, YearId);

            #region PurchaseLineItems

            // Delete Line Items
            if (purchase.PurchaseLineItems != null)
            {
                // Stored lines whose id is missing from the incoming list are removed together
                // with their excise detail, so the stored lines end up matching the caller's list.
                // The comparison runs in memory over the loaded navigation collection. Example:
                // stored lines A, B and C with incoming A, C and D remove B, and the loop below
                // then adds D.
                List<PurchaseLineItem> lstPurchaseLineItemDelete = purchase.PurchaseLineItems.Where(w => !lstPurchaseLineitem.Select(s => s.PurLineItemId).Contains(w.PurLineItemId)).ToList();

                if (lstPurchaseLineItemDelete != null)
                {
                    foreach (PurchaseLineItem purchaseLineItem in lstPurchaseLineItemDelete)
                    {
                        // The excise detail is removed explicitly before its line, so both
                        // removals are tracked for the same save.
                        if (purchaseLineItem.PurchaseItemExciseDetail != null)
                        {
                            DataEntity.PurchaseItemExciseDetails.Remove(purchaseLineItem.PurchaseItemExciseDetail);
                        }
                        DataEntity.PurchaseLineItems.Remove(purchaseLineItem);
                    }
                }
            }

            if (lstPurchaseLineitem != null)
            {
                // One sub-batch helper is built for the whole loop and works on the same context
                // as everything else here.
                SubBatchEntryOperationsBAL subBatchEntryOperationsBAL = new SubBatchEntryOperationsBAL(DataEntity, UserId, BusinessId, YearId);

                // Lines are handled in ascending SerialNumber, not in the order of the incoming
                // list.
                foreach (PurchaseLineItemEntity purchaseLineItemCustomEntity in lstPurchaseLineitem.OrderBy(o=>o.SerialNumber))
                {
                    PurchaseLineItem purchaseLineItem = null;

                    // A non-empty line id is matched only among this purchase's own lines. An id
                    // that matches nothing there, or Guid.Empty, leads to a new row; the new row
                    // keeps a non-empty caller id, while Guid.Empty gets a generated one.
                    if (purchaseLineItemCustomEntity.PurLineItemId != Guid.Empty)
                    {
                        purchaseLineItem = purchase.PurchaseLineItems != null ? purchase.PurchaseLineItems.Where(w => w.PurLineItemId == purchaseLineItemCustomEntity.PurLineItemId).FirstOrDefault() : null;
                    }
                    if (purchaseLineItem == null)
                    {
                        purchaseLineItem = new PurchaseLineItem();
                        purchaseLineItem.PurLineItemId = purchaseLineItemCustomEntity.PurLineItemId == Guid.Empty ? Guid.NewGuid() : purchaseLineItemCustomEntity.PurLineItemId;
                        purchaseLineItem.CreatedBy = UserId;
                        purchaseLineItem.CreatedOn = DateTime.Now;

                        DataEntity.PurchaseLineItems.Add(purchaseLineItem);
                    }

                    // PurchaseId is set on every pass, so newly created lines attach to this
                    // purchase and existing ones stay with it.
                    purchaseLineItem.PurchaseId = purchase.PurchaseId;
                    purchaseLineItem.BatchId = purchaseLineItemCustomEntity.BatchId;
                    // Cost per unit comes from TotalAmount, not Amount: a TotalAmount of 1150 over
                    // a Quantity of 10 gives 115. A zero quantity stores 0 instead of dividing by
                    // zero, and GetBestProductPurchase later leaves out such zero costs.
                    purchaseLineItem.ActualCostPerQty = purchaseLineItemCustomEntity.Quantity != 0 ? purchaseLineItemCustomEntity.TotalAmount / purchaseLineItemCustomEntity.Quantity : 0;
                    purchaseLineItem.AdditionalDescription = purchaseLineItemCustomEntity.AdditionalDescription;
                    purchaseLineItem.Amount = purchaseLineItemCustomEntity.Amount;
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
                    purchaseLineItem.PurchaseRate = purchaseLineItemCustomEntity.PurchaseRate;
                    purchaseLineItem.Quantity = purchaseLineItemCustomEntity.Quantity;
                    purchaseLineItem.Rack = purchaseLineItemCustomEntity.Rack;
                    purchaseLineItem.SalesRate = purchaseLineItemCustomEntity.SalesRate;
                    purchaseLineItem.Tax = purchaseLineItemCustomEntity.Tax;
                    purchaseLineItem.TaxAccountId = purchaseLineItemCustomEntity.TaxAccountId;
                    purchaseLineItem.TaxAmount = purchaseLineItemCustomEntity.TaxAmount;
                    purchaseLineItem.TotalAmount = purchaseLineItemCustomEntity.TotalAmount;
                    purchaseLineItem.UnitId = purchaseLineItemCustomEntity.UnitId;
                    purchaseLineItem.UpdatedBy = UserId;
                    purchaseLineItem.UpdatedOn = DateTime.Now;

                    // Per-line excise detail is written only when the incoming line carries one.
                    // An existing detail is edited in place; otherwise a new one keyed by the
                    // line's id is created and attached through the navigation property.
                    if (purchaseLineItemCustomEntity.PurchaseItemExciseDetail != null)
                    {
                        PurchaseItemExciseDetail eachPurchaseItemExciseDetail;
                        eachPurchaseItemExciseDetail = purchaseLineItem.PurchaseItemExciseDetail;
                        if (purchaseLineItem.PurchaseItemExciseDetail == null)
                        {
                            eachPurchaseItemExciseDetail = new PurchaseItemExciseDetail
                            {
                                LineItemId = purchaseLineItem.PurLineItemId
                            };
                        }

                        eachPurchaseItemExciseDetail.ADIPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ADIPer;
                        eachPurchaseItemExciseDetail.ADIValue1 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ADIValue1;
                        eachPurchaseItemExciseDetail.ADIValue2 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ADIValue2;
                        eachPurchaseItemExciseDetail.AssesableValue = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.AssesableValue;
                        eachPurchaseItemExciseDetail.BasicCustomCessPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicCustomCessPer;
                        eachPurchaseItemExciseDetail.BasicCustomCessValue = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicCustomCessValue;
                        eachPurchaseItemExciseDetail.BasicCustomDutyPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicCustomDutyPer;
                        eachPurchaseItemExciseDetail.BasicCustomDutyValue = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicCustomDutyValue;
                        eachPurchaseItemExciseDetail.BasicRate = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.BasicRate;
                        eachPurchaseItemExciseDetail.Certificate = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.Certificate;
                        eachPurchaseItemExciseDetail.CessPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CessPer;
                        eachPurchaseItemExciseDetail.CessValue1 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CessValue1;
                        eachPurchaseItemExciseDetail.CessValue2 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CessValue2;
                        eachPurchaseItemExciseDetail.CVDPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CVDPer;
                        eachPurchaseItemExciseDetail.CVDValue1 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CVDValue1;
                        eachPurchaseItemExciseDetail.CVDValue2 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.CVDValue2;
                        eachPurchaseItemExciseDetail.HECPer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.HECPer;
                        eachPurchaseItemExciseDetail.HECValue1 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.HECValue1;
                        eachPurchaseItemExciseDetail.HECValue2 = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.HECValue2;
                        eachPurchaseItemExciseDetail.InvoiceDate = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.InvoiceDate;
                        eachPurchaseItemExciseDetail.InvoiceNumber = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.InvoiceNumber;
                        eachPurchaseItemExciseDetail.InvoiceTime = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.InvoiceTime;
                        eachPurchaseItemExciseDetail.ItemName = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ItemName;
                        eachPurchaseItemExciseDetail.LandingChargePer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.LandingChargePer;
                        eachPurchaseItemExciseDetail.LandingChargeValue = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.LandingChargeValue;
                        eachPurchaseItemExciseDetail.LotNumber = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.LotNumber;
                        eachPurchaseItemExciseDetail.Manufacturer = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.Manufacturer;
                        eachPurchaseItemExciseDetail.NetAmount = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.NetAmount;
                        eachPurchaseItemExciseDetail.OtherCharges = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.OtherCharges;
                        eachPurchaseItemExciseDetail.OurRGNo = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.OurRGNo;
                        eachPurchaseItemExciseDetail.Quantity = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.Quantity;
                        eachPurchaseItemExciseDetail.ReceiveForm = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.ReceiveForm;
                        eachPurchaseItemExciseDetail.SupplierRGNo = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.SupplierRGNo;
                        eachPurchaseItemExciseDetail.TarrifNumber = purchaseLineItemCustomEntity.PurchaseItemExciseDetail.TarrifNumber;

                        purchaseLineItem.PurchaseItemExciseDetail = eachPurchaseItemExciseDetail;
                    }

                    #region PRODUCT LEDGER

                    // Passes the line's first existing ledger row, or null, so the helper can work
                    // with it instead of starting from nothing. The product id comes from the
                    // incoming entity, while quantity, rates, MRP, Amount and ActualCostPerQty are
                    // read from the line just updated, so the ledger reflects the values set in
                    // this call.
                    ProductLedger productLedger = productLedgerOperationsBAL.AddUpdateProductLedger(
                        purchaseLineItem.ProductLedgers.FirstOrDefault(),
                        purchaseLineItem.GodownId, purchase.VoucherTypeId, purchase.PurchaseId, purchase.InvoiceDate,
                        purchase.InvoiceNumber,

                        purchaseLineItemCustomEntity.ProductId,
                        purchaseLineItem.BatchId,
                        purchaseLineItem.ProductAccountId, purchaseLineItem.Quantity,
                        purchaseLineItemCustomEntity.Rack,
                        true, purchaseLineItem.Deal,
                        purchaseLineItem.UnitId, purchaseLineItem.PurchaseRate, purchaseLineItem.SalesRate,
                        purchaseLineItem.MRP,
                        purchaseLineItem.Amount, purchaseLineItem.ActualCostPerQty, purchase.Narration, purchase.IsEstimate);

                    // Replaces the line's ledger collection with a one-element list holding the
                    // returned ledger, which keeps the line linked to exactly that entry.
                    purchaseLineItem.ProductLedgers = new List<ProductLedger>() { productLedger };

                    #endregion

                    #region TaxAssessableValue

                    // Tax assessable values are written only when the line has both a tax account
                    // and a tax amount; for a line without tax, this call makes no change to tax
                    // assessable values.
                    if (purchaseLineItem.TaxAccountId.HasValue && purchaseLineItem.TaxAmount.HasValue)
                    {
                        taxAssessOperationsBAL.AddUpdateTaxAssessValue( isNewVoucher, purchase.VoucherId, purchaseLineItem.PurLineItemId,
                                                                        purchaseLineItem.Amount, purchaseLineItem.TaxAccountId.Value, purchaseLineItem.TaxAmount.Value);
                    }

                    #endregion

                    #region SubBatchEntry

                    // Sub-batch entries are passed per line together with the line's final id and
                    // batch; this runs after the id has been settled, whether the line is new or
                    // existing.
                    subBatchEntryOperationsBAL.AddUpdateSubBatchEntry(
                                                                purchaseLineItemCustomEntity.SubBatchEntryEntities,
                                                                purchase.VoucherTypeId, purchase.VoucherId,
                                                                 purchaseLineItem.PurLineItemId, purchaseLineItem.BatchId);

                    #endregion
                }
            }

            #endregion

            #region VOUCHER DATA

            // The voucher helper is created with EstimateTypeEnum.Estimate or NonEstimate
            // according to the purchase's IsEstimate flag, and on the same context as every other
            // helper here.
            VoucherOperationsBAL voucherOperationsBAL = new VoucherOperationsBAL(DataEntity, purchase.IsEstimate ? EstimateTypeEnum.Estimate : EstimateTypeEnum.NonEstimate, UserId, BusinessId, YearId);

            // The voucher header mirrors the purchase: it uses the invoice date as Dated, the
            // invoice number as ManualNumber, GrandTotal as TotalAmount, and the same VoucherId,
            // voucher number and serial.
            VoucherCustomEntity voucherCustomEntity = new VoucherCustomEntity();
            voucherCustomEntity.BusinessId = BusinessId;
            voucherCustomEntity.YearId = YearId;
            voucherCustomEntity.CreatedOn = DateTime.Now;

            voucherCustomEntity.Dated = purchase.InvoiceDate;
            voucherCustomEntity.ManualNumber = purchase.InvoiceNumber;
            voucherCustomEntity.Narration = purchase.Narration;
            voucherCustomEntity.TotalAmount = purchase.GrandTotal;
            voucherCustomEntity.UserId = UserId;
            voucherCustomEntity.VoucherId = purchase.VoucherId;
            voucherCustomEntity.VoucherNumber = purchase.VoucherNumber;
            voucherCustomEntity.VoucherTypeId = purchase.VoucherTypeId;
            voucherCustomEntity.SequenceNumber = purchase.SerialNumber;

            voucherCustomEntity.VoucherLineItems = new List<VoucherLineItemCustomEntity>();


            // Voucher lines use fixed SerialNumber slots: -1 for the supplier, 0 for the purchase
            // account, 1 for discount and 2 for round-off. Tax, expense and excise lines then take
            // numbers from 3 upward.
            VoucherLineItemCustomEntity voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();

            // CrSide - Supplier Account
            voucherLineItemCustomEntity.AccountId = purchase.SupplierId;
            // The supplier is credited with the whole GrandTotal, and the purchase account is
            // recorded as its contra account in ParticularAccountId.
            voucherLineItemCustomEntity.Amount = purchase.GrandTotal;
            voucherLineItemCustomEntity.BusinessId = BusinessId;
            voucherLineItemCustomEntity.DrCr = "Cr";
            voucherLineItemCustomEntity.Id = Guid.NewGuid();
            voucherLineItemCustomEntity.Narration = purchase.Narration;
            voucherLineItemCustomEntity.ParticularAccountId = purchase.PurchaseAccountId;
            voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
            voucherLineItemCustomEntity.YearId = YearId;
            voucherLineItemCustomEntity.SerialNumber = -1;

            voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);

            // DrSide - Purchase Account
            voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();

            voucherLineItemCustomEntity.AccountId = purchase.PurchaseAccountId;
            // The purchase account is debited with LineItemTotal as passed by the caller, not with
            // GrandTotal; the other lines carry the rest. Example: LineItemTotal 1000, one tax of
            // 50, a discount of 30, a round-off of +0.40 and an added expense of 20 give debits of
            // 1070.40 against the discount credit of 30. The supplier side equals the difference
            // of 1040.40 only if the caller passes that GrandTotal, because nothing here
            // recomputes it.
            voucherLineItemCustomEntity.Amount = purchase.LineItemTotal;
            voucherLineItemCustomEntity.BusinessId = BusinessId;
            voucherLineItemCustomEntity.DrCr = "Dr";
            voucherLineItemCustomEntity.Id = Guid.NewGuid();

            voucherLineItemCustomEntity.Narration = purchase.Narration;
            voucherLineItemCustomEntity.ParticularAccountId = purchase.SupplierId;
            voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
            voucherLineItemCustomEntity.YearId = YearId;
            voucherLineItemCustomEntity.SerialNumber = 0;

            voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);

            // A discount line needs a discount account and either a bill discount value, even 0,
            // or a positive line-item discount total.
            if (discountAccountId.HasValue && ((purchase.BillDiscount.HasValue || lineItemTotalDiscount > 0)))
            {
                voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                voucherLineItemCustomEntity.AccountId = discountAccountId.Value;
                // Example: a line-item discount of 20 and a BillDiscount of 10 give a single
                // credit of 30; with BillDiscount null the credit is 20.
                voucherLineItemCustomEntity.Amount = purchase.BillDiscount.HasValue ? lineItemTotalDiscount + purchase.BillDiscount.Value : lineItemTotalDiscount;
                voucherLineItemCustomEntity.BusinessId = BusinessId;
                voucherLineItemCustomEntity.DrCr = "Cr";
                voucherLineItemCustomEntity.Id = Guid.NewGuid();
                voucherLineItemCustomEntity.Narration = purchase.Narration;

                voucherLineItemCustomEntity.ParticularAccountId =  purchase.PurchaseAccountId;
                voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
                voucherLineItemCustomEntity.YearId = YearId;
                voucherLineItemCustomEntity.SerialNumber = 1;

                voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
            }

            // A round-off line is added only when both a round-off account and a round-off value
            // are present.
            if (roundOffAccountId.HasValue && purchase.RoundOff.HasValue)
            {
                voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                voucherLineItemCustomEntity.AccountId = roundOffAccountId.Value;
                voucherLineItemCustomEntity.Amount = Math.Abs(purchase.RoundOff.Value);
                voucherLineItemCustomEntity.BusinessId = BusinessId;
                // The sign decides the side and the amount is always positive: +0.40 posts Dr
                // 0.40, and -0.30 posts Cr 0.30. A round-off of exactly 0 is not greater than
                // zero, so it posts Cr 0.
                voucherLineItemCustomEntity.DrCr = purchase.RoundOff.Value > 0 ? "Dr" : "Cr";
                voucherLineItemCustomEntity.Id = Guid.NewGuid();
                voucherLineItemCustomEntity.Narration = purchase.Narration;

                voucherLineItemCustomEntity.ParticularAccountId = purchase.PurchaseAccountId;
                voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
                voucherLineItemCustomEntity.YearId = YearId;
                voucherLineItemCustomEntity.SerialNumber = 2;

                voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
            }

            int serialNumberCounter = 2;

            // Tax
            if (taxBreakup != null)
            {
                // Adds one debit per tax account in the breakup, using that account's total as the
                // amount; the dictionary's enumeration order decides their serial numbers.
                foreach (Guid taxAccountId in taxBreakup.Keys)
                {
                    serialNumberCounter++;
                    voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                    voucherLineItemCustomEntity.AccountId = taxAccountId;
                    voucherLineItemCustomEntity.Amount = taxBreakup[taxAccountId];
                    voucherLineItemCustomEntity.BusinessId = BusinessId;
                    voucherLineItemCustomEntity.DrCr = "Dr";
                    voucherLineItemCustomEntity.Id = Guid.NewGuid();
                    voucherLineItemCustomEntity.Narration = purchase.Narration;

                    voucherLineItemCustomEntity.ParticularAccountId = purchase.PurchaseAccountId;
                    voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
                    voucherLineItemCustomEntity.YearId = YearId;
                    voucherLineItemCustomEntity.SerialNumber = serialNumberCounter;

                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }
            }

            // Expences and Additions
            if (purchaseSalesExpenceList != null)
            {
                // Each expense becomes a line whose side follows IsLess: a less entry is credited
                // and an addition is debited, always with the absolute amount. Example: an Amount
                // of -25 with IsLess false gives Dr 25.
                foreach (PurchaseSalesExpenceEntity purchaseSalesExpenceEntity in purchaseSalesExpenceList)
                {
                    serialNumberCounter++;

                    voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                    voucherLineItemCustomEntity.AccountId = purchaseSalesExpenceEntity.AccountId;
                    voucherLineItemCustomEntity.Amount = Math.Abs(purchaseSalesExpenceEntity.Amount);
                    voucherLineItemCustomEntity.BusinessId = BusinessId;
                    voucherLineItemCustomEntity.DrCr = purchaseSalesExpenceEntity.IsLess ? "Cr" : "Dr";
                    // The expense's own Id becomes the voucher line Id when it is set; Guid.Empty
                    // gets a fresh Guid.
                    voucherLineItemCustomEntity.Id = purchaseSalesExpenceEntity.Id == Guid.Empty ? Guid.NewGuid() : purchaseSalesExpenceEntity.Id;
                    voucherLineItemCustomEntity.Narration = purchase.Narration;

                    voucherLineItemCustomEntity.ParticularAccountId =  purchase.PurchaseAccountId;
                    voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
                    voucherLineItemCustomEntity.YearId = YearId;
                    voucherLineItemCustomEntity.SerialNumber = serialNumberCounter;

                    voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);
                }
            }

            // Excise posting depends only on exciseAccountId. When it has a value, three debit
            // lines are added for excise, cess 1 and cess 2 with the matching totals. Callers must
            // then also pass both cess account ids, because they are read with .Value, which
            // throws InvalidOperationException on null.
            if (exciseAccountId.HasValue)
            {
                serialNumberCounter++;
                voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                voucherLineItemCustomEntity.AccountId = exciseAccountId.Value;
                voucherLineItemCustomEntity.Amount = exciseTotal;
                voucherLineItemCustomEntity.BusinessId = BusinessId;
                voucherLineItemCustomEntity.DrCr = "Dr";
                voucherLineItemCustomEntity.Id = Guid.NewGuid();
                voucherLineItemCustomEntity.Narration = purchase.Narration;

                voucherLineItemCustomEntity.ParticularAccountId = purchase.PurchaseAccountId;
                voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
                voucherLineItemCustomEntity.YearId = YearId;
                voucherLineItemCustomEntity.SerialNumber = serialNumberCounter;

                voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);

                serialNumberCounter++;
                voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                voucherLineItemCustomEntity.AccountId = exciseCess1AccountId.Value;
                voucherLineItemCustomEntity.Amount = exciseCess1Total;
                voucherLineItemCustomEntity.BusinessId = BusinessId;
                voucherLineItemCustomEntity.DrCr = "Dr";
                voucherLineItemCustomEntity.Id = Guid.NewGuid();
                voucherLineItemCustomEntity.Narration = purchase.Narration;

                voucherLineItemCustomEntity.ParticularAccountId = purchase.PurchaseAccountId;
                voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
                voucherLineItemCustomEntity.YearId = YearId;
                voucherLineItemCustomEntity.SerialNumber = serialNumberCounter;

                voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);

                serialNumberCounter++;
                voucherLineItemCustomEntity = new VoucherLineItemCustomEntity();
                voucherLineItemCustomEntity.AccountId = exciseCess2AccountId.Value;
                voucherLineItemCustomEntity.Amount = exciseCess2Total;
                voucherLineItemCustomEntity.BusinessId = BusinessId;
                voucherLineItemCustomEntity.DrCr = "Dr";
                voucherLineItemCustomEntity.Id = Guid.NewGuid();
                voucherLineItemCustomEntity.Narration = purchase.Narration;

                voucherLineItemCustomEntity.ParticularAccountId = purchase.PurchaseAccountId;
                voucherLineItemCustomEntity.VoucherId = purchase.VoucherId;
                voucherLineItemCustomEntity.YearId = YearId;
                voucherLineItemCustomEntity.SerialNumber = serialNumberCounter;

                voucherCustomEntity.VoucherLineItems.Add(voucherLineItemCustomEntity);

            }

            // Hands the voucher and all its lines to the voucher helper, which works on this same
            // DataEntity.
            voucherOperationsBAL.AddUpdateVoucher(voucherCustomEntity);

            #endregion
            // One SaveChanges commits the purchase, its address, excise data, line items and
            // expenses, along with whatever changes the helpers above left tracked on this
            // context.
            SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
            // Returns the final id, which is the generated Guid when the caller passed Guid.Empty
            // for a new purchase.
            return purchaseId;
        }

        /// <summary>
        ///  Delete Purchase
        /// </summary>
        /// <param name="purchaseId"></param>
        /// <returns></returns>
        public DeleteResult DeletePurchase(Guid purchaseId)
        {
            DeleteResult deleteResult;

            List<String> lstReferences = new List<string>();

            // Removes the purchase and the rows tied to it by purchaseId, then saves once. Any
            // exception from the queries or the save is caught and returned as a Failed result
            // carrying the exception message, instead of being thrown to the caller.
            try
            {
                Purchase purchase = DataEntity.Purchases.Where(w => w.PurchaseId == purchaseId).SingleOrDefault();

                if (purchase != null)
                {
                    // Line items are loaded by PurchaseId, and each one's product ledger rows are
                    // removed before the line itself.
                    List<PurchaseLineItem> lstPurchaseLineItem = DataEntity.PurchaseLineItems.Where(w => w.PurchaseId == purchaseId).ToList();

                    if (lstPurchaseLineItem != null)
                    {
                        foreach (PurchaseLineItem purchaseLineItem in lstPurchaseLineItem)
                        {
                            if (purchaseLineItem.ProductLedgers != null)
                            {
                                // ToList takes a snapshot, so the loop does not enumerate a
                                // navigation collection that the removals can change.
                                foreach (ProductLedger productLedger in purchaseLineItem.ProductLedgers.ToList())
                                {
                                    DataEntity.ProductLedgers.Remove(productLedger);
                                }
                            }
                            DataEntity.PurchaseLineItems.Remove(purchaseLineItem);
                        }
                    }

                    // Account ledgers, voucher lines, tax assessable values and the voucher are
                    // all found by VoucherId equal to purchaseId, which works because
                    // AddUpdatePurchase sets VoucherId to the purchase's own id.
                    List<AccountLedger> lstAccountLedgers = DataEntity.AccountLedgers
                        .Where(w => w.VoucherId == purchaseId).ToList();

                    if (lstAccountLedgers != null)
                    {
                        foreach (AccountLedger accountLedger in lstAccountLedgers)
                        {
                            DataEntity.AccountLedgers.Remove(accountLedger);
                        }
                    }


                    // Pending Bills
                    List<PendingBill> lstPendingBills = DataEntity.PendingBills.Where(w => w.RefUniqueId == purchaseId && w.VoucherTypeId == purchase.VoucherTypeId).ToList();

                    // Pending bills are matched on RefUniqueId equal to the purchase id together
                    // with the purchase's voucher type, the same id AddUpdatePurchase passes when
                    // registering the bill.
                    if (lstPendingBills != null)
                    {
                        foreach (PendingBill pendingBill in lstPendingBills)
                        {
                            DataEntity.PendingBills.Remove(pendingBill);
                        }
                    }

                    List<VoucherLineItem> lstVoucherLineItem = DataEntity.VoucherLineItems.Where(w => w.VoucherId == purchaseId).ToList();

                    if (lstVoucherLineItem != null)
                    {
                        foreach (VoucherLineItem voucherLineItem in lstVoucherLineItem)
                        {
                            DataEntity.VoucherLineItems.Remove(voucherLineItem);
                        }
                    }

                    List<VoucherTaxAssessableValue> lstVoucherTaxAssessableValue = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == purchaseId).ToList();

                    if (lstVoucherTaxAssessableValue != null)
                    {
                        foreach (VoucherTaxAssessableValue voucherTaxAssessableValue in lstVoucherTaxAssessableValue)
                        {
                            DataEntity.VoucherTaxAssessableValues.Remove(voucherTaxAssessableValue);
                        }
                    }

                    // FirstOrDefault picks the voucher with this id, and its removal is tracked
                    // with the rest and committed by the same save.
                    Voucher voucher = DataEntity.Vouchers.Where(w => w.VoucherId == purchaseId).FirstOrDefault();
                    DataEntity.Vouchers.Remove(voucher);

                    DataEntity.Purchases.Remove(purchase);
                    SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
                    // VoucherNumber can still be read after the removal because the purchase
                    // object stays in memory, and the success result reports it.
                    deleteResult = new DeleteResult(purchaseId, DeleteResult.DeleteState.Success, purchase.VoucherNumber);
                }
                else
                {
                    // An unknown id does not raise an exception: it yields Failed with a single
                    // reference message, and nothing is saved.
                    lstReferences.Add("Voucher does not exist");
                    deleteResult = new DeleteResult(purchaseId, DeleteResult.DeleteState.Failed, lstReferences);
                }
            }
            catch (Exception e)
            {
                deleteResult = new DeleteResult(purchaseId, DeleteResult.DeleteState.Failed, e.Message);
            }
            return deleteResult;
        }

        /// <summary>
        /// Get Purchase
        /// </summary>
        /// <param name="purchaseId"></param>
        /// <returns></returns>
        public PurchaseEntity GetPurchase(Guid purchaseId)
        {
            // Limited to the current business as well as the id. SingleOrDefault throws if more
            // than one row matches, and a miss passes null to Adapt.
            return DataEntity.Purchases.Where(w => w.BusinessId == BusinessId
            && w.PurchaseId == purchaseId).SingleOrDefault().Adapt<PurchaseEntity>();
        }

        /// <summary>
        /// Get All Purchase List
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetAllPurchaseList()
        {
            // Returns every purchase of the current business across all years, ordered by invoice
            // date and then supplier id. ToList runs the query before mapping, and the read-only
            // wrapper keeps callers from changing the returned list.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.InvoiceDate).ThenBy(t => t.SupplierId).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get PurchaseList
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetPurchaseList(short voucherTypeId)
        {
            // Expands the voucher type through SystemOperationsBAL.GetVoucherTypes into a list of
            // type ids, then returns purchases of any of those types for the current business,
            // ordered as in GetAllPurchaseList.
            List<short> lstVoucherType = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes((VoucherTypeEnum)voucherTypeId).Select(s => s.VoucherTypeId).ToList();
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && lstVoucherType.Contains(w.VoucherTypeId)).OrderBy(o => o.InvoiceDate).ThenBy(t => t.SupplierId).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Is Purchase Already Exists
        /// </summary>
        /// <param name="purchaseId"></param>
        /// <param name="voucherTypeId"></param>
        /// <param name="supplierId"></param>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public PurchaseEntity IsPurchaseExistBySupplierInvoiceDate(Guid purchaseId, short voucherTypeId, Guid supplierId, string invoiceNo)
        {
            // Looks for a different purchase, whose PurchaseId differs from the one given, with
            // the same business, year, voucher type, supplier and invoice number; the invoice date
            // is not part of the match. Passing the id of the purchase being edited stops it from
            // matching itself, while Guid.Empty checks against all. More than one match makes
            // SingleOrDefault throw.
            return DataEntity.Purchases
                .Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.VoucherTypeId == voucherTypeId
                    && w.SupplierId == supplierId && w.InvoiceNumber == invoiceNo
                    && w.PurchaseId != purchaseId)
                    .SingleOrDefault().Adapt<PurchaseEntity>();
        }

        /// <summary>
        /// Get Purchase Expences
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <param name="transactionId"></param>
        /// <returns></returns>
        public List<PurchaseSalesExpenceEntity> GetPurchaseExpences(short voucherTypeId, Guid transactionId)
        {
            // Projects to entities inside the query, filtered by voucher type and transaction
            // only. AccountName comes through the Account navigation, and the LessAmount column is
            // exposed as IsLess, the reverse of the mapping in AddUpdatePurchaseExpences.
            return DataEntity.PurchaseSalesExpences
                .Where(w => w.VoucherTypeId == voucherTypeId && w.TransactionId == transactionId)
                .Select(s => new PurchaseSalesExpenceEntity
                {
                    AccountId = s.AccountId,
                    AccountName = s.Account.AccountName,
                    Amount = s.Amount,
                    Id = s.Id,
                    IsLess = s.LessAmount,
                    TransactionId = s.TransactionId,
                    VoucherTypeId = voucherTypeId,
                    CalculateOnBasic = s.CalculateOnBasic,
                    IsPercentage = s.IsPercentage,
                    Percentage = s.Percentage
                }).ToList();
        }

        /// <summary>
        /// GetLastPurchase
        /// </summary>
        /// <returns></returns>
        public PurchaseHistoryLineItemEntity GetLastProductPurchase(Guid supplierId, Guid productId)
        {
            // Joins lines to their purchases and keeps those of this product, through the line's
            // batch, from this supplier in the current business; the newest invoice date comes
            // first. When several lines share that date, the query does not set which one is
            // taken.
            var q = (from i in DataEntity.PurchaseLineItems
                     join p in DataEntity.Purchases on i.PurchaseId equals p.PurchaseId
                     where i.ProductBatch.ProductId == productId
                     where p.BusinessId == BusinessId && p.SupplierId == supplierId
                     orderby p.InvoiceDate descending
                     select i)
                    .FirstOrDefault();

            // The result stays null when the supplier has never bought the product.
            PurchaseHistoryLineItemEntity result = null;
            if (q != null)
            {
                // Batch details such as number, dates, color and size come through ProductBatch;
                // color and size names fall back to an empty string when no master row is linked.
                result = new PurchaseHistoryLineItemEntity
                {
                    ActualCostPerQty = q.ActualCostPerQty,
                    Amount = q.Amount,
                    BatchId = q.BatchId,
                    BatchNumber = q.ProductBatch.BatchNumber,
                    ColorId = q.ProductBatch.ColorId,
                    ColorName = q.ProductBatch.ColorMaster != null ? q.ProductBatch.ColorMaster.ColorName : "",
                    Deal = q.Deal,
                    Discount1 = q.Discount1,
                    Discount2 = q.Discount2,
                    Discount3 = q.Discount3,
                    ExpDate = q.ProductBatch.ExpDate,
                    GodownId = q.GodownId,
                    MfgDate = q.ProductBatch.MfgDate,
                    MRP = q.MRP,
                    ProductId = q.ProductBatch.ProductId,
                    ProductName = q.ProductBatch.Product.ProductName,
                    PurchaseId = q.PurchaseId,
                    PurchaseRate = q.PurchaseRate,
                    Quantity = q.Quantity,
                    PurLineItemId = q.PurLineItemId,
                    Rack = q.Rack,
                    SalesRate = q.SalesRate,
                    Tax = q.Tax,
                    SizeId = q.ProductBatch.SizeId,
                    SizeName = q.ProductBatch.SizeMaster != null ? q.ProductBatch.SizeMaster.SizeName : "",
                    TotalAmount = q.TotalAmount,
                    UnitId = q.UnitId
                };
            }

            return result;
        }

        /// <summary>
        /// GetBestPurchase
        /// </summary>
        /// <returns></returns>
        public BestPurchaseLineItem GetBestProductPurchase(Guid productId)
        {
            // Picks the purchase line of this product with the lowest ActualCostPerQty, leaving
            // out zero costs, which AddUpdatePurchase stores for zero-quantity lines. The supplier
            // name is read through the purchase's Account navigation.
            var q = (from i in DataEntity.PurchaseLineItems
                     join p in DataEntity.Purchases on i.PurchaseId equals p.PurchaseId
                     where i.ProductBatch.ProductId == productId && i.ActualCostPerQty != 0
                     orderby i.ActualCostPerQty
                     select new BestPurchaseLineItem
                {
                    // The whole ordered result is loaded by ToList before FirstOrDefault takes its
                    // first row.
                    BatchId = i.BatchId,
                    BatchNumber = i.ProductBatch.BatchNumber,
                    ColorName = i.ProductBatch.ColorMaster != null ? i.ProductBatch.ColorMaster.ColorName : "",
                    Deal = i.Deal,
                    Discount1 = i.Discount1,
                    ProductId = i.ProductBatch.ProductId,
                    Discount2 = i.Discount2,
                    Discount3 = i.Discount3,
                    ExpDate = i.ProductBatch.ExpDate,
                    MfgDate = i.ProductBatch.MfgDate,
                    MRP = i.MRP,
                    PurchaseId = p.PurchaseId,
                    PurchaseRate = i.PurchaseRate,
                    Quantity = i.Quantity,
                    SalesRate = i.SalesRate,
                    SizeName = i.ProductBatch.SizeMaster != null ? i.ProductBatch.SizeMaster.SizeName : "",
                    SupplierName = p.Account.AccountName,
                    Tax = i.Tax,
                    UnitId = i.UnitId
                }).ToList().FirstOrDefault();
            // Null when the product has no purchase line with a non-zero cost.
            return q;
        }

        /// <summary>
        /// Get Voucher Equal Narration
        /// </summary>
        /// <param name="narration"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualNarration(String narration)
        {
            // This method and the search methods below share one shape: they filter on one field
            // within the current business and year, put the newest invoice date first, and return
            // mapped, read-only copies. Only the field and the kind of string test differ: Equals,
            // EndsWith, StartsWith or Contains.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.Narration.Equals(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Equal Inovice No
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualInvoiceNo(String invoiceNo)
        {
            // Equals needs the whole invoice number to match, so INV-101 does not match INV-1011.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.InvoiceNumber.Equals(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Equal Order No
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualOrderNo(String orderNo)
        {
            // Whole-value match on the order number; purchases without an order number do not
            // match a given text.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.OrderNumber.Equals(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher End with Narration
        /// </summary>
        /// <param name="narration"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEndWithNarration(String narration)
        {
            // EndsWith on the narration needs the search text at the very end of the stored
            // narration.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.Narration.EndsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher End with Invoice No
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEndWithInvoiceNo(String invoiceNo)
        {
            // EndsWith on the invoice number: 101 matches INV-101 and 2101 but not 1011.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.InvoiceNumber.EndsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher End with Order No
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEndWithOrderNo(String orderNo)
        {
            // Suffix match on the order number, in the same shape as the invoice-number version
            // above.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.OrderNumber.EndsWith(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Start with Narration
        /// </summary>
        /// <param name="narration"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherStartWithNarration(String narration)
        {
            // StartsWith needs the search text at the very start of the narration.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.Narration.StartsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Start with Invoice No
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherStartWithInvoiceNo(String invoiceNo)
        {
            // Prefix match: INV matches INV-101 but not PINV-5.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.InvoiceNumber.StartsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Start with Order No
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherStartWithOrderNo(String orderNo)
        {
            // Prefix match on the order number, in the same shape as the invoice-number version
            // above.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.OrderNumber.StartsWith(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Contain Narration
        /// </summary>
        /// <param name="narration"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherContainNarration(String narration)
        {
            // Contains matches the text anywhere in the narration, so it returns a superset of the
            // start, end and equal searches for the same text.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.Narration.Contains(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Contain Invoice No
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherContainInvoiceNo(String invoiceNo)
        {
            // Substring match on the invoice number: 10 matches INV-101 and 2100 alike.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.InvoiceNumber.Contains(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Contain Order No
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherContainOrderNo(String orderNo)
        {
            // Substring match on the order number, in the same shape as the invoice-number version
            // above.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.OrderNumber.Contains(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Equal invoice Date
        /// </summary>
        /// <param name="invoiceDate"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualInvoiceDate(DateTime invoiceDate)
        {
            // Compares the full DateTime value, so a stored time of day has to match as well as
            // the date.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.InvoiceDate == invoiceDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Equal Order Date
        /// </summary>
        /// <param name="orderDate"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualOrderDate(DateTime orderDate)
        {
            // Compares the nullable OrderDate with the given value, so purchases without an order
            // date never match; results are still ordered by invoice date.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.OrderDate == orderDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Voucher Equal Net Amount
        /// </summary>
        /// <param name="netAmount"></param>
        /// <returns></returns>
        public ReadOnlyCollection<PurchaseEntity> GetVoucherEqualNetAmount(Decimal netAmount)
        {
            // Exact decimal equality on GrandTotal, so 100 matches 100.00 but not 100.01.
            return new ReadOnlyCollection<PurchaseEntity>(DataEntity.Purchases
                .Where(w => w.GrandTotal == netAmount && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList().Adapt<List<PurchaseEntity>>());
        }

        /// <summary>
        /// Get Purchase Line Items By Product
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public ReadOnlyCollection<SelectPurchaseLineItem> GetPurchaseLineItems(Guid productId)
        {
            // Lists every purchase line of the product, found through its batch, with invoice
            // date, invoice number and supplier name taken through the Purchase navigation; no
            // ordering is applied.
            return new ReadOnlyCollection<SelectPurchaseLineItem>(DataEntity.PurchaseLineItems
                .Where(w => w.ProductBatch.ProductId == productId)
                .Select(s => new SelectPurchaseLineItem
                {
                    InvoiceDate = s.Purchase.InvoiceDate,
                    InvoiceNumber = s.Purchase.InvoiceNumber,
                    ProductId = s.ProductBatch.ProductId,
                    ProductName = s.ProductBatch.Product.ProductName,
                    PurchaseId = s.PurchaseId,
                    PurchaseRate = s.PurchaseRate,
                    PurLineItemId = s.PurLineItemId,
                    Quantity = s.Quantity,
                    SupplierName = s.Purchase.Account.AccountName
                }).ToList());
        }

        /// <summary>
        /// Get Invoice Number By LineItem Id        
        /// </summary>
        /// <param name="purDetLineItemId"></param>
        /// <returns></returns>
        public string GetInvoiceNumberByLineItemId(Guid purDetLineItemId)
        {
            // Starts as an empty string, which is what callers get when no line has this id.
            String invoiceNumber = String.Empty;
            PurchaseLineItem purchaseLineItem = DataEntity.PurchaseLineItems.Where(w => w.PurLineItemId == purDetLineItemId).FirstOrDefault();

            if (purchaseLineItem != null)
            {
                // The invoice number is read from the parent purchase through the line's Purchase
                // navigation.
                invoiceNumber = purchaseLineItem.Purchase.InvoiceNumber;
            }

            return invoiceNumber;
        }

        #endregion PURCHASE

        #endregion Public Operations
    }
}
