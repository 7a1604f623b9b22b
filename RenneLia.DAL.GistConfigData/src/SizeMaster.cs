/*
 * Names one size for a business. SizeId is its key, and BusinessId links it to the
 * BusinessConfiguration reference.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class SizeMaster
    {
        public System.Guid SizeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string SizeName { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
