/*
 * Plain data holders for dashboard figures: one snapshot of balances and same-day totals, monthly
 * series for purchases and sales, payments and receipts, cash and bank, plus per-buyer and
 * per-product amounts. The classes carry no behavior and share no state. Whatever fills them sets
 * the properties directly.
 */
using System;

namespace RenneLia.Reports.Entities.ReportEntity {
    public class DashboardEntity {

        /// <summary>
        /// Amounts are nullable, so a figure that was never filled stays null rather than reading
        /// as zero. Callers must handle null before doing arithmetic or display formatting.
        /// </summary>
        public Decimal? CashBalance { get; set; }
        public Decimal? BankBalance { get; set; }
        public Decimal? ClosingStockBalance { get; set; }
        public Decimal? OpeningBalanceDifference { get; set; }

        public Decimal? TodaysSales { get; set; }
        public Decimal? TodaysPurchase { get; set; }
        public Decimal? TodaysCashReceipt { get; set; }
        public Decimal? TodaysBankDeposit { get; set; }
    }


    public class DashboardMonthlyPurchaseSalesEntity {

        #region Properties

        /// <summary>
        /// YearId is nullable here, unlike the top-buyer and top-product rows, where it is a plain
        /// Guid that always holds some value.
        /// </summary>
        public Nullable<Guid> YearId { get; set; }
        public string MonthName { get; set; }
        public int MonthId { get; set; }
        /// <summary>
        /// OrderBy is kept apart from MonthId so rows can be sorted in an order other than month
        /// number. Nothing in these classes does the sorting itself.
        /// </summary>
        public int OrderBy { get; set; }
        public Decimal? PurchaseValue { get; set; }
        public Decimal? SalesValue { get; set; }

        #endregion

    }


    public class DashboardMonthlyPaymentReceiptEntity {

        #region Properties

        public Nullable<Guid> YearId { get; set; }
        public string MonthName { get; set; }
        public int MonthId { get; set; }
        public int OrderBy { get; set; }
        public Decimal? PaymentValue { get; set; }
        public Decimal? ReceiptValue { get; set; }

        #endregion

    }


    public class DashboardMonthlyCashEntity {

        #region Properties

        /// <summary>
        /// Unlike the purchase/sales and payment/receipt series, the cash and bank series carry no
        /// YearId, so a row does not record its year.
        /// </summary>
        public string MonthName { get; set; }
        public int MonthId { get; set; }
        public int OrderBy { get; set; }
        public Decimal? CashValue { get; set; }

        #endregion

    }


    public class DashboardMonthlyBankEntity {

        #region Properties

        public string MonthName { get; set; }
        public int MonthId { get; set; }
        public int OrderBy { get; set; }
        public Decimal? BankValue { get; set; }

        #endregion

    }


    public class DashboardTopBuyersEntity {

        #region Properties

        /// <summary>
        /// BusinessId and YearId are non-nullable, so an unset row cannot be detected by a null
        /// check.
        /// </summary>
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public String BuyerName { get; set; }
        public Guid BuyerId { get; set; }
        public Decimal? Amount { get; set; }

        #endregion

    }


    public class DashboardTopProductsEntity {

        #region Properties

        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public String ProductName { get; set; }
        public Guid ProductId { get; set; }
        /// <summary>
        /// A product row holds both a sales and a purchase figure, and either one can be null
        /// independently of the other.
        /// </summary>
        public Decimal? SalesValue { get; set; }
        public Decimal? PurchaseValue { get; set; }


        #endregion

    }

}
