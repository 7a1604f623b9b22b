/*
 * Holds one business's sales voucher settings as a plain property bag with no logic of its own. It
 * contains switches that turn entry and print features on or off, optional limit percentages, ids
 * of default ledger accounts and audit stamps. BusinessId ties the row to a BusinessConfiguration.
 * Ten Account references sit beside the ten account id properties.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class SalesVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// Many switches are Nullable&lt;bool&gt;, so each has three states, and null is not the
        /// same as false. Code that reads them must decide how to treat null, for example with
        /// GetValueOrDefault().
        /// </summary>
        public Nullable<bool> SkipDateInput { get; set; }
        public Nullable<bool> UseCRDR { get; set; }
        public Nullable<bool> SeperateBuyerConsignee { get; set; }
        public Nullable<bool> AdditionalDescriptionForProduct { get; set; }
        public Nullable<bool> AdditionalDescriptionForAccount { get; set; }
        public Nullable<bool> ShowExportDetails { get; set; }
        public Nullable<bool> MarksContainerNumber { get; set; }
        public Nullable<bool> KindOfPackages { get; set; }
        public Nullable<bool> WarnOnNegativeStock { get; set; }
        public Nullable<bool> WarnOnLossSale { get; set; }
        public Nullable<bool> CantChangeSalePrice { get; set; }
        public Nullable<bool> CounterWiseSales { get; set; }
        /// <summary>
        /// Both limits are nullable decimals with no range check here. Null means no value was
        /// stored, and nothing in this class keeps them between 0 and 100 or ties one limit to the
        /// other.
        /// </summary>
        public Nullable<decimal> MaxDiscountPercentage { get; set; }
        public Nullable<decimal> MaxTaxPercentage { get; set; }
        /// <summary>
        /// These three default account ids are non-nullable Guid, so they always hold some value.
        /// DefaultTaxAccountId and the other optional account ids below can be null.
        /// </summary>
        public System.Guid DefaultSalesAccountId { get; set; }
        public System.Guid DefaultDiscountAccountId { get; set; }
        public System.Guid DefaultRoundOffAccountId { get; set; }
        public Nullable<System.Guid> DefaultTaxAccountId { get; set; }
        /// <summary>
        /// These plain bool flags start as false on a new instance, while the nullable flags start
        /// as null.
        /// </summary>
        public bool EnableSalesAccountSelection { get; set; }
        public bool EnableBrokerSelection { get; set; }
        public bool ShowTaxColumn { get; set; }
        public bool ShowDiscountColumn { get; set; }
        public bool ShowDoctor { get; set; }
        public bool EnableCardCheque { get; set; }
        public Nullable<System.Guid> CardAccountId { get; set; }
        public Nullable<System.Guid> ChequeAccountId { get; set; }
        public string InvoiceRdlcName { get; set; }
        public Nullable<bool> ShowTax2Column { get; set; }
        public Nullable<System.Guid> DefaultTax2AccountId { get; set; }
        public Nullable<bool> BackCalculation { get; set; }
        public Nullable<bool> ShowAddress { get; set; }
        public Nullable<short> FormulaType { get; set; }
        public Nullable<bool> ShowTax3Column { get; set; }
        public Nullable<System.Guid> DefaultTax3AccountId { get; set; }
        /// <summary>
        /// Weekly off days are kept as free strings, so this class checks no format and does not
        /// stop both holding the same day.
        /// </summary>
        public string WeeklyOffDay1 { get; set; }
        public string WeeklyOffDay2 { get; set; }
        /// <summary>
        /// All audit fields are nullable and nothing in this class fills them, so the code that
        /// saves the object must set them.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool AutoRoundOff { get; set; }
        public bool FastProductSelection { get; set; }
        public bool PrintBalanceOnInvoice { get; set; }
        public bool EnableItemChargePerQty { get; set; }
        public bool EnableItemChargeFixAmount { get; set; }
        public Nullable<System.Guid> ItemChargePerQtyAccountId { get; set; }
        public Nullable<System.Guid> ItemChargeFixAmountAccountId { get; set; }
        public bool EnableDiscount2AsAmount { get; set; }
        public bool AllowTaxRoundOff { get; set; }
        public bool TaxDiscOnTotalBill { get; set; }
        public string RefNumberCaption { get; set; }
        public Nullable<bool> EnableRefNumber { get; set; }
        public Nullable<bool> PrintRefNumber { get; set; }
        public Nullable<bool> AllowProductReturn { get; set; }
    
        /// <summary>
        /// There are ten Account references and ten account id properties above. Nothing in this
        /// class says which reference belongs to which id, so don't infer the pairing from the
        /// numeric suffix.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Account Account5 { get; set; }
        public virtual Account Account6 { get; set; }
        public virtual Account Account7 { get; set; }
        public virtual Account Account8 { get; set; }
        public virtual Account Account9 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
