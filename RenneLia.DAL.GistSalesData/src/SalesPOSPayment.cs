/*
 * Holds one payment toward a sale: its pay mode, sequence number, account, optional reference and
 * amount paid. It also refers to the related Account and Sale objects.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class SalesPOSPayment
    {
        public Guid SalesId { get; set; }
        public short PayModeId { get; set; }
        public int SequenceNumber { get; set; }
        public Guid AccountId { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Null when no reference date is recorded.
        /// </summary>
        public DateTime? ReferenceDate { get; set; }
        public decimal AmountPaid { get; set; }

        public virtual Account Account { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
