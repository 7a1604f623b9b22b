/*
 * Holds a named tax percentage for one tax class in one state, linked by int ids; the percentage
 * is a decimal with no range check.
 */
namespace RenneLia.DAL.GistData
{
    public partial class StateTaxClass
    {
        public int Id { get; set; }
        public int TaxClassId { get; set; }
        public int StateId { get; set; }
        public string TaxName { get; set; }
        public decimal TaxPercentage { get; set; }
    
        public virtual DutyTaxClass DutyTaxClass { get; set; }
        public virtual State State { get; set; }
    }
}
