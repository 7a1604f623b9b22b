/*
 * Stores a designation of one business by code and name, with a reference back to that business.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class DesignationMaster
    {
        public System.Guid DesignationId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string DesignationCode { get; set; }
        public string DesignationName { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
