/*
 * Holds per-account credit and tax settings, keyed by AccountId, with references to its Account
 * and to a TaxDealerType. The numeric settings are nullable, so an unset CreditLimit or CreditDays
 * is null rather than 0. BlackList is the only non-nullable flag and defaults to false.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class AccountOption
    {
        public System.Guid AccountId { get; set; }
        public Nullable<bool> Advance { get; set; }
        public Nullable<bool> BillAdjustment { get; set; }
        public Nullable<decimal> CreditLimit { get; set; }
        public Nullable<short> CreditDays { get; set; }
        public Nullable<decimal> ChargesAfterDue { get; set; }
        public Nullable<short> DealerTypeId { get; set; }
        public string CSTNo { get; set; }
        public string LstVATNo { get; set; }
        public bool BlackList { get; set; }
        public string ServiceTaxNumber { get; set; }

        public virtual Account Account { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
