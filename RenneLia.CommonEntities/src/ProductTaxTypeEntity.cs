/*
 * Holds one product tax type: a short identifier, its name, and the ApplyOnSalesTax and
 * ApplyOnPurTax flags.
 */
namespace RenneLia.CommonEntities
{
    public class ProductTaxTypeEntity
    {
        public short TypeId { get; set; }

        public string TaxType { get; set; }

        public bool ApplyOnSalesTax { get; set; }

        public bool ApplyOnPurTax { get; set; }
    }
}
