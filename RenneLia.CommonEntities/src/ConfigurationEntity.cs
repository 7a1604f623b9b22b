/*
 * Holds one installation configuration record: an identifier, a system key, the install date and
 * version text.
 */
using System;
namespace RenneLia.CommonEntities
{
 
    public class ConfigurationEntity 
    {
        public short Id { get; set; }

        public System.Guid SystemKey { get; set; }

        public System.DateTime InstallDate { get; set; }

        public string Version { get; set; }
    }
}
