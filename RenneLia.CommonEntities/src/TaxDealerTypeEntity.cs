namespace RenneLia.CommonEntities
{
    public class TaxDealerTypeEntity
    {
        public short TypeId { get; set; }

        public string TypeName { get; set; }
    }
}
