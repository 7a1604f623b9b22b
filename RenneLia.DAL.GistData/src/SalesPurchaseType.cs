/*
 * Lookup row pairing a short id with a type name; it has no references.
 */
namespace RenneLia.DAL.GistData
{
    public partial class SalesPurchaseType
    {
        public short TypeId { get; set; }
        public string TypeName { get; set; }
    }
}
