/*
 * Entity for a voucher type holding Prefix, Sufix and separate start numbers for regular and
 * estimate numbering, with one CustomInvoiceTemplate navigation and many VoucherTypes.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class SystemVoucherType
	{
		public SystemVoucherType()
		{
		    // VoucherTypes starts as an empty set rather than null on a new instance.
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

        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
	}

}
