/*
 * Plain entity holding a short type id and a name, BuyerType1.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class BuyerType
	{
		public short TypeId { get; set; }

		public string BuyerType1 { get; set; }
	}
}
