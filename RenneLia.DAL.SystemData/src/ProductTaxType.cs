/*
 * Entity for a named tax type with boolean flags ApplyOnSalesTax and ApplyOnPurTax.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class ProductTaxType
	{
		public short TypeId { get; set; }
		
		public string TaxType { get; set; }
		
		public bool ApplyOnSalesTax { get; set; }
		
		public bool ApplyOnPurTax { get; set; }
	}
}
