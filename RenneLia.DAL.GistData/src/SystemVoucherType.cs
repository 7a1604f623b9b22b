/*
 * A voucher-type row carrying a name, Prefix, Sufix, start number, estimate mark, estimate start
 * number and a tax-invoice flag. It is linked to a custom invoice template, and the constructor
 * creates empty collections for print configurations and voucher types.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class SystemVoucherType
    {
        public SystemVoucherType()
        {
            this.PrintConfigurations = new HashSet<PrintConfiguration>();
            // VoucherType defines no equality, so this set holds voucher types by reference and
            // keeps two objects that share a VoucherTypeId.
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
    
        public virtual CustomInvoiceTemplate CustomInvoiceTemplate { get; set; }
        public virtual ICollection<PrintConfiguration> PrintConfigurations { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
    }
}
