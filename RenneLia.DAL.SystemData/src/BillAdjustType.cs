/*
 * Plain entity holding a short type id and the type's name.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class BillAdjustType
	{
		public short TypeId { get; set; }

		public string TypeName { get; set; }
	}
}
