/*
 * Names one unit for a business, with BusinessId linking to BusinessConfiguration. Its nullable
 * audit stamps are not filled in by anything in this class.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class Unit
    {
        public System.Guid UnitId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string UnitName { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
