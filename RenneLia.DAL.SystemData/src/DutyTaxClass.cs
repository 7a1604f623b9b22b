/*
 * Entity for a named tax class belonging to a DutyTaxType through TaxTypeId, with separate
 * ShowInPurchase and ShowInSales flags.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class DutyTaxClass
	{
        public int ClassId { get; set; }

        public short TaxTypeId { get; set; }
		
		public string TaxClassName { get; set; }

        public bool ShowInPurchase { get; set; }

        public bool ShowInSales { get; set; }

        public virtual DutyTaxType DutyTaxType { get; set; }
    }
}
