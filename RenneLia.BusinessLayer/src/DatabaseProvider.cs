namespace RenneLia.DAL
{
    /// <summary>
    /// Values of ConnectionInfo.DatabaseProvider; the same numbers as RegistryOperations.DatabaseProvider.
    /// </summary>
    public enum DatabaseProvider
    {
        SqlServer = 1,
        SqlServerCompact = 2
    }
}
