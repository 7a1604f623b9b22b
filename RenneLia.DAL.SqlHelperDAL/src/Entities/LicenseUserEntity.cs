namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// The saved licence login (table LicenseUser); UserPassword is the decrypted text.
    /// </summary>
    public class LicenseUserEntity
    {
        public string UserId { get; set; }
        public string UserPassword { get; set; }
    }
}
