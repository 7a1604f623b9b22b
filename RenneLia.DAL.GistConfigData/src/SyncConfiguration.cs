/*
 * Stores sync settings under a registration key: whether sync is on, its frequency, and whether to
 * continue after an error.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class SyncConfiguration
    {
        public System.Guid RegistrationKey { get; set; }
        public bool EnableSync { get; set; }
        public short SyncFrequency { get; set; }
        public bool ContinueOnError { get; set; }
    }
}
