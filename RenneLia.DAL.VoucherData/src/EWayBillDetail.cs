/*
 * Holds transport and e-way bill data for either a challan or a sale, each through its own
 * nullable key (ChallanId, SalesId) and reference. Nothing here requires exactly one of the two to
 * be set. TransportAccountId is a required Guid, with a separate Account reference. Distance and
 * both dates are nullable, and IsExported defaults to false.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class EWayBillDetail
    {
        public System.Guid Id { get; set; }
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
        public bool IsExported { get; set; }

        public virtual Account Account { get; set; }
        public virtual DeliveryChallan DeliveryChallan { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
