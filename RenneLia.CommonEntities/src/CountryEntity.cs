/*
 * Holds one country with a short identifier and its default currency identifier.
 */
namespace RenneLia.CommonEntities
{
    public class CountryEntity 
    {

        public short CountryId { get; set; }

        public string CountryName { get; set; }

        public short DefaultCurrencyId { get; set; }
    }
}
