/*
 * Stores EWayBill and transport details for a shipment, linked to a delivery challan, a sale, or
 * both, because ChallanId and SalesId are separately nullable and nothing here requires exactly
 * one. The transport party is a required account, and IsExported flags records already exported.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public class EWayBillDetail
    {
        public System.Guid Id { get; set; }
        public Nullable<System.Guid> ChallanId { get; set; }
        public Nullable<System.Guid> SalesId { get; set; }
        public short TransportSubTypeId { get; set; }
        public short TransportModeTypeId { get; set; }
        public string EWayBillNumber { get; set; }
        public Nullable<System.DateTime> EWayDates { get; set; }
        /// <summary>
        /// TransportAccountId is non-nullable, while the EWayBill number, dates and distance may
        /// all be empty.
        /// </summary>
        public System.Guid TransportAccountId { get; set; }
        public string TransportId { get; set; }
        public string VehicleNumber { get; set; }
        public string AirWayBillNumber { get; set; }
        public Nullable<System.DateTime> Dated { get; set; }
        public Nullable<decimal> Distance { get; set; }
        public bool IsExported { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual DeliveryChallan DeliveryChallan { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
