/*
 * Entity storing a named discount's Formula as text, together with independent boolean flags that
 * describe how it applies.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class PurchaseFormula
	{
		public short FormulaId { get; set; }
		
		public string DiscountName { get; set; }
		
		public string Formula { get; set; }
		
		/// <summary>
		/// These two flags are separate booleans, so nothing in this class keeps them from both
		/// being set.
		/// </summary>
		public bool IsDoubleDiscount { get; set; }
		
		public bool IsTrippleDiscount { get; set; }
		
		public bool IsDefault { get; set; }
		
		public bool IsDiscountOnTotalBill { get; set; }
		
		public bool IsTaxOnTotalBill { get; set; }

        public bool IsActive { get; set; }
    }
}
