/*
 * Entity pairing a named warranty with a decimal WarrantyYear value.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class WarrantyType
	{
		public short WarrantyId { get; set; }
		
		public string WarrantyName { get; set; }
		
		public decimal WarrantyYear { get; set; }
	}
}
