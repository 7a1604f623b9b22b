/*
 * Holds one city, linked to its state through the integer StateId.
 */
namespace RenneLia.CommonEntities
{
    public class CityEntity
    {
        public int CityId { get; set; }

        public int StateId { get; set; }

        public string CityName { get; set; }
    }
}
