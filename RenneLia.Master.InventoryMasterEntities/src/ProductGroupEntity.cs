/*
 * Product group record that can nest under a parent through the nullable ParentGroupId. It carries
 * the parent's name, a system-defined flag, and an optional default HSN code and tax rate.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductGroupEntity : InventoryBaseEntity
    {
        public Guid GroupId { get; set; }
        public string GroupName { get; set; }
        public Guid? ParentGroupId { get; set; }
        public bool IsSystemDefined { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public string ParentGroupName { get; set; }
        public String DefaultHSNCode { get; set; }
        public Decimal? DefaultTaxRate { get; set; }
    }
}
