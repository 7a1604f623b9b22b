/*
 * Gives the tax name and percentage that a DutyTaxClass has in one State, linked through
 * TaxClassId and StateId.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public class StateTaxClass
    {
        public int Id { get; set; }
        public int TaxClassId { get; set; }
        public int StateId { get; set; }
        public string TaxName { get; set; }
        public decimal TaxPercentage { get; set; }
    
        public virtual State State { get; set; }
        public virtual DutyTaxClass DutyTaxClass { get; set; }
    }
}
