/*
 * Entity holding a month id, its name and an OrderSequence value.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class SystemMonth
	{
		public short MonthId { get; set; }
		
		public string MonthName { get; set; }
		
		public short OrderSequence { get; set; }
	}

}
