/*
 * Stores despatch, order, buyer and excise registration details for a single sale, linked to it by
 * SalesId with a Sale reference.
 */
using System;

namespace RenneLia.DAL.GistData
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
        /// The invoice and removal times are nullable DateTimes, so each may be absent, and nothing
        /// here orders one before the other.
        /// </summary>
        public Nullable<System.DateTime> DateTimeOfInvoice { get; set; }
        public Nullable<System.DateTime> DateTimeOfRemoval { get; set; }
        /// <summary>
        /// Buyer name and three address lines are free text held apart from the sale's
        /// SalesAccountAddress, and nothing in this class copies them from other records.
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
