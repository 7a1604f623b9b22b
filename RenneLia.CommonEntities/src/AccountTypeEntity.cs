/*
 * Holds one account type as a short identifier paired with a display name.
 */
namespace RenneLia.CommonEntities
{
    public class AccountTypeEntity 
    {
        public short AccountTypeId { get; set; }

        public string AccountTypeName { get; set; }
    }
}
