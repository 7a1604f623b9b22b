/*
 * Holds the e-way bill and transport details for one document, which may be linked to a challan, a
 * sale or both through the nullable ChallanId and SalesId, together with transport mode and sub
 * type, transporter, vehicle, air way bill, distance and an export flag.
 */
using System;

namespace RenneLia.CommonEntities
{
    public class EWaybillDetailEntity
    {
        public Guid? ChallanId { get; set; }

        public Guid? SalesId { get; set; }

        public short TransportSubTypeId { get; set; }

        public short TransportModeTypeId { get; set; }

        public string EWayBillNumber { get; set; }

        public DateTime? EWayDates { get; set; }

        public Guid TransportAccountId { get; set; }

        public string TransportId { get; set; }

        public string VehicleNumber { get; set; }

        public string AirWayBillNumber { get; set; }

        public DateTime? Dated { get; set; }

        public decimal? Distance { get; set; }

		public bool IsExported { get; set; }

    }
}
