/*
 * One item received for repair, tracking batch, quantity, due date and remark, then the repair
 * outcome fields.
 */
using System;

namespace RenneLia.DAL.GistData
{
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
        /// IsRepaired is independent of the nullable outcome fields below; the class does not
        /// require them once it is true, nor clear them when false.
        /// </summary>
        public bool IsRepaired { get; set; }
        public Nullable<short> RepaireTypeId { get; set; }
        public Nullable<decimal> RepaireCharges { get; set; }
        public Nullable<System.DateTime> RepaireDate { get; set; }
        public Nullable<decimal> RepaireQuantity { get; set; }
        public string FinalRepaireRemark { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual Repaire Repaire { get; set; }
        public virtual RepaireType RepaireType { get; set; }
    }
}
