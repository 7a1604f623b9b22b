/*
 * Holds one system voucher type: its name, Prefix and Sufix text, starting numbers for normal and
 * estimate vouchers, an estimate marker string and a tax invoice flag.
 */
namespace RenneLia.CommonEntities
{
    public class SystemVoucherTypeEntity
    {
        public short VoucherTypeId { get; set; }

        public string VoucherTypeName { get; set; }

        public string Prefix { get; set; }

        public string Sufix { get; set; }

        public long StartNumber { get; set; }

        public string EstimateMarkChar { get; set; }

        public long StartEstimateNumber { get; set; }

        public bool IsTaxInvoice { get; set; }

    }
}
