/*
 * Describes a built-in account by name and SystemDefinedId. GroupId places it in a
 * SystemAccountGroup, and BusinessTypeId places it in a BusinessType.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class SystemAccount
    {
        public string AccountName { get; set; }
        public short SystemDefinedId { get; set; }
        public System.Guid GroupId { get; set; }
        public short BusinessTypeId { get; set; }
    
        public virtual BusinessType BusinessType { get; set; }
        public virtual SystemAccountGroup SystemAccountGroup { get; set; }
    }
}
