/*
 * Holds one business's voucher type: its name, Prefix and Sufix text, starting numbers for normal
 * and estimate vouchers, a parent voucher type, tax invoice and POS flags, and optional tax type
 * and excise account settings. The DutyTaxType property holds a DutyTaxTypeEntity alongside the
 * TaxTypeId number.
 */
using System;

namespace RenneLia.CommonEntities
{
    public class VoucherTypeEntity
    {
        public short VoucherTypeId { get; set; }

        public Guid BusinessId { get; set; }

        public string VoucherTypeName { get; set; }

        public string Prefix { get; set; }

        public string Sufix { get; set; }

        public long StartNumber { get; set; }

        public string EstimateMarkChar { get; set; }

        public long StartEstimateNumber { get; set; }

        public short ParentVoucherTypeId { get; set; }

        public bool IsTaxInvoice { get; set; }

        public bool IsPOS { get; set; }

        public short? TaxTypeId { get; set; }

        public bool? IsExciseInvoice { get; set; }

        public Guid? ExciseAccountId { get; set; }

        public Guid? ExciseCess1AccountId { get; set; }

        public Guid? ExciseCess2AccountId { get; set; }

        public DutyTaxTypeEntity DutyTaxType { get; set; }
    }
}
