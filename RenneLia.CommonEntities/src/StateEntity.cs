/*
 * Holds one state with its code and name, an optional country identifier and StateCountryName
 * text.
 */
namespace RenneLia.CommonEntities
{
    public class StateEntity
    {
        public int StateId { get; set; }

        public short? CountryId { get; set; }

        public string StateCountryName { get; set; }

        public string StateName { get; set; }

        public string Code { get; set; }
    }
}
