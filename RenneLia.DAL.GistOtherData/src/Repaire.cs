/*
 * Holds one Repaire record, with its lines in RepaireLineItems, which the constructor starts as an
 * empty set. It also has virtual references to an account, a business configuration and a voucher
 * type, which stay null until set.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Repaire
    {
        public Repaire()
        {
            this.RepaireLineItems = new HashSet<RepaireLineItem>();
        }
    
        public System.Guid RepaireId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string ReferenceNumber { get; set; }
        public System.DateTime ReceiveDate { get; set; }
        /// <summary>
        /// BuyerId always holds a Guid. Setting it does not load or change the Account reference,
        /// and setting Account does not change BuyerId.
        /// </summary>
        public System.Guid BuyerId { get; set; }
        public string Narration { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual ICollection<RepaireLineItem> RepaireLineItems { get; set; }
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
