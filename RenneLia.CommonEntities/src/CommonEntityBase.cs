/*
 * Supplies business, year and user identifiers to the ledger entities that derive from it.
 */
namespace RenneLia.CommonEntities
{
    public class CommonEntityBase
    {
        public System.Guid BusinessId { get; set; }

        public System.Guid YearId { get; set; }

        public System.Guid UserId { get; set; }
    }
}
