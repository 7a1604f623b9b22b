/*
 * Entity holding a named template as XML text in RdlcXML, tied to one SystemVoucherType through
 * VoucherTypeId.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class CustomInvoiceTemplate
	{
		public short VoucherTypeId { get; set; }
		
		public string TemplateName { get; set; }

        public string RdlcXML { get; set; }
			
        public virtual SystemVoucherType SystemVoucherType { get; set; }
	}
}
