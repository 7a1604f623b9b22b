/*
 * Holds e-way bill and transport details for a delivery challan or a sale. It records the
 * transport account, vehicle or air waybill number, dates, distance and an export flag.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;

    public class EWayBillDetail
    {
        public System.Guid Id { get; set; }
        /// <summary>
        /// ChallanId and SalesId are both nullable, and nothing here forces exactly one of them to
        /// be set.
        /// </summary>
        public Nullable<System.Guid> ChallanId { get; set; }
        public Nullable<System.Guid> SalesId { get; set; }
        public short TransportSubTypeId { get; set; }
        public short TransportModeTypeId { get; set; }
        public string EWayBillNumber { get; set; }
        public Nullable<System.DateTime> EWayDates { get; set; }
        public System.Guid TransportAccountId { get; set; }
        public string TransportId { get; set; }
        public string VehicleNumber { get; set; }
        public string AirWayBillNumber { get; set; }
        public Nullable<System.DateTime> Dated { get; set; }
        public Nullable<decimal> Distance { get; set; }
        /// <summary>
        /// IsExported defaults to false in a new instance.
        /// </summary>
        public bool IsExported { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual DeliveryChallan DeliveryChallan { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
