/*
 * Holds one salesman record for a business: an id, contact and address text, an active flag and
 * optional audit stamps. It also links to its business configuration and to the sales, sale lines,
 * vouchers and voucher lines that reference it. All four collections start empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SalesMan
    {
        /// <summary>
        /// Every collection is created empty, so callers can add to them at once without a null
        /// check. A collection stays null only if a caller assigns null later.
        /// </summary>
        public SalesMan()
        {
            SalesLineItems = new HashSet<SalesLineItem>();
            VoucherLineItems = new HashSet<VoucherLineItem>();
            Vouchers = new HashSet<Voucher>();
            Sales = new HashSet<Sale>();
        }

        public Guid SalesManId { get; set; }
        public Guid BusinessId { get; set; }
        public string PersonName { get; set; }
        public string Emailid { get; set; }
        public string ContactNo { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Narration { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// The audit stamps are nullable and stay null until something sets them; nothing in this
        /// class fills them.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }

        /// <summary>
        /// BusinessId and this reference are separate properties. Setting one does not change the
        /// other.
        /// </summary>
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
    }
}
