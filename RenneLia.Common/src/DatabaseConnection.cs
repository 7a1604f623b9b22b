/*
 * Carries one database connection's settings: provider and authentication type enums from
 * RegistryOperations, host, credentials and database name; no logic.
 */
using Microsoft.Win32;

namespace RenneLia.Common
{
    public class DatabaseConnection
    {
        public RegistryOperations.AuthenticationType AuthenticationType { get; set; }
        public RegistryOperations.DatabaseProvider DatabaseProvider { get; set; }
        public string HostName { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public string DatabaseName { get; set; }
    }
}
