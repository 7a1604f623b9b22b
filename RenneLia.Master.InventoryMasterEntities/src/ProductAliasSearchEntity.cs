/*
 * Search result row joining an alias to its product's name and to one batch's number, barcode and
 * BatchId.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductAliasSearchEntity : InventoryBaseEntity
    {
        public Guid Id { get; set; }
        public Guid ProductId { get; set; }
        public string Alias { get; set; }
        public string ProductName { get; set; }
        public string BatchNumber { get; set; }
        public string BarCode { get; set; }
        public Guid BatchId { get; set; }
    }
}
