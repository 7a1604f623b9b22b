/*
 * Models a named group of businesses. Each child row records its parent group and whether products
 * and debtors/creditors are shared.
 */
namespace RenneLia.BusinessEntities
{
    using System;
    using System.Collections.Generic;

    public class BusinessGroupEntity
    {
        public Guid BusinessGroupId { get; set; }
        public string BusinessGroupName { get; set; }
        /// <summary>
        /// Stays null until a list is assigned.
        /// </summary>
        public List<BusinessGroupChildEntity> BusinessGroupChilds { get; set; }
    }

    public class BusinessGroupChildEntity
    {
        public Guid BusinessId { get; set; }
        public Guid ParentBusinessGroupId { get; set; }
        public bool ShareProduct { get; set; }
        public bool ShareDebtorsCreditors { get; set; }
    }
}
