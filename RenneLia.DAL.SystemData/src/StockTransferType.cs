/*
 * Plain entity holding a short transfer type id and its name.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class StockTransferType
	{
		public short TypeId { get; set; }
		
		public string TypeName { get; set; }
	}
}
