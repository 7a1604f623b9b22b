/*
 * Plain entity pairing a short ModuleId with a ModuleName.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class Module
	{
		public short ModuleId { get; set; }

		public string ModuleName { get; set; }
	}
}
