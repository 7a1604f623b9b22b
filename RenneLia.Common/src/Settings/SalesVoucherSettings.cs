namespace RenneLia.Common.Settings
{
    using System;
    /// <summary>
    /// Options for sales voucher entry and invoice printing.
    /// </summary>
    public class SalesVoucherSettings
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether [cant change sales price].
        /// </summary>
        /// <value>
        /// <c>true</c> if [cant change sales price]; otherwise, <c>false</c>.
        /// </value>
        public bool CantChangeSalesPrice { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [counter wise sales allowed].
        /// </summary>
        /// <value>
        /// <c>true</c> if [counter wise sales allowed]; otherwise, <c>false</c>.
        /// </value>
        public bool CounterWiseSalesAllowed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show order details].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show order details]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowOrderDetails { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show challan details].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show challan details]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowChallanDetails { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show card sales].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show card sales]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowCardSales { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show pay terms].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show pay terms]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowPayTerms { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show deal in sales].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show deal in sales]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowDealInSales { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show warning on weekly off day sale].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show warning on weekly off day sale]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowWarningOnWeeklyOffDaySale { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable sales account selection].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable sales account selection]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSalesAccountSelection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable broker selection].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable broker selection]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableBrokerSelection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show tax column].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show tax column]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTaxColumn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show tax2 column].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show tax2 column]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTax2Column { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show tax3 column].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show tax3 column]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTax3Column { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show discount column].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show discount column]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowDiscountColumn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable discount2 as amount].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable discount2 as amount]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDiscount2AsAmount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show doctor].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show doctor]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowDoctor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show additional product description].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show additional product description]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowAdditionalProductDescription { get; set; }

        /// <summary>
        /// Unlike in purchase settings, all account ids here are non-nullable, so an unset account
        /// holds Guid.Empty.
        /// </summary>
        public Guid DefaultSalesAccountId { get; set; }

        public Guid DefaultDiscountAccountId { get; set; }

        public Guid DefaultRoundOffAccountId { get; set; }

        public Guid DefaultTax2AccountId { get; set; }

        public Guid DefaultTax3AccountId { get; set; }

        /// <summary>
        /// Gets or sets the name of the invoice RDLC.
        /// </summary>
        /// <value>
        /// The name of the invoice RDLC.
        /// </value>
        public string InvoiceRdlcName { get; set; }

        public bool BackCalculation { get; set; }

        public bool ShowAddress { get; set; }

        public bool SkipDateInput { get; set; }

        /// <summary>
        /// Gets or sets the type of the formula.
        /// </summary>
        /// <value>
        /// The type of the formula.
        /// </value>
        public Int16 FormulaType { get; set; }

        /// <summary>
        /// Gets or sets the weekly off day1.
        /// </summary>
        /// <value>
        /// The weekly off day1.
        /// </value>
        public string WeeklyOffDay1 { get; set; }

        /// <summary>
        /// Gets or sets the weekly off day2.
        /// </summary>
        /// <value>
        /// The weekly off day2.
        /// </value>
        public string WeeklyOffDay2 { get; set; }

        public bool AutoRoundOff { get; set; }

        public bool AllowTaxRoundOff { get; set; }

        public bool FastProductSelection { get; set; }

        public bool PrintBalanceOnInvoice { get; set; }
        
        public bool TaxDiscOnTotalBill { get; set; }

        public bool EnableItemChargePerQty { get; set; }

        public bool EnableItemChargeFixAmount { get; set; }

        public Guid ItemChargePerQtyAccountId { get; set; }

        public Guid ItemChargeFixAmountAccountId { get; set; }
        /// <summary>
        /// Caption for the reference number field, used with EnableRefNumber and PrintRefNumber.
        /// </summary>
        public string RefNumberCaption { get; set; }
        public bool EnableRefNumber { get; set; }
        public bool PrintRefNumber { get; set; }
        #endregion
    }
}
