/*
 * Names an alert type by TypeId and TypeName and refers to at most one AlertConfig.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class AlertConfigType
    {
        public string TypeName { get; set; }
        public short TypeId { get; set; }
    
        public virtual AlertConfig AlertConfig { get; set; }
    }
}
