/*
 * Holds extra invoice details such as form, order, transport, vehicle, LR and RG entries, with a
 * remark, an optional amount and a station. It carries nullable sale and purchase ids alongside
 * Sale and Purchase references.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class InvoiceOtherDetail
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// Both ids are nullable, so as far as this class goes a row may refer to a sale, a
        /// purchase, both or neither.
        /// </summary>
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
        public string IssueTime { get; set; }
        public string RGNumber { get; set; }
        public string TimeRemoval { get; set; }
        public string Remark { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string Station { get; set; }
        
        public virtual Purchase Purchase { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
