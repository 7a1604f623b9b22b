/*
 * Search result row pairing one serial number with its product and batch ids, product name, batch
 * number and barcode.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class SerialNumberSearchEntity : InventoryBaseEntity
    {
        public Guid ProductId { get; set; }
        public Guid SerialId { get; set; }
        public Guid BatchId { get; set; }
        public string BatchNumber { get; set; }
        public string ProductName { get; set; }
        public string SerialNumber { get; set; }
        public string Barcode { get; set; }
    }
}
