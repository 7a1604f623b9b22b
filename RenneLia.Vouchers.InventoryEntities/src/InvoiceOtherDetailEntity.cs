/*
 * Holds a loose set of optional text, dates and one amount: every field except Id is a string or
 * nullable, so any subset can be filled. The link to its voucher goes through two nullable ids
 * rather than an object reference, and this class does not stop both, or neither, from being set.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Dispatch, order and transport details printed on a sales or purchase invoice; SalesId or
    /// PurchaseId says which one it belongs to.
    /// </summary>
    public class InvoiceOtherDetailEntity
    {
        public Guid Id { get; set; }
        public Guid? SalesId { get; set; }
        public Guid? PurchaseId { get; set; }
        public string AgainstForm { get; set; }
        public string FormNumber { get; set; }
        public string OrderNumber { get; set; }
        public DateTime? OrderDate { get; set; }
        public string Transport { get; set; }
        public string VehicleNumber { get; set; }
        public string Certificate { get; set; }
        public string LRNumber { get; set; }
        public DateTime? LRDate { get; set; }
        /// <summary>
        /// IssueTime and TimeRemoval are strings, not DateTime values, so their format is whatever
        /// the caller writes.
        /// </summary>
        public string IssueTime { get; set; }
        public string RGNumber { get; set; }
        public string TimeRemoval { get; set; }
        public string Remark { get; set; }
        public decimal? Amount { get; set; }
        public string Station { get; set; }
        public string DeliveryNote { get; set; }
        public string ModePayment { get; set; }
        public string SupplierRefNumber { get; set; }
        public string OtherReferences { get; set; }
        public string DispatchDocument { get; set; }
        public DateTime? DispatchDate { get; set; }
        public string Destination { get; set; }
        public DateTime? ChallanDate { get; set; }
        public string ChallanNumber { get; set; }
    }
}
