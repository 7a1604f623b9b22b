/*
 * Holds one duty or tax class under a tax type, with flags that decide whether it shows in
 * purchase and in sales.
 */
namespace RenneLia.CommonEntities
{
    public class DutyTaxClassEntity
    {
        public int ClassId { get; set; }

        public short TaxTypeId { get; set; }

        public string TaxClassName { get; set; }

        public bool ShowInPurchase { get; set; }

        public bool ShowInSales { get; set; }
    }
}
