/*
 * Holds the excise and dispatch details of one sale, linked by SalesId. These cover delivery and
 * dispatch references, order and payment terms, invoice and removal times, buyer name and address
 * lines, and excise registration fields.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class SalesExcise
    {
        public System.Guid SalesId { get; set; }
        public string DeliveryNoteNo { get; set; }
        public string DespatchDecNo { get; set; }
        public string DespatchThrough { get; set; }
        public string Destination { get; set; }
        public string VehicleNumber { get; set; }
        public string OrderNo { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public string TermsOfPayment { get; set; }
        /// <summary>
        /// Both times are nullable DateTime values rather than text.
        /// </summary>
        public Nullable<System.DateTime> DateTimeOfInvoice { get; set; }
        public Nullable<System.DateTime> DateTimeOfRemoval { get; set; }
        /// <summary>
        /// The buyer name and address are stored as text on this row, so later edits to other
        /// records don't change what was saved here.
        /// </summary>
        public string BuyerName { get; set; }
        public string BuyerAddress1 { get; set; }
        public string BuyerAddress2 { get; set; }
        public string BuyerAddress3 { get; set; }
        public string TinTaxNumber { get; set; }
        public string ExciseRegnNo { get; set; }
        public string Range { get; set; }
        public string Division { get; set; }
        public string Commisionrate { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual Sale Sale { get; set; }
    }
}
