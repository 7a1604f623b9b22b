/*
 * Maps an account name and system-defined id to an account group and a business type, with
 * references to both. It holds no collections.
 */
using System;

namespace RenneLia.DAL.GistData
{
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
