namespace RenneLia.Utility.UpgradeDatabase
{
    /// <summary>
    /// One upgrade script: Version is the program version it brings the database to, in the joined
    /// Major, Minor and Build digit form ("600" for 6.0.0); DBScript is its SQL, GO-separated.
    /// </summary>
    public class UpgradeDatabaseEntity
    {
        public long Version { get; set; }

        public string DBScript { get; set; }
    }
}
