/*
 * Plain entity pairing a short DataTypeId with its name.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class ReportDataType
	{
		public short DataTypeId { get; set; }

		public string DataTypeName { get; set; }
	}
}
