/*
 * Holds supplementary reference fields for a sale or a purchase: order, transport, vehicle,
 * dispatch, delivery, payment and remark details. These are mostly free text, with a few nullable
 * dates and an optional Amount. It attaches through SalesId and Sale or through PurchaseId and
 * Purchase. Both keys are nullable and nothing here requires exactly one of them. With no
 * constructor, both references start null.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class InvoiceOtherDetail
    {
        public System.Guid Id { get; set; }
        public Nullable<System.Guid> SalesId { get; set; }
        public Nullable<System.Guid> PurchaseId { get; set; }
        public string AgainstForm { get; set; }
        public string FormNumber { get; set; }
        public string OrderNumber { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public string Transport { get; set; }
        public string VehicleNumber { get; set; }
        public string Certificate { get; set; }
        public string LRNumber { get; set; }
        public Nullable<System.DateTime> LRDate { get; set; }
        /// <summary>
        /// IssueTime and TimeRemoval are strings, not DateTime, so no parsing or format check
        /// happens here.
        /// </summary>
        public string IssueTime { get; set; }
        public string RGNumber { get; set; }
        public string TimeRemoval { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Nullable, so a missing amount is null rather than 0.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public string Station { get; set; }
        public string DeliveryNote { get; set; }
        public string ModePayment { get; set; }
        public string SupplierRefNumber { get; set; }
        public string OtherReferences { get; set; }
        public string DispatchDocument { get; set; }
        public Nullable<System.DateTime> DispatchDate { get; set; }
        public string Destination { get; set; }
    
        public virtual Purchase Purchase { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
