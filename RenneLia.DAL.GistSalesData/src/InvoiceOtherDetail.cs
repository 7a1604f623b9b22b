/*
 * Holds extra invoice details for one sale, such as transport, order, dispatch and payment
 * references, as text and dates tied to the sale by SalesId. A Sale keeps these rows in its
 * InvoiceOtherDetails collection, so one sale may carry more than one.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class InvoiceOtherDetail
    {
        public System.Guid Id { get; set; }
        public Nullable<System.Guid> SalesId { get; set; }
        /// <summary>
        /// PurchaseId is nullable like SalesId, but it has no reference property here; only the
        /// Sale link can be navigated from this class.
        /// </summary>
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
        public string IssueTime { get; set; }
        public string RGNumber { get; set; }
        public string TimeRemoval { get; set; }
        public string Remark { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string Station { get; set; }
        public string DeliveryNote { get; set; }
        public string ModePayment { get; set; }
        public string SupplierRefNumber { get; set; }
        public string OtherReferences { get; set; }
        public string DispatchDocument { get; set; }
        public Nullable<System.DateTime> DispatchDate { get; set; }
        public string Destination { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
