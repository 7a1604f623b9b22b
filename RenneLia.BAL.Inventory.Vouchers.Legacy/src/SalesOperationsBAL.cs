/*
 * Records, edits, deletes and looks up sales invoices for the current business and year, working
 * through the GistEntities context held by BaseClass. AddUpdateSales is the main path. It upserts
 * the Sale header, its address and other details, and the pending bill. For each line item it then
 * writes the scheme, product ledger, tax assessable value and sub-batch entries, followed by the
 * expenses. Last, it builds the journal lines that VoucherOperationsBAL stores under the same id
 * as the sale. Every helper operation object is built over the same context, so its changes sit in
 * the context that the closing SaveChanges persists. DeleteSales removes the stored ledgers,
 * bills, voucher rows and the sale, and reports the outcome as a DeleteResult; the other methods
 * are queries, an overdue-amount sum over unpaid pending bills, and an alert message that can be
 * raised on a background thread after a save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BusinessLayer;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common.DeleteOperations;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistData;
using RenneLia.Enums;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using FastMapper;

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// This class is responsible for Sales Operations
    /// </summary>
    public class SalesOperationsBAL : BaseClass
    {
        #region Variables

        private const int DefaultInvoicePrintLinesPerPage = 20;

        #endregion

        #region Constructors

        /// <summary>
        /// Empty Constructor
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public SalesOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        /// <summary>
        /// Constructor used in transaction
        /// </summary>
        /// <param name="dataEntity"></param>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public SalesOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {

        }

        #endregion
        #region Public Methods

        /// <summary>
        /// This function updates the invoice number for the sales voucher
        /// </summary>
        /// <param name="salesId"></param>
        /// <param name="invoiceNumber"></param>
        /// <param name="sequenceNumber"></param>
        public bool UpdateInvoiceNumber(Guid salesId, string invoiceNumber, Int64 sequenceNumber)
        {
            // Looks the sale up by id alone; SingleOrDefault gives null when no row matches and
            // throws when more than one does.
            Sale salesEntity = DataEntity.Sales.Where(w => w.SalesId == salesId).SingleOrDefault();
            if (salesEntity != null)
            {
                // A sale and its accounting voucher share one id, because AddUpdateSales sets
                // VoucherId to SalesId, so the voucher is found by that id plus the sale's voucher
                // type; when no voucher matches, only the sale row is renumbered.
                Voucher voucherEntity = DataEntity.Vouchers.Where(w => w.VoucherId == salesId && w.VoucherTypeId == salesEntity.VoucherTypeId).FirstOrDefault();
                if (voucherEntity != null)
                {
                    // The voucher's number and sequence are overwritten with the same values as
                    // the sale's below, keeping the two rows in step.
                    voucherEntity.SequenceNumber = sequenceNumber;
                    voucherEntity.VoucherNumber = invoiceNumber;
                }

                // Only InvoiceNumber and SequenceNumber change on the sale; its VoucherNumber is
                // left as stored.
                salesEntity.InvoiceNumber = invoiceNumber;
                salesEntity.SequenceNumber = sequenceNumber;

                //save the changes
                SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());

                // true means the sale existed and the save ran; false is returned without touching
                // the database when no sale has that id.
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns SalesId
        /// </summary>
        /// <param name="salesId"></param>
        /// <param name="voucherTypeId"></param>
        /// <param name="invoiceDate"></param>
        /// <param name="invoiceNumber"></param>
        /// <param name="customerId"></param>
        /// <param name="additionalDescription"></param>
        /// <param name="salesAccountId"></param>
        /// <param name="lineItemTotal"></param>
        /// <param name="billDiscountAmount"></param>
        /// <param name="billRoundOffAmount"></param>
        /// <param name="grandTotal"></param>
        /// <param name="purchaseSalesExpenceList"></param>
        /// <param name="lstSalesLineitem"></param>
        /// <param name="lineItemTotalDiscount"></param>
        /// <param name="exciseTotal"></param>
        /// <param name="exciseCess1Total"></param>
        /// <param name="exciseCess2Total"></param>
        /// <param name="exciseAccountId"></param>
        /// <param name="exciseCess1AccountId"></param>
        /// <param name="exciseCess2AccountId"></param>
        /// <param name="narration"></param>
        /// <param name="creditCardNumber"></param>
        /// <param name="cardChargePercentage"></param>
        /// <param name="cardChargeAmount"></param>
        /// <param name="billEstimateType"></param>
        /// <param name="counterId"></param>
        public Guid AddUpdateSales(Guid salesId, Int16 voucherTypeId, Int16? salesModeId, DateTime invoiceDate, string invoiceNumber,
            Guid customerId, String additionalDescription, Guid salesAccountId, decimal lineItemTotal, decimal billDiscountAmount, decimal billRoundOffAmount,
            decimal grandTotal, decimal lineItemTotalDiscount, decimal exciseTotal, decimal exciseCess1Total, decimal exciseCess2Total, Guid? exciseAccountId,
            Guid? exciseCess1AccountId, Guid? exciseCess2AccountId, string narration, string creditCardNumber, decimal cardChargePercentage,
            decimal cardChargeAmount, EstimateTypeEnum billEstimateType, Guid? counterId, Guid? discountAccountId, Guid? roundOffAccountId,
            String doctorName, bool sendAlert, List<PurchaseSalesExpenceEntity> purchaseSalesExpenceList,
            List<SalesLineItemEntity> lstSalesLineitem, Dictionary<Guid, decimal> taxBreakup, Dictionary<Guid, decimal> tax2Breakup = null, PurSalesAccountAddressEntity salesAccountAddressEntity = null,
            InvoiceOtherDetailEntity salesOtherDetailEntity = null)
        {
            // isInsert steers later branches: stored line items are only matched and pruned on
            // edit. It is also passed on to the pending-bill, tax-assess and expense helpers.
            bool isInsert = false;

            // Built over this instance's DataEntity, so the pending-bill changes it makes go into
            // the same context as the sale.
            AccountBillAdjustmentOperationsBAL accountBillAdjustmentOperationsBAL = new AccountBillAdjustmentOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            //get the existing sales

            Sale salesEntity = null;
            // An empty salesId means a new invoice; any other id is looked up, and when nothing is
            // found the call also falls through to the insert path below.
            if (salesId != Guid.Empty)
            {
                salesEntity = DataEntity.Sales.Where(w => w.SalesId == salesId).SingleOrDefault();
            }

            //if its insert
            if (salesEntity == null)
            {
                // GetMaxVoucherNumber fills this with the sequence that goes with the next voucher
                // number for this voucher type.
                Int64 sequenceNumber;
                //create a new sales
                string newVoucherNumber = GetMaxVoucherNumber(voucherTypeId, out sequenceNumber);

                // A fresh id replaces whatever the caller passed, so an unknown non-empty salesId
                // is never stored; the caller must use the returned id from then on.
                salesId = Guid.NewGuid();

                salesEntity = new Sale();
                salesEntity.VoucherTypeId = voucherTypeId;
                // VoucherId equals SalesId. DeleteSales, UpdateInvoiceNumber and the voucher built
                // at the end of this method all find their rows through that shared key.
                salesEntity.VoucherId = salesId;

                //Update Sales object
                salesEntity.SalesId = salesId;
                salesEntity.BusinessId = this.BusinessId;
                salesEntity.YearId = this.YearId;
                // Sequence and voucher number are set only on insert, so editing a sale keeps its
                // original numbering even if the date or type changes.
                salesEntity.SequenceNumber = sequenceNumber;
                salesEntity.VoucherNumber = newVoucherNumber;

                salesEntity.CreatedBy = UserId;
                salesEntity.CreatedOn = DateTime.Now;

                // Added to the context here; nothing reaches the database until the SaveChanges
                // near the end of the method.
                DataEntity.Sales.Add(salesEntity);

                isInsert = true;
            }

            // From here on the header is written for both new and existing sales, and every field
            // is overwritten with the argument, including nulls.
            salesEntity.InvoiceNumber = invoiceNumber;
            salesEntity.CounterId = counterId;
            salesEntity.CreditCardCharge = cardChargePercentage;
            salesEntity.CreditCardNumber = creditCardNumber;
            salesEntity.CustomerId = customerId;
            salesEntity.InvoiceDate = invoiceDate;
            salesEntity.BillDiscount = billDiscountAmount;
            salesEntity.DiscountAccountId = discountAccountId;
            salesEntity.RoundOffAccountId = roundOffAccountId;
            salesEntity.Narration = narration;
            salesEntity.RoundOffAmount = billRoundOffAmount;
            salesEntity.SalesAccountId = salesAccountId;
            salesEntity.SalesModeId = salesModeId;
            salesEntity.DoctorName = doctorName;
            salesEntity.UpdatedBy = UserId;
            salesEntity.UpdatedOn = DateTime.Now;
            // Any estimate type other than None marks the sale as an estimate. The voucher
            // operations object later receives Estimate for all of them, so the distinction
            // between non-None types is not kept.
            salesEntity.IsEstimate = billEstimateType != EstimateTypeEnum.None;
            // lineItemTotal and grandTotal are stored as given; this method does not recompute
            // them from the line items or the tax breakup.
            salesEntity.LineItemTotal = lineItemTotal;
            salesEntity.GrandTotal = grandTotal;
            // Runs only when other details are supplied; the row returned by the common invoice
            // operations is linked to this sale by setting its SalesId.
            if (salesOtherDetailEntity != null)
            {
                var invoiceCommonOperationsBAL = new InvoiceCommonOperationsBAL(this.DataEntity, this.UserId, this.BusinessId, this.YearId);
                var invoiceOtherDetail = invoiceCommonOperationsBAL.AddUpdateInvoiceOtherDetails(salesOtherDetailEntity);
                invoiceOtherDetail.SalesId = salesEntity.SalesId;
            }

            // The address is copied field by field either into the sale's stored address row or
            // into a new one keyed by the sale id; a null argument leaves any stored address
            // unchanged.
            if (salesAccountAddressEntity != null)
            {
                var salesAccountAddress = salesEntity.SalesAccountAddress;
                if (salesEntity.SalesAccountAddress == null)
                {
                    salesAccountAddress = new SalesAccountAddress();
                    {
                        salesAccountAddress.SalesId = salesEntity.SalesId;
                    };
                }
                salesAccountAddress.Address1 = salesAccountAddressEntity.Address1;
                salesAccountAddress.Address2 = salesAccountAddressEntity.Address2;
                salesAccountAddress.CashName = salesAccountAddressEntity.CashName;
                salesAccountAddress.City = salesAccountAddressEntity.City;
                salesAccountAddress.CSTNumber = salesAccountAddressEntity.CSTNumber;
                salesAccountAddress.DealerTypeId = salesAccountAddressEntity.DealerTypeId;
                salesAccountAddress.LstVatNumber = salesAccountAddressEntity.LstVatNumber;
                salesAccountAddress.PanITNumber = salesAccountAddressEntity.PanITNumber;
                salesAccountAddress.Phone1 = salesAccountAddressEntity.Phone1;
                salesAccountAddress.Phone2 = salesAccountAddressEntity.Phone2;
                salesAccountAddress.PinCode = salesAccountAddressEntity.PinCode;
                salesAccountAddress.RegistrationNumber = salesAccountAddressEntity.RegistrationNumber;
                salesAccountAddress.StateId = salesAccountAddressEntity.StateId;
                salesEntity.SalesAccountAddress = salesAccountAddress;
            }

            // Registers or updates the customer's pending bill at the grand total. The sales id is
            // passed in both id positions, along with the voucher type, customer, date and invoice
            // number. DeleteSales later removes pending bills whose RefUniqueId is the sales id
            // and whose voucher type matches.
            accountBillAdjustmentOperationsBAL.AddUpdatePendingBill(isInsert, salesEntity.SalesId, salesEntity.VoucherTypeId,
                 salesEntity.SalesId, salesEntity.CustomerId, salesEntity.InvoiceDate, salesEntity.InvoiceNumber,
                    null, salesEntity.GrandTotal, true, false);


            //Delete the Sales Line Item Removed during Edit
            if (lstSalesLineitem != null && !isInsert)
            {
                // On edit, any stored line whose Id is missing from the incoming list is removed.
                // For example, stored lines A, B and C with incoming A and C removes B. A null
                // list skips this step and keeps every stored line.
                var deleteSalesLineItem = salesEntity.SalesLineItems.Where(w => !lstSalesLineitem.Select(s => s.Id).Contains(w.Id)).ToList();
                if (deleteSalesLineItem != null)
                {
                    foreach (var item in deleteSalesLineItem)
                    {
                        //delete sales scheme line item if exist
                        if (item.SalesSchemeLineItem != null)
                        {
                            // The line's scheme row is removed together with the line.
                            DataEntity.SalesSchemeLineItems.Remove(item.SalesSchemeLineItem);
                        }
                        DataEntity.SalesLineItems.Remove(item);
                    }
                }
            }

            //Sales Line Item 

            if (lstSalesLineitem != null)
            {
                // These helpers share the context and are created once for the whole loop, not per
                // line.
                var subBatchEntryOperations = new SubBatchEntryOperationsBAL(DataEntity, UserId, BusinessId, YearId);
                var productLedgerBAL = new ProductLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);
                var taxAssess = new TaxAssessOperationsBAL(DataEntity, UserId, BusinessId, YearId);

                SalesLineItem salesLineItemEntity;

                // Lines are handled in SerialNumber order; the serial number itself is not copied
                // onto the stored line.
                foreach (SalesLineItemEntity salesLineItemCustomEntity in lstSalesLineitem.OrderBy(o => o.SerialNumber))
                {
                    salesLineItemEntity = null;
                    // An incoming line is matched to a stored one only on edit and only by a
                    // non-empty Id. In every other case a new row with a new Guid is created and
                    // the incoming Id is not kept.
                    if (salesLineItemCustomEntity.Id != Guid.Empty && !isInsert)
                    {
                        salesLineItemEntity = salesEntity.SalesLineItems != null ? salesEntity.SalesLineItems.Where(w => w.Id == salesLineItemCustomEntity.Id).FirstOrDefault() : null;
                    }
                    if (salesLineItemEntity == null)
                    {
                        //Save Sales Details
                        salesLineItemEntity = new SalesLineItem();
                        salesLineItemEntity.Id = Guid.NewGuid();
                        salesLineItemEntity.CreatedBy = UserId;
                        salesLineItemEntity.CreatedOn = DateTime.Now;
                        DataEntity.SalesLineItems.Add(salesLineItemEntity);
                    }
                    // Every field is overwritten from the incoming line on both new and matched
                    // rows. Amount and LineItemAmount both take the incoming LineItemAmount.
                    salesLineItemEntity.BatchId = salesLineItemCustomEntity.BatchId;
                    salesLineItemEntity.GodownId = salesLineItemCustomEntity.GodownId;
                    salesLineItemEntity.SalesId = salesEntity.SalesId;
                    salesLineItemEntity.AdditionalDescription = salesLineItemCustomEntity.AdditionalDescription;
                    salesLineItemEntity.Amount = salesLineItemCustomEntity.LineItemAmount;
                    salesLineItemEntity.Deal = salesLineItemCustomEntity.Deal;
                    salesLineItemEntity.DealQuantity = salesLineItemCustomEntity.DealQuantity;
                    salesLineItemEntity.Discount1 = salesLineItemCustomEntity.Discount1;
                    salesLineItemEntity.Discount1Amount = salesLineItemCustomEntity.Discount1Amount;
                    salesLineItemEntity.Discount2 = salesLineItemCustomEntity.Discount2;
                    salesLineItemEntity.Discount2Amount = salesLineItemCustomEntity.Discount2Amount;
                    salesLineItemEntity.DiscountAccountId = salesLineItemCustomEntity.DiscountAccountId;
                    salesLineItemEntity.MRP = salesLineItemCustomEntity.MRP;
                    salesLineItemEntity.ProductAccountId = salesLineItemCustomEntity.ProductAccountId;
                    salesLineItemEntity.Quantity = salesLineItemCustomEntity.Quantity;
                    salesLineItemEntity.Rack = salesLineItemCustomEntity.Rack;
                    salesLineItemEntity.PurchaseRate = salesLineItemCustomEntity.PurchaseRate;
                    salesLineItemEntity.SalesRate = salesLineItemCustomEntity.SalesRate;
                    salesLineItemEntity.Tax = salesLineItemCustomEntity.Tax;
                    salesLineItemEntity.TaxAccountId = salesLineItemCustomEntity.TaxAccountId;
                    salesLineItemEntity.TaxAmount = salesLineItemCustomEntity.TaxAmount;
                    salesLineItemEntity.Tax2 = salesLineItemCustomEntity.Tax2;
                    salesLineItemEntity.Tax2AccountId = salesLineItemCustomEntity.Tax2AccountId;
                    salesLineItemEntity.Tax2Amount = salesLineItemCustomEntity.Tax2Amount;
                    salesLineItemEntity.Discount2 = salesLineItemCustomEntity.Discount2;
                    salesLineItemEntity.Discount2Amount = salesLineItemCustomEntity.Discount2Amount;
                    salesLineItemEntity.ExciseAmount = salesLineItemCustomEntity.ExciseAmount;
                    salesLineItemEntity.ExciseCess1Amount = salesLineItemCustomEntity.ExciseCess1Amount;
                    salesLineItemEntity.ExciseCess1Per = salesLineItemCustomEntity.ExciseCess1Per;
                    salesLineItemEntity.ExciseCess2Amount = salesLineItemCustomEntity.ExciseCess2Amount;
                    salesLineItemEntity.ExciseCess2Per = salesLineItemCustomEntity.ExciseCess2Per;
                    salesLineItemEntity.ExcisePer = salesLineItemCustomEntity.ExcisePer;
                    salesLineItemEntity.ExcisePurLineItemId = salesLineItemCustomEntity.ExcisePurLineItemId;
                    salesLineItemEntity.LineItemAmount = salesLineItemCustomEntity.LineItemAmount;
                    salesLineItemEntity.UnitId = salesLineItemCustomEntity.UnitId;
                    salesLineItemEntity.SalesManId = salesLineItemCustomEntity.SalesManId;
                    salesLineItemEntity.UpdatedBy = UserId;
                    salesLineItemEntity.UpdatedOn = DateTime.Now;

                    //save the sceme information if exist
                    if (salesLineItemCustomEntity.SalesSchemeLineItem != null && salesLineItemCustomEntity.SalesSchemeLineItem.SchemeId != Guid.Empty)
                    {
                        // Reuses the line's stored scheme row or creates one keyed by the line id.
                        // It is written only when the incoming scheme has a non-empty SchemeId; an
                        // incoming line without a scheme leaves any stored scheme in place.
                        var salesSchemeLineItem = salesLineItemEntity.SalesSchemeLineItem ?? new SalesSchemeLineItem
                        {
                            SalesLineItemId = salesLineItemEntity.Id
                        };
                        salesSchemeLineItem.BuyXXQuantity1 = salesLineItemCustomEntity.SalesSchemeLineItem.BuyXXQuantity1;
                        salesSchemeLineItem.BuyXXQuantity2 = salesLineItemCustomEntity.SalesSchemeLineItem.BuyXXQuantity2;
                        salesSchemeLineItem.BuyXXQuantity3 = salesLineItemCustomEntity.SalesSchemeLineItem.BuyXXQuantity3;
                        salesSchemeLineItem.FlatDiscountAmount = salesLineItemCustomEntity.SalesSchemeLineItem.FlatDiscountAmount;
                        salesSchemeLineItem.FlatDiscountPercentage = salesLineItemCustomEntity.SalesSchemeLineItem.FlatDiscountPercentage;
                        salesSchemeLineItem.GetProductId = salesLineItemCustomEntity.SalesSchemeLineItem.GetProductId;
                        salesSchemeLineItem.GetXDiscount = salesLineItemCustomEntity.SalesSchemeLineItem.GetXDiscount;
                        salesSchemeLineItem.GetXQuantity1 = salesLineItemCustomEntity.SalesSchemeLineItem.GetXQuantity1;
                        salesSchemeLineItem.GetXQuantity2 = salesLineItemCustomEntity.SalesSchemeLineItem.GetXQuantity2;
                        salesSchemeLineItem.SchemeId = salesLineItemCustomEntity.SalesSchemeLineItem.SchemeId;
                        salesLineItemEntity.SalesSchemeLineItem = salesSchemeLineItem;
                    }


                    #region Product Ledger


                    //Save
                    var product_ledger = productLedgerBAL.AddUpdateProductLedger(salesLineItemEntity.ProductLedgers.FirstOrDefault(), salesLineItemEntity.GodownId,
                        salesEntity.VoucherTypeId, salesEntity.SalesId, salesEntity.InvoiceDate, salesEntity.InvoiceNumber, salesLineItemCustomEntity.ProductId,
                        salesLineItemCustomEntity.BatchId, salesLineItemEntity.ProductAccountId, salesLineItemEntity.Quantity,
                        salesLineItemEntity.Rack, false, salesLineItemEntity.Deal, salesLineItemEntity.UnitId,
                        salesLineItemEntity.PurchaseRate, salesLineItemEntity.SalesRate, salesLineItemEntity.MRP,
                        salesLineItemEntity.Amount, salesLineItemEntity.Quantity != Decimal.Zero ? salesLineItemEntity.Amount / salesLineItemEntity.Quantity : Decimal.Zero,
                        salesEntity.Narration, salesEntity.IsEstimate);

                    //Note: Since old product ledger entries removed so as added directly in new product ledgers
                    salesLineItemEntity.ProductLedgers = new List<ProductLedger>() { product_ledger };
                    #endregion

                    //Save Tax Assessable Value
                    if (salesLineItemEntity.TaxAccountId.HasValue && salesLineItemEntity.TaxAmount.HasValue)
                    {
                        // The product ledger call above passes the line's first stored ledger for
                        // update, or null, with the product and batch from the incoming line. Its
                        // rate argument is Amount / Quantity, for example 250 / 10 = 25, or zero
                        // when Quantity is zero, which avoids a division by zero. Its result then
                        // becomes the line's only ledger. Here a tax assessable value is written
                        // only when both a tax account and a tax amount are set, with
                        // LineItemAmount as the assessable value.
                        taxAssess.AddUpdateTaxAssessValue(isInsert, salesEntity.VoucherId, salesLineItemEntity.Id, salesLineItemEntity.LineItemAmount,
                            salesLineItemEntity.TaxAccountId.Value, salesLineItemEntity.TaxAmount.Value);
                    }

                    // Sub-batch entries are written for every line, keyed by voucher type, voucher
                    // id, line id and batch.
                    subBatchEntryOperations.AddUpdateSubBatchEntry(salesLineItemCustomEntity.SubBatchEntryEntities, salesEntity.VoucherTypeId,
                        salesEntity.VoucherId, salesLineItemEntity.Id, salesLineItemEntity.BatchId);
                }
            }

            //Save Expences
            PurchaseOperationsBAL purchaseOperationsBal = new PurchaseOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            // Expenses are stored through the purchase operations class, using the sales voucher
            // type and sales id, so purchase and sales expenses share one storage path.
            purchaseOperationsBal.AddUpdatePurchaseExpences(isInsert, purchaseSalesExpenceList, salesEntity.VoucherTypeId, salesEntity.SalesId);


            // The voucher operations object gets Estimate when the sale is an estimate and None
            // otherwise, and works on the same context.
            var voucherOperationsBal = new VoucherOperationsBAL(DataEntity, salesEntity.IsEstimate ? EstimateTypeEnum.Estimate : EstimateTypeEnum.None, UserId, BusinessId, YearId);
            // The voucher mirrors the invoice header: same id, voucher number, sequence, date,
            // narration and grand total, with the invoice number stored as its manual number.
            var voucherEntity = new VoucherCustomEntity();
            voucherEntity.BusinessId = this.BusinessId;
            voucherEntity.YearId = this.YearId;
            voucherEntity.CreatedOn = DateTime.Now;
            voucherEntity.Dated = salesEntity.InvoiceDate;
            voucherEntity.ManualNumber = salesEntity.InvoiceNumber;
            voucherEntity.Narration = salesEntity.Narration;
            voucherEntity.TotalAmount = salesEntity.GrandTotal;
            voucherEntity.UserId = this.UserId;
            voucherEntity.VoucherId = salesEntity.VoucherId;
            voucherEntity.VoucherNumber = salesEntity.VoucherNumber;
            voucherEntity.VoucherTypeId = salesEntity.VoucherTypeId;
            voucherEntity.SequenceNumber = salesEntity.SequenceNumber;
            // The journal lines built below carry fixed serial numbers: -1 for the party, 0 for
            // sales, 1 for discount and 2 for round-off. From 3 upward come taxes, second taxes,
            // excise and expenses, in that order.
            voucherEntity.VoucherLineItems = new List<VoucherLineItemCustomEntity>();

            // The customer is debited with the grand total. On each line ParticularAccountId names
            // the counter account: sales here, the customer on the sales line.
            VoucherLineItemCustomEntity voucherLineItemEntity = new VoucherLineItemCustomEntity();
            //dr party
            voucherLineItemEntity.AccountId = salesEntity.CustomerId;
            voucherLineItemEntity.Amount = salesEntity.GrandTotal;
            voucherLineItemEntity.BusinessId = this.BusinessId;
            voucherLineItemEntity.DrCr = "Dr";
            voucherLineItemEntity.Id = Guid.NewGuid();
            voucherLineItemEntity.Narration = salesEntity.Narration;
            voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
            voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
            voucherLineItemEntity.YearId = this.YearId;
            voucherLineItemEntity.SerialNumber = -1;
            voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);

            //cr sales
            voucherLineItemEntity = new VoucherLineItemCustomEntity();
            // The sales account is credited with lineItemTotal.
            voucherLineItemEntity.AccountId = salesEntity.SalesAccountId;
            voucherLineItemEntity.Amount = salesEntity.LineItemTotal;
            voucherLineItemEntity.BusinessId = this.BusinessId;
            voucherLineItemEntity.DrCr = "Cr";
            voucherLineItemEntity.Id = Guid.NewGuid();
            voucherLineItemEntity.Narration = salesEntity.Narration;
            voucherLineItemEntity.ParticularAccountId = salesEntity.CustomerId;
            voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
            voucherLineItemEntity.YearId = this.YearId;
            voucherLineItemEntity.SerialNumber = 0;
            voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);

            //discount accountledger
            if (discountAccountId.HasValue && (salesEntity.BillDiscount.HasValue || lineItemTotalDiscount > 0))
            {
                // The discount line is added only when a discount account is given and there is
                // either a stored bill discount or a positive line discount. The debit is their
                // sum: line discounts of 15 plus a bill discount of 5 post 20. A bill discount of
                // 0 still creates the line.
                voucherLineItemEntity = new VoucherLineItemCustomEntity();
                voucherLineItemEntity.AccountId = discountAccountId.Value;
                voucherLineItemEntity.Amount = salesEntity.BillDiscount.HasValue ?
                    (lineItemTotalDiscount + salesEntity.BillDiscount.Value) : lineItemTotalDiscount;
                voucherLineItemEntity.BusinessId = BusinessId;
                voucherLineItemEntity.DrCr = "Dr";
                voucherLineItemEntity.Id = Guid.NewGuid();
                voucherLineItemEntity.Narration = salesEntity.Narration;
                voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
                voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
                voucherLineItemEntity.YearId = YearId;
                voucherLineItemEntity.SerialNumber = 1;
                voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
            }

            //roundoff
            if (roundOffAccountId.HasValue && salesEntity.RoundOffAmount.HasValue)
            {
                // Round-off posts its absolute value, credited when positive and debited
                // otherwise. +0.40 is a credit of 0.40, -0.30 a debit of 0.30, and 0 a debit of 0.
                voucherLineItemEntity = new VoucherLineItemCustomEntity();
                voucherLineItemEntity.AccountId = roundOffAccountId.Value;
                voucherLineItemEntity.Amount = Math.Abs(salesEntity.RoundOffAmount.Value);
                voucherLineItemEntity.BusinessId = this.BusinessId;
                voucherLineItemEntity.DrCr = (salesEntity.RoundOffAmount.Value > 0 ? "Cr" : "Dr");
                voucherLineItemEntity.Id = Guid.NewGuid();
                voucherLineItemEntity.Narration = salesEntity.Narration;
                voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
                voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
                voucherLineItemEntity.YearId = this.YearId;
                voucherLineItemEntity.SerialNumber = 2;
                voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
            }

            //tax breakup
            var serialCounter = 2;
            // The counter starts at 2 whether or not the discount and round-off lines were added,
            // so taxes always begin at serial 3. For example, two tax accounts, one second-tax
            // account, excise and one expense give serials 3 and 4, then 5, then 6 to 8, then 9.
            if (taxBreakup != null)
            {
                // Each key is one tax account, credited with its dictionary value; the
                // dictionary's enumeration order decides the serial order.
                foreach (Guid taxAccountId in taxBreakup.Keys)
                {
                    serialCounter++;
                    voucherLineItemEntity = new VoucherLineItemCustomEntity();
                    voucherLineItemEntity.AccountId = taxAccountId;
                    voucherLineItemEntity.Amount = taxBreakup[taxAccountId];
                    voucherLineItemEntity.BusinessId = this.BusinessId;
                    voucherLineItemEntity.DrCr = "Cr";
                    voucherLineItemEntity.Id = Guid.NewGuid();
                    voucherLineItemEntity.Narration = salesEntity.Narration;
                    voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
                    voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
                    voucherLineItemEntity.YearId = this.YearId;
                    voucherLineItemEntity.SerialNumber = serialCounter; // for tax 
                    voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
                }
            }

            // Second-tax accounts continue the same counter after the first taxes, also as
            // credits.
            if (tax2Breakup != null)
            {
                foreach (Guid tax2AccountId in tax2Breakup.Keys)
                {
                    serialCounter++;
                    voucherLineItemEntity = new VoucherLineItemCustomEntity();
                    voucherLineItemEntity.AccountId = tax2AccountId;
                    voucherLineItemEntity.Amount = tax2Breakup[tax2AccountId];
                    voucherLineItemEntity.BusinessId = this.BusinessId;
                    voucherLineItemEntity.DrCr = "Cr";
                    voucherLineItemEntity.Id = Guid.NewGuid();
                    voucherLineItemEntity.Narration = salesEntity.Narration;
                    voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
                    voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
                    voucherLineItemEntity.YearId = this.YearId;
                    voucherLineItemEntity.SerialNumber = serialCounter; // for tax 
                    voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
                }
            }

            //excise
            if (exciseAccountId.HasValue)
            {
                // Excise posts three consecutive credits, for excise and its two cesses, all
                // triggered by exciseAccountId alone. The cess account ids are read with .Value,
                // so callers must supply both of them whenever an excise account is given.
                serialCounter++;

                voucherLineItemEntity = new VoucherLineItemCustomEntity();
                voucherLineItemEntity.AccountId = exciseAccountId.Value;
                voucherLineItemEntity.Amount = exciseTotal;
                voucherLineItemEntity.BusinessId = this.BusinessId;
                voucherLineItemEntity.DrCr = "Cr";
                voucherLineItemEntity.Id = Guid.NewGuid();
                voucherLineItemEntity.Narration = salesEntity.Narration;
                voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
                voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
                voucherLineItemEntity.YearId = this.YearId;
                voucherLineItemEntity.SerialNumber = serialCounter; // for excies
                voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);

                serialCounter++;

                //Cr Cess1
                voucherLineItemEntity = new VoucherLineItemCustomEntity();
                voucherLineItemEntity.AccountId = exciseCess1AccountId.Value;
                voucherLineItemEntity.Amount = exciseCess1Total;
                voucherLineItemEntity.BusinessId = this.BusinessId;
                voucherLineItemEntity.DrCr = "Cr";
                voucherLineItemEntity.Id = Guid.NewGuid();
                voucherLineItemEntity.Narration = salesEntity.Narration;
                voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
                voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
                voucherLineItemEntity.YearId = this.YearId;
                voucherLineItemEntity.SerialNumber = serialCounter; // for excies
                voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);

                serialCounter++;

                //Cr Cess2
                voucherLineItemEntity = new VoucherLineItemCustomEntity();
                voucherLineItemEntity.AccountId = exciseCess2AccountId.Value;
                voucherLineItemEntity.Amount = exciseCess2Total;
                voucherLineItemEntity.BusinessId = this.BusinessId;
                voucherLineItemEntity.DrCr = "Cr";
                voucherLineItemEntity.Id = Guid.NewGuid();
                voucherLineItemEntity.Narration = salesEntity.Narration;
                voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
                voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
                voucherLineItemEntity.YearId = this.YearId;
                voucherLineItemEntity.SerialNumber = serialCounter; // for excies
                voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
            }

            //sales expences
            foreach (PurchaseSalesExpenceEntity expenceEntity in purchaseSalesExpenceList)
            {
                // Each expense becomes one line whose amount is taken as absolute, debited when
                // IsLess is set and credited otherwise. The sign of Amount never chooses the side.
                // A stored expense keeps its Id; a new one gets a fresh Guid.
                serialCounter++;

                voucherLineItemEntity = new VoucherLineItemCustomEntity();
                voucherLineItemEntity.AccountId = expenceEntity.AccountId;
                voucherLineItemEntity.Amount = Math.Abs(expenceEntity.Amount);
                voucherLineItemEntity.BusinessId = this.BusinessId;
                voucherLineItemEntity.DrCr = (expenceEntity.IsLess ? "Dr" : "Cr");
                voucherLineItemEntity.Id = (expenceEntity.Id == Guid.Empty ? Guid.NewGuid() : expenceEntity.Id);
                voucherLineItemEntity.Narration = salesEntity.Narration;
                voucherLineItemEntity.ParticularAccountId = salesEntity.SalesAccountId;
                voucherLineItemEntity.VoucherId = salesEntity.VoucherId;
                voucherLineItemEntity.YearId = this.YearId;
                voucherLineItemEntity.SerialNumber = serialCounter; // for expences
                voucherEntity.VoucherLineItems.Add(voucherLineItemEntity);
            }

            // The lines are handed over as a whole. Debits and credits agree only when grandTotal
            // fits the other amounts. With a line total of 1000, a discount of 50, one tax of 90
            // and round-off +0.40, debits are grandTotal + 50 and credits are 1000 + 90 + 0.40.
            // They match only at a grandTotal of 1040.40. grandTotal comes from the caller, so
            // keeping that agreement is the caller's job.
            voucherOperationsBal.AddUpdateVoucher(voucherEntity);

            //Check to Save Data
            SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());

            // The alert runs on a separate thread started after the save, receives the sales id
            // boxed as an object, and this method returns without waiting for it.
            if (sendAlert)
            {
                new System.Threading.Thread(AddSalesAlertMessage).Start(salesEntity.SalesId);
            }

            // On insert this is the newly generated id, not the argument the caller passed.
            return salesId;
        }

        /// <summary>
        /// This function updates SalesConfiguration
        /// </summary>
        public void AddUpdateSalesConfiguration(Guid businessId, Guid defaultSalesAccountId, Guid defaultDiscountAccountId,
            Guid defaultRoundOffAccountId, bool enableSalesAccountSelection, bool enableBrokerSelection, bool showTaxColumn,
            bool showDiscountColumn, bool showDoctor, String invoiceRdlcName, bool additionalProductDescription,
            bool showTax2Column, Guid? tax2AccountId, bool backCalculation, bool showAddress)
        {
            // Keeps one configuration row per business, found by this instance's BusinessId; the
            // first call creates it with creator stamps.
            SalesVoucherConfiguration salesVoucherConfiguration = this.DataEntity.SalesVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault();
            if (salesVoucherConfiguration == null)
            {
                salesVoucherConfiguration = new SalesVoucherConfiguration();
                salesVoucherConfiguration.BusinessId = base.BusinessId;
                salesVoucherConfiguration.CreatedBy = UserId;
                salesVoucherConfiguration.CreatedOn = DateTime.Now;
                base.DataEntity.SalesVoucherConfigurations.Add(salesVoucherConfiguration);
            }
            // Every setting is overwritten on each call, and the update stamp is refreshed.
            salesVoucherConfiguration.DefaultSalesAccountId = defaultSalesAccountId;
            salesVoucherConfiguration.DefaultDiscountAccountId = defaultDiscountAccountId;
            salesVoucherConfiguration.DefaultRoundOffAccountId = defaultRoundOffAccountId;
            salesVoucherConfiguration.EnableSalesAccountSelection = enableSalesAccountSelection;
            salesVoucherConfiguration.EnableBrokerSelection = enableBrokerSelection;
            salesVoucherConfiguration.ShowTaxColumn = showTaxColumn;
            salesVoucherConfiguration.ShowDiscountColumn = showDiscountColumn;
            salesVoucherConfiguration.InvoiceRdlcName = invoiceRdlcName;
            salesVoucherConfiguration.UpdatedBy = UserId;
            salesVoucherConfiguration.UpdatedOn = DateTime.Now;
            salesVoucherConfiguration.ShowDoctor = showDoctor;
            salesVoucherConfiguration.AdditionalDescriptionForProduct = additionalProductDescription;
            salesVoucherConfiguration.ShowTax2Column = showTax2Column;
            // A null and an empty Guid both store null, so "no default second tax account" has a
            // single representation.
            salesVoucherConfiguration.DefaultTax2AccountId = tax2AccountId != null && tax2AccountId.Value != Guid.Empty ? tax2AccountId : (Guid?)null;
            salesVoucherConfiguration.BackCalculation = backCalculation;
            salesVoucherConfiguration.ShowAddress = showAddress;
            // Saved at once; unlike AddUpdateSales there are no later steps sharing this save.
            base.SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
        }

        /// <summary>
        /// Takes an object so it can serve as the start routine of a parameterized Thread; the
        /// sales id is turned back into a Guid through its string form.
        /// </summary>
        public void AddSalesAlertMessage(object salesGuidId)
        {
            // Every exception is swallowed, so an alert failure never surfaces. A missing sale,
            // account, template or product batch ends the attempt with no message queued for that
            // sale.
            try
            {
                var salesId = Guid.Parse(salesGuidId.ToString());
                var salesEntity = DataEntity.Sales.Where(w => w.SalesId == salesId).SingleOrDefault();
                var account = DataEntity.Accounts.Where(w => w.AccountId == salesEntity.CustomerId).SingleOrDefault();
                // Continues only when the customer's mailing address has an email or a first phone
                // number.
                if (salesEntity != null && account.AccountMailingAddress != null && (!string.IsNullOrEmpty(account.AccountMailingAddress.Email) || !string.IsNullOrEmpty(account.AccountMailingAddress.Phone1)))
                {
                    string messageBody = string.Empty;
                    // Each configured alert row yields at most one message; the body is built once
                    // and shared by all of them.
                    var alerts = DataEntity.AlertConfigs.ToList();
                    if (alerts != null)
                    {
                        var sbItems = new System.Text.StringBuilder();
                        // The body comes from the template whose id is 1; without that template
                        // nothing is queued.
                        var template = DataEntity.Templates.Where(w => w.TemplateId == (short)1).FirstOrDefault();
                        if (template != null)
                        {
                            if (salesEntity.SalesLineItems != null)
                            {
                                foreach (var item in salesEntity.SalesLineItems)
                                {
                                    // Each line item becomes one text line: the product name,
                                    // reached through the line's batch, and the quantity formatted
                                    // with that product's QuantityFormat.
                                    var batchEntity = DataEntity.ProductBatches.Where(w => w.BatchId == item.BatchId).SingleOrDefault();
                                    sbItems.AppendLine(string.Format("{0} Qty:{1}", batchEntity.Product.ProductName, item.Quantity.ToString(batchEntity.Product.ProductOption.QuantityFormat)));
                                }
                            }

                            // The template's {0} placeholder receives the grand total and {1} the
                            // joined item lines.
                            messageBody = string.Format(template.TemplateBody, salesEntity.GrandTotal, sbItems.ToString());
                            var messageOperation = new Alerts.AlertBusinessLayer.MessageOperations();
                            foreach (var alert in alerts)
                            {
                                // Alert type 1 goes to the email and type 2 to Phone1, each only
                                // when that contact is present; other alert types are skipped.
                                if ((1 == alert.AlertTypeId && !string.IsNullOrEmpty(account.AccountMailingAddress.Email))
                                    || (2 == alert.AlertTypeId && !string.IsNullOrEmpty(account.AccountMailingAddress.Phone1)))
                                {
                                    var message = new Alerts.AlertBusinessLayer.MessageEntity();
                                    message.AlertDate = DateTime.Now;
                                    message.AlertTypeId = alert.AlertTypeId;
                                    message.ErrorMessage = string.Empty;
                                    message.IsDelivered = false;
                                    message.MessageBody = messageBody;
                                    // A Phone1 of exactly ten characters is prefixed with the
                                    // DefaultCountryPhoneCode app setting; other lengths are sent
                                    // unchanged, and email alerts use the address as is.
                                    message.SendTo = 1 == alert.AlertTypeId ? account.AccountMailingAddress.Email : (account.AccountMailingAddress.Phone1.Length == 10 ? System.Configuration.ConfigurationManager.AppSettings["DefaultCountryPhoneCode"] + account.AccountMailingAddress.Phone1 : account.AccountMailingAddress.Phone1);
                                    message.Subject = string.Format("Sales Invoice# {0}", salesEntity.InvoiceNumber);
                                    // Each message is queued through MessageOperations.AddMessage,
                                    // marked undelivered with an empty error, with the invoice
                                    // number in the subject.
                                    messageOperation.AddMessage(message);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// This function returns sales voucher configuration
        /// </summary>
        public SalesVoucherConfigurationEntity GetSalesConfiguration()
        {
            // Takes the first configuration row of the current business and maps it to the custom
            // entity with TypeAdapter.
            return TypeAdapter.Adapt<SalesVoucherConfiguration, SalesVoucherConfigurationEntity>(DataEntity.SalesVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault());
        }
        /// <summary>
        /// This function returns SalesEntity
        /// </summary>
        public SaleEntity GetSale(Guid salesId)
        {
            // The sale must belong to the current business as well as match the id; any year
            // qualifies.
            return TypeAdapter.Adapt<Sale, SaleEntity>(DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.SalesId == salesId).SingleOrDefault());
        }

        /// <summary>
        /// This function returns SalesId of the invoice number
        /// </summary>
        public Guid GetSaleByInvoiceNumber(string invoiceNumber)
        {
            // Matches the invoice number within the current year; the first match wins if several
            // sales share it, and Guid.Empty means none.
            var sale = DataEntity.Sales.Where(w => w.InvoiceNumber == invoiceNumber && w.YearId == YearId).FirstOrDefault();
            if (sale != null)
            {
                return sale.SalesId;
            }
            return Guid.Empty;
        }


        /// <summary>
        /// This function returns all the sales stored in the database
        /// sales held in all the voucher types.
        /// </summary>   
        public ReadOnlyCollection<SaleEntity> GetAllSales()
        {
            // Covers every voucher type and year of the business, with the customer Account
            // loaded. Sorted newest invoice date first and, within a date, highest sequence first.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Include("Account").Where(w => w.BusinessId == BusinessId).OrderByDescending(o => o.InvoiceDate).ThenByDescending(t => t.SequenceNumber).ToList()));
        }

        /// <summary>
        /// This function returns sales entry of the specified voucher type
        /// </summary>
        public ReadOnlyCollection<SaleEntity> GetSalesByVoucherTypeId(Int16 voucherTypeId)
        {
            // One exact voucher type across all years, in ascending sequence order.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.VoucherTypeId == voucherTypeId).OrderBy(t => t.SequenceNumber).ToList()));
        }

        /// <summary>
        /// This function returns sales voucher of the specified voucher type
        /// It will also return the similar voucher types like there are two types of FormC Sales voucher type.
        /// </summary>
        /// <param name="voucherTypeId">Focus is on FormCSales, although can be used for other voucher types as well</param>
        public ReadOnlyCollection<SaleEntity> GetSales(Int16 voucherTypeId)
        {
            // Created with its own constructor, not over this instance's DataEntity.
            var SystemOperations = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(UserId, BusinessId, YearId);
            // The id is cast to VoucherTypeEnum and widened to every voucher type id
            // GetVoucherTypes returns for it; sales in any of those types are then matched with
            // Contains.
            List<Int16> lstVoucherType = SystemOperations.GetVoucherTypes((VoucherTypeEnum)voucherTypeId).Select(s => s.VoucherTypeId).ToList();
            // Sorted like GetAllSales: newest invoice date first, then highest sequence.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.BusinessId == BusinessId && lstVoucherType.Contains(w.VoucherTypeId)).OrderByDescending(o => o.InvoiceDate).ThenByDescending(t => t.SequenceNumber).ToList()));
        }

        /// <summary>
        /// This function deletes the sales from the database
        /// </summary>
        public DeleteResult DeleteSales(Guid salesId)
        {
            DeleteResult deleteResult;

            // Collects messages for the not-found case only; exceptions pass their own message.
            List<string> list_errors = new List<string>();
            // Any exception in the lookups or the save becomes an Error result carrying its
            // message, so the caller always gets a DeleteResult and never an exception.
            try
            {
                var sale = DataEntity.Sales.Where(w => w.SalesId == salesId).SingleOrDefault();
                if (sale != null)
                {
                    // For each line, its product ledgers are removed before the line itself.
                    // ToList copies the ledger collection, so removing from the context does not
                    // change the sequence being looped over.
                    var saleLineItems = DataEntity.SalesLineItems.Where(w => w.SalesId == salesId).ToList();
                    if (saleLineItems != null)
                    {
                        foreach (var saleLineItem in saleLineItems)
                        {
                            if (saleLineItem.ProductLedgers != null)
                            {
                                foreach (var salesLedger in saleLineItem.ProductLedgers.ToList())
                                {
                                    DataEntity.ProductLedgers.Remove(salesLedger);
                                }
                            }

                            DataEntity.SalesLineItems.Remove(saleLineItem);
                        }

                    }


                    // Account ledgers, voucher line items and tax assessable values are matched by
                    // voucher id, which equals the sales id.
                    var accountLedgers = DataEntity.AccountLedgers.Where(w => w.VoucherId == salesId).ToList();
                    if (accountLedgers != null)
                    {
                        foreach (var accountLedger in accountLedgers)
                        {
                            DataEntity.AccountLedgers.Remove(accountLedger);
                        }
                    }

                    // Pending bills are matched by reference id and the sale's voucher type.
                    var pendingBills = DataEntity.PendingBills.Where(w => w.RefUniqueId == salesId && w.VoucherTypeId == sale.VoucherTypeId).ToList();
                    if (pendingBills != null)
                    {
                        foreach (var pendingBill in pendingBills)
                        {
                            DataEntity.PendingBills.Remove(pendingBill);
                        }
                    }

                    var voucherlineItems = DataEntity.VoucherLineItems.Where(w => w.VoucherId == salesId).ToList();
                    if (voucherlineItems != null)
                    {
                        foreach (var voucherLineItem in voucherlineItems)
                        {
                            DataEntity.VoucherLineItems.Remove(voucherLineItem);
                        }
                    }

                    var voucherTaxAssessableValues = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == salesId).ToList();
                    if (voucherTaxAssessableValues != null)
                    {
                        foreach (var voucherTaxAssess in voucherTaxAssessableValues)
                        {
                            DataEntity.VoucherTaxAssessableValues.Remove(voucherTaxAssess);
                        }
                    }

                    // The accounting voucher sharing the sale's id is removed, and after it the
                    // sale itself.
                    var voucher = DataEntity.Vouchers.Where(w => w.VoucherId == salesId).FirstOrDefault();
                    DataEntity.Vouchers.Remove(voucher);

                    DataEntity.Sales.Remove(sale);

                    //Check to Save Data
                    SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
                    // Everything is committed in one SaveChanges, and the result names the sale's
                    // voucher number.
                    deleteResult = new DeleteResult(salesId, DeleteResult.DeleteState.Deleted, sale.VoucherNumber);
                }
                else
                {
                    // An unknown id yields an Error result with a single message and leaves the
                    // database untouched.
                    list_errors.Add("Voucher does not exist");
                    deleteResult = new DeleteResult(salesId, DeleteResult.DeleteState.Error, list_errors);
                }
            }
            catch (Exception ex)
            {
                deleteResult = new DeleteResult(salesId, DeleteResult.DeleteState.Error, ex.Message);
            }
            return deleteResult;

        }


        /// <summary>
        /// Sums the open balance of one account's unpaid pending bills that fall due on or before
        /// tillDate. Only bills whose voucher type belongs to this business count, and only when
        /// the account has bill adjustment switched on.
        /// </summary>
        public decimal GetOverdueAmount(Guid accountId, DateTime tillDate)
        {
            decimal overDueAmount;
            overDueAmount = 0;

            // The unpaid bills are loaded first with ToList, so the joins that follow run in
            // memory over the other sets. Adjustments are summed per pending bill, and the group
            // join with DefaultIfEmpty keeps bills that have no adjustment.
            var pendingBills = (from pendingBillEntity in DataEntity.PendingBills.Where(w => w.IsPaid == false && w.AccountId == accountId).ToList()
                                join voucherType in DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId)
                                  on pendingBillEntity.VoucherTypeId equals voucherType.VoucherTypeId
                                join account in DataEntity.Accounts
                                    on pendingBillEntity.AccountId equals account.AccountId
                                join accountOption in DataEntity.AccountOptions.Where(w => w.BillAdjustment.HasValue && w.BillAdjustment.Value)
                                    on account.AccountId equals accountOption.AccountId
                                join vb in (from g in DataEntity.VoucherBillAdjustments.Where(w => w.BusinessId == BusinessId)
                                            group g by new { g.PendingBillId } into s
                                            select new { PendingBillId = s.Key.PendingBillId, AdjustedAmount = s.Sum(sa => sa.AdjustedAmount) })
                                 on (Guid?)pendingBillEntity.PendingBillId equals vb.PendingBillId into groupedVoucherBillAdjustments
                                from groupVoucherBillAdjustment in groupedVoucherBillAdjustments.DefaultIfEmpty()
                                select new
                                {
                                    // Balance is the bill amount minus its summed adjustments, or
                                    // the full amount when there are none. A missing due date
                                    // becomes the bill date plus the account's credit days, with
                                    // no credit days counted as 0. For example, a bill of 1000
                                    // dated on the 1st, with 30 credit days and 400 adjusted,
                                    // gives 600 due on the 31st.
                                    AccountId = account.AccountId,
                                    AccountName = account.AccountName,
                                    BalanceAmount = (pendingBillEntity.Amount -
                                                       (groupedVoucherBillAdjustments.Count() > 0 ? groupVoucherBillAdjustment.AdjustedAmount : 0)),
                                    BillNumber = pendingBillEntity.BillNumber,
                                    Dated = pendingBillEntity.Dated,
                                    BusinessId = BusinessId,
                                    YearId = base.YearId,
                                    IsOpening = pendingBillEntity.IsOpening,
                                    IsDebit = pendingBillEntity.IsDebit,
                                    PendingBillId = pendingBillEntity.PendingBillId,
                                    RefUniqueId = pendingBillEntity.RefUniqueId,
                                    VoucherTypeId = voucherType.VoucherTypeId,
                                    DueDate = pendingBillEntity.DueDate == null ? pendingBillEntity.Dated.AddDays(accountOption.CreditDays ?? 0) : pendingBillEntity.DueDate,
                                });
            if (pendingBills != null)
            {
                // Only bills due by tillDate with a nonzero balance count, so a negative balance
                // lowers the total.
                var laddedPendingBills = pendingBills.Where(w => w.DueDate <= tillDate && w.BalanceAmount != 0);
                if (laddedPendingBills != null && laddedPendingBills.Count() > 0)
                {
                    overDueAmount = laddedPendingBills.Sum(s => s.BalanceAmount);
                }
            }
            // Zero when no bill qualifies.
            return overDueAmount;
        }

        /// <summary>
        /// This function returns all vouchers, whose narration is equal.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualNarration(string narration)
        {
            // Exact narration match within the current business and year, newest invoice date
            // first. The comparison runs in the database, so its collation decides case handling.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.Narration.Equals(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose supplier invoice no is equal.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualInvoiceNo(string invoiceNo)
        {
            // Same filter and order as the narration search, on the invoice number.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.InvoiceNumber.Equals(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose supplier order no is equal.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualOrderNo(string orderNo)
        {
            // Same pattern, matching the order number exactly.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.OrderNumber.Equals(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose narration ends with the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherEndWithNarration(string narration)
        {
            // Narration ending with the text; the search methods below vary only in the field and
            // the string test.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.Narration.EndsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose invoice No ends with the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherEndWithInvoiceNo(string invoiceNo)
        {
            // Invoice number ending with the text, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.InvoiceNumber.EndsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose order No ends with the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherEndWithOrderNo(string orderNo)
        {
            // Order number ending with the text, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.OrderNumber.EndsWith(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose narration starts with the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherStartWithNarration(string narration)
        {
            // Narration starting with the text, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.Narration.StartsWith(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose invoice No starts with the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherStartWithInvoiceNo(string invoiceNo)
        {
            // Invoice number starting with the text, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.InvoiceNumber.StartsWith(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose order No starts with the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherStartWithOrderNo(string orderNo)
        {
            // Order number starting with the text, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.OrderNumber.StartsWith(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose narration contains the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherContainNarration(string narration)
        {
            // Narration containing the text anywhere, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.Narration.Contains(narration) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose invoice No contains the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherContainInvoiceNo(string invoiceNo)
        {
            // Invoice number containing the text anywhere, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.InvoiceNumber.Contains(invoiceNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose order No contains the supplied text.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherContainOrderNo(string orderNo)
        {
            // Order number containing the text anywhere, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.OrderNumber.Contains(orderNo) && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose invoias date is equal.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualInvoiceDate(DateTime invoiceDate)
        {
            // Compares the full DateTime, so a stored time of day must match as well as the date.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.InvoiceDate == invoiceDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose order date is equal.
        /// </summary>        
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualOrderDate(DateTime orderDate)
        {
            // Full DateTime equality on the order date, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.OrderDate == orderDate && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns all vouchers, whose net amount is equal.
        /// </summary>      
        public ReadOnlyCollection<SaleEntity> GetVoucherEqualNetAmount(decimal netAmount)
        {
            // Exact decimal equality on GrandTotal, in the current business and year.
            return new ReadOnlyCollection<SaleEntity>(TypeAdapter.Adapt<List<Sale>, List<SaleEntity>>(DataEntity.Sales.Where(w => w.GrandTotal == netAmount && w.BusinessId == BusinessId && w.YearId == YearId).OrderByDescending(o => o.InvoiceDate).ToList()));
        }

        /// <summary>
        /// This function returns the doctor list 
        /// </summary>        
        public ReadOnlyCollection<String> GetDoctorFromSales(string startWith)
        {
            // Doctor names starting with the text, across every year of the business. Each
            // matching sale adds one entry, so a name used on several sales appears several times.
            return new ReadOnlyCollection<string>(DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.DoctorName.StartsWith(startWith))
                .OrderBy(o => o.DoctorName).Select(s => s.DoctorName).ToList());
        }

        /// <summary>
        /// This function returns product details based on last sales details
        /// </summary>        
        public SalesHistoryLineItemEntity GetProductLastSalesDetail(Guid productId, Guid customerId)
        {
            // The customer's sales in this business are joined with line items whose batch belongs
            // to the product.
            var sales = DataEntity.Sales.Where(w => w.CustomerId == customerId && w.BusinessId == BusinessId);
            var salesLineItems = DataEntity.SalesLineItems.Where(w => w.ProductBatch.ProductId == productId);
            // The newest invoice date comes first, and FirstOrDefault returns null when the
            // customer never bought the product. Lines sharing that date have no defined order. A
            // missing color or size is shown as a single space.
            var lastsalesHistory = sales.Join(salesLineItems, s => s.SalesId, d => d.SalesId, (s, d) => new { s, d })
                .OrderByDescending(h => h.s.InvoiceDate)
                .Select(h => new SalesHistoryLineItemEntity
                {
                    BatchId = h.d.BatchId,
                    BatchNumber = h.d.ProductBatch.BatchNumber,
                    Color = h.d.ProductBatch.ColorMaster != null ? h.d.ProductBatch.ColorMaster.ColorName : " ",
                    Size = h.d.ProductBatch.SizeMaster != null ? h.d.ProductBatch.SizeMaster.SizeName : " ",
                    Deal = h.d.Deal,
                    Discount = h.d.Discount1,
                    ExpDate = h.d.ProductBatch.ExpDate,
                    InvoiceDate = h.s.InvoiceDate,
                    InvoiceNumber = h.s.InvoiceNumber,
                    LineItemId = h.d.Id,
                    MRP = h.d.MRP,
                    ProductId = h.d.ProductBatch.ProductId,
                    ProductName = h.d.ProductBatch.Product.ProductName,
                    Quantity = h.d.Quantity,
                    SalesRate = h.d.SalesRate,
                    Tax = h.d.Tax,
                }).FirstOrDefault();

            return lastsalesHistory;
        }

        #endregion


    }
}
