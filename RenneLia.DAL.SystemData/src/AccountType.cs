/*
 * Plain entity pairing a short AccountTypeId with its display name.
 */
namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class AccountType
	{
		public short AccountTypeId { get; set; }

		public string AccountTypeName { get; set; }
	}
}
