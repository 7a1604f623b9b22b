/*
 * Stores one named colour for a business, with a reference back to its BusinessConfiguration.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class ColorMaster
    {
        public System.Guid ColorId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string ColorName { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
