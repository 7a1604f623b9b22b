/*
 * Holds one component line of a BOMMaster, tied to it by BOMId, with its product, decimal
 * quantity, unit, godown and an IsByProduct flag.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class BOMProduct
    {
        public System.Guid Id { get; set; }
        public System.Guid BOMId { get; set; }
        /// <summary>
        /// SequenceNumber is a short giving the line's position within its header.
        /// </summary>
        public short SequenceNumber { get; set; }
        public System.Guid ProductId { get; set; }
        public decimal Quantity { get; set; }
        public System.Guid UnitId { get; set; }
        public bool IsByProduct { get; set; }
        public System.Guid GodownId { get; set; }
    
        public virtual BOMMaster BOMMaster { get; set; }
    }
}
