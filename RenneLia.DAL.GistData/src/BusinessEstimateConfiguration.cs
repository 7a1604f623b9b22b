/*
 * Holds one business's estimate switch and password string, keyed by BusinessId alone, with a
 * reference back to that business.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class BusinessEstimateConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool EnableEstimateOption { get; set; }
        public string EstimatePassword { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
