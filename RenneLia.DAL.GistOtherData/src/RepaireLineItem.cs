/*
 * Holds one line of a Repaire: the quantity and due date, then optional RepaireTypeId,
 * RepaireCharges, RepaireDate and RepaireQuantity values that can stay unset.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    
    public partial class RepaireLineItem
    {
        public System.Guid Id { get; set; }
        public long SequenceNumber { get; set; }
        public System.Guid RepaireId { get; set; }
        public System.Guid BatchId { get; set; }
        public decimal Quantity { get; set; }
        public System.DateTime DueDate { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// IsRepaired is a separate flag. Nothing here sets it from RepaireDate or RepaireQuantity,
        /// so callers must keep them consistent.
        /// </summary>
        public bool IsRepaired { get; set; }
        public Nullable<short> RepaireTypeId { get; set; }
        public Nullable<decimal> RepaireCharges { get; set; }
        public Nullable<System.DateTime> RepaireDate { get; set; }
        public Nullable<decimal> RepaireQuantity { get; set; }
        public string FinalRepaireRemark { get; set; }
    
        public virtual Repaire Repaire { get; set; }
        public virtual RepaireType RepaireType { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
    }
}
