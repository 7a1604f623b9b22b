/*
 * Stores a named invoice template's RDLC XML text for a system voucher type id.
 */
namespace RenneLia.DAL.GistData
{
    public partial class CustomInvoiceTemplate
    {
        public short VoucherTypeId { get; set; }
        public string TemplateName { get; set; }
        public string RdlcXML { get; set; }
    
        public virtual SystemVoucherType SystemVoucherType { get; set; }
    }
}
