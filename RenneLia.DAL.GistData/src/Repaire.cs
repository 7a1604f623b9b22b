/*
 * Holds the header of a repair receipt for one business and year: voucher type, reference, receive
 * date, buyer and narration, with its repair lines. The constructor starts that line collection
 * empty so lines can be added without a null check.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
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
        /// BuyerId sits beside the single Account reference; nothing here keeps the two in step.
        /// </summary>
        public System.Guid BuyerId { get; set; }
        public string Narration { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<RepaireLineItem> RepaireLineItems { get; set; }
    }
}
