/*
 * Holds one warranty type with its name and a decimal WarrantyYear value.
 */
namespace RenneLia.CommonEntities
{
    public class WarrantyTypeEntity
    {
        public short WarrantyId { get; set; }

        public string WarrantyName { get; set; }

        public decimal WarrantyYear { get; set; }
    }
}
