/*
 * Links a tax class to a state, giving the tax name and its percentage for that state.
 */
namespace RenneLia.CommonEntities
{
    public class StateTaxClassEntity
    {
        public int Id { get; set; }

        public int TaxClassId { get; set; }

        public int StateId { get; set; }

        public string TaxName { get; set; }

        public decimal TaxPercentage { get; set; }
    }
}
