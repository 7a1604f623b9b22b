/*
 * Holds one currency: a short identifier, its name, a short name and LooseCurrencyName text.
 */
namespace RenneLia.CommonEntities
{
    public class CurrencyEntity
    {
        public short CurrencyId { get; set; }

        public string CurrencyName { get; set; }

        public string ShortName { get; set; }

        public string LooseCurrencyName { get; set; }
    }
}
