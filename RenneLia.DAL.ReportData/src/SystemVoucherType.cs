/*
 * Defines a built-in voucher type with its numbering settings (prefix, Sufix, start numbers and
 * estimate marker) and a tax invoice flag. It collects the business-level VoucherType rows linked
 * to it and starts that collection empty.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System.Collections.Generic;
    
    public partial class SystemVoucherType
    {
        public SystemVoucherType()
        {
            this.VoucherTypes = new HashSet<VoucherType>();
        }
    
        public short VoucherTypeId { get; set; }
        public string VoucherTypeName { get; set; }
        public string Prefix { get; set; }
        public string Sufix { get; set; }
        public long StartNumber { get; set; }
        public string EstimateMarkChar { get; set; }
        public long StartEstimateNumber { get; set; }
        public bool IsTaxInvoice { get; set; }
    
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
    }
}
