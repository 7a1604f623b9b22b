/*
 * Plain entity holding a short dealer type id and its name.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class TaxDealerType
	{
		public short TypeId { get; set; }
		
		public string TypeName { get; set; }
	}
}
