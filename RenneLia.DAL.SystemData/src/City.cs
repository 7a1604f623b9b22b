/*
 * Entity for a named city with an int id, a StateId and a virtual State navigation.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class City
	{
        public int CityId { get; set; }

        public int StateId { get; set; }
		
		public string CityName { get; set; }

        public virtual State State { get; set; }
    }
}
