/*
 * Salesman record with contact and address fields, an active flag and audit fields, plus the
 * mapped customers as SalesManBuyerMappingEntity items.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class SalesManEntity : InventoryBaseEntity
    {
        public Guid SalesManId { get; set; }
        public string PersonName { get; set; }
        public string Emailid { get; set; }
        public string ContactNo { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Narration { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Null until assigned. Each mapping repeats SalesManId, which nothing here keeps equal to
        /// this record's id.
        /// </summary>
        public ICollection<SalesManBuyerMappingEntity> SalesManBuyerMappings { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
