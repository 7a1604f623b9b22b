/*
 * Plain entity holding a short scheme type id and its name.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class SchemeType
	{
		public short TypeId { get; set; }
		
		public string TypeName { get; set; }
	}
}
