/*
 * Holds one bill-amount band of a scheme: a from and to bill amount, with a discount percentage
 * that may be null.
 */
namespace RenneLia.Master.InventoryMasterEntities
{
    public class SchemeBillDiscountEntity : InventoryBaseEntity
    {
        public System.Guid Id { get; set; }
        public System.Guid SchemeId { get; set; }
        public decimal FromBillAmount { get; set; }
        public decimal ToBillAmount { get; set; }
        public decimal? DiscountPercentage { get; set; }
    }
}
