/*
 * Carries the whole of a sales invoice in one object of public fields: header data, totals,
 * account links, line items, expenses, tax breakups, POS payments and advance adjustments. It has
 * no constructor and no logic. Nothing here computes a total or checks grandTotal, the tax totals
 * or the expense totals against the lists, so whoever fills the object must keep them consistent.
 * The list, collection, dictionary and entity fields are null, not empty, until something assigns
 * them.
 */
using System;
using System.Collections.Generic;
using RenneLia.CommonEntities;
using RenneLia.Master.InventoryMasterEntities;


namespace RenneLia.Vouchers.InventoryEntities
{
    public class SalesSaveEntity
    {
        public Guid salesId;
        public short voucherTypeId;
        /// <summary>
        /// Nullable short, so the sales mode can be left unset. voucherTypeId, by contrast, always
        /// holds a value.
        /// </summary>
        public short? salesModeId;
        public DateTime invoiceDate;
        public string invoiceNumber;
        public Guid customerId;
        public string additionalDescription;
        public Guid salesAccountId;
        public decimal discountPercent;
        public decimal taxPercent;
        public decimal lineItemTotal;
        public decimal totalTaxAmount;
        public decimal billDiscountAmount;
        public decimal billRoundOffAmount;
        public decimal taxRoundOffAmount;
        public decimal grandTotal;
        public decimal lineItemTotalDiscount;
        public decimal exciseTotal;
        public decimal exciseCess1Total;
        public decimal exciseCess2Total;
        public Guid? exciseAccountId;
        public Guid? exciseCess1AccountId;
        public Guid? exciseCess2AccountId;
        public string narration;
        public string creditCardNumber;
        public decimal cardChargePercentage;
        public decimal cardChargeAmount;
        public short billEstimateType;
        public Guid? counterId;
        public Guid? discountAccountId;
        public Guid? roundOffAccountId;
        public string doctorName;
        public List<PurchaseSalesExpenceEntity> salesExpenceList;
        public decimal expensesTotal;
        public decimal expensesIGSTTotal;
        public decimal expensesCGSTTotal;
        public decimal expensesSGSTTotal;
        public List<SalesLineItemEntity> lstSalesLineitem; 
        /// <summary>
        /// The three breakup maps each pair a Guid key with a decimal amount. They start null, so
        /// read them only after a null check.
        /// </summary>
        public Dictionary<Guid, decimal> taxBreakup;
        public Dictionary<Guid, decimal> tax2Breakup;
        public Dictionary<Guid, decimal> tax3Breakup;

        public PurSalesAccountAddressEntity salesAccountAddressEntity;
        public InvoiceOtherDetailEntity salesOtherDetailEntity;
        public short salesFormula;
        /// <summary>
        /// Declared as ICollection, so a list, a set or any other collection type can be assigned.
        /// </summary>
        public ICollection<SalesPOSPaymentEntity> POSAccountDetails;
        public decimal posBalance;
        public bool isIntrastateSales;
        public Guid? salesmanId;

        public decimal chargePerQtyTotal;
        public decimal fixChargeTotal;
        public Guid? chargePerQtyAccountId;
        public Guid? fixChargeAccountId;

        public string refNumber;
        public DateTime? dueDate;
        public ICollection<AdvanceAdjustmentEntity> advanceAdjustmentListEntities;
        public EWaybillDetailEntity ewaybillDetailEntity;
    }
}
