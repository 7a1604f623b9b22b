/*
 * Links a salesman to a customer account, with an active flag and the account's name.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class SalesManBuyerMappingEntity
    {
        public Guid SalesManId { get; set; }
        public Guid CustomerId { get; set; }
        public bool IsActive { get; set; }
        public string AccountName { get; set; }
    }
}
