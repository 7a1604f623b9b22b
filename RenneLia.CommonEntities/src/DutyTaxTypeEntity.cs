/*
 * Holds one duty or tax type as a short identifier and name.
 */
namespace RenneLia.CommonEntities
{
    public class DutyTaxTypeEntity
    {
        public short TaxTypeId { get; set; }

        public string TaxTypeName { get; set; }
    }
}
