/*
 * Entity for a named tax type that owns a collection of DutyTaxClasses and a collection of
 * VoucherTypes.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class DutyTaxType
	{
		public DutyTaxType()
		{
		    // Both collections start empty rather than null, so a new instance can take children
		    // at once.
		    this.DutyTaxClasses = new HashSet<DutyTaxClass>();
            this.VoucherTypes = new HashSet<VoucherType>();
		}
	
		public short TaxTypeId { get; set; }
		
		public string TaxTypeName { get; set; }
		
        public virtual ICollection<DutyTaxClass> DutyTaxClasses { get; set; }

        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
	}
}
