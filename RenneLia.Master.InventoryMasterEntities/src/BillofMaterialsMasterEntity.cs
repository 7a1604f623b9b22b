/*
 * Bill-of-materials data: a BOMMasterEntity header names a finished product, a quantity, a unit
 * and a godown, and holds its component lines as BOMProductEntity items in BOMProducts. Each line
 * repeats the parent's BOMId and can be flagged as a by-product.
 */
using System;
using System.Collections.Generic;


namespace RenneLia.Master.InventoryMasterEntities
{
    public class BOMMasterEntity
    {
        public Guid BOMId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid FinishProductId { get; set; }
        public string FinishProductName { get; set; }
        public string BOMName { get; set; }
        public decimal Quantity { get; set; }
        public Guid UnitId { get; set; }
        public string UnitName { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? UpdatedBy { get; set; }
        public bool IsActive { get; set; }
        public Guid GodownId { get; set; }
        public String GodownName { get; set; }
        /// <summary>
        /// Null until assigned, because no constructor creates the list, so callers must set it
        /// before adding lines.
        /// </summary>
        public List<BOMProductEntity> BOMProducts { get; set; }
    }

    public class BOMProductEntity
    {
        public Guid Id { get; set; }
        public Guid BOMId { get; set; }
        /// <summary>
        /// An Int16, so sequence values can go up to 32767.
        /// </summary>
        public Int16 SequenceNumber { get; set; }
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public decimal Quantity { get; set; }
        public decimal Rate { get; set; }
        /// <summary>
        /// Stored as given, since nothing here computes it from Quantity and Rate, so the three can
        /// disagree.
        /// </summary>
        public decimal Amount { get; set; }
        public Guid UnitId { get; set; }
        public string UnitName { get; set; }
        public bool IsByProduct { get; set; }
        public Guid GodownId { get; set; }
        public string GodownName { get; set; }
        public string QuantityFormat { get; set; }
    }
}
