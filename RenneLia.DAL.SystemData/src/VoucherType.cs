/*
 * Entity for a voucher type owned by one BusinessId that repeats the numbering fields of
 * SystemVoucherType and adds tax, excise and IsPOS settings, with navigations to a DutyTaxType and
 * a SystemVoucherType.
 */
using System;

namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class VoucherType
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
		
		/// <summary>
		/// Nullable, so a voucher type need not carry a tax type id.
		/// </summary>
		public Nullable<short> TaxTypeId { get; set; }
		
		/// <summary>
		/// The excise flag and all three excise account Guids are nullable and may be left unset.
		/// </summary>
		public Nullable<bool> IsExciseInvoice { get; set; }
		
		public Nullable<Guid> ExciseAccountId { get; set; }
		
		public Nullable<Guid> ExciseCess1AccountId { get; set; }
		
		public Nullable<Guid> ExciseCess2AccountId { get; set; }
		
		public bool IsPOS { get; set; }

        public virtual DutyTaxType DutyTaxType { get; set; }

        public virtual SystemVoucherType SystemVoucherType { get; set; }
    }
}
