/*
 * Entity holding a short status id, its name and a short SequenceNumber.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class OrderStatu
	{
		public short StatusId { get; set; }

		public string StatusName { get; set; }

		public short SequenceNumber { get; set; }
	}
}
