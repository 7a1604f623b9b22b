/*
 * Holds one business's estimate settings: an enable flag, an estimate password string and a flag
 * that marks the business as deleted, with a reference back to BusinessConfiguration.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class BusinessEstimateConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool EnableEstimateOption { get; set; }
        public string EstimatePassword { get; set; }
        public bool IsBusinessDeleted { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
