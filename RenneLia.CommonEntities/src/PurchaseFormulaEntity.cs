/*
 * Holds one purchase discount formula: its name and formula text, flags for double and triple
 * discount, for being the default, for discount and tax on the total bill, and an active flag.
 */
namespace RenneLia.CommonEntities
{
    public class PurchaseFormulaEntity 
    {
        public short FormulaId { get; set; }

        public string DiscountName { get; set; }

        public string Formula { get; set; }

        public bool IsDoubleDiscount { get; set; }

        public bool IsTrippleDiscount { get; set; }

        public bool IsDefault { get; set; }

        public bool IsDiscountOnTotalBill { get; set; }

        public bool IsTaxOnTotalBill { get; set; }

        public bool IsActive { get; set; }
    }
}
