/*
 * Holds an account's optional credit and billing settings, its dealer type and its tax
 * registration numbers. DealerTypeName is stored beside the linked TaxDealerTypeEntity.
 */
using RenneLia.CommonEntities;
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class AccountOptionEntity : AccountBaseEntity
    {
        public Guid AccountId { get; set; }
        public bool? Advance { get; set; }
        public bool? BillAdjustment { get; set; }
        public decimal? CreditLimit { get; set; }
        public short? CreditDays { get; set; }
        public decimal? ChargesAfterDue { get; set; }
        public short? DealerTypeId { get; set; }
        public String CSTNo { get; set; }
        public String LstVATNo { get; set; }
        public String DealerTypeName { get; set; }


        /// <summary>
        /// Declared virtual, so a derived class can override it.
        /// </summary>
        public virtual TaxDealerTypeEntity TaxDealerType { get; set; }
    }
}
