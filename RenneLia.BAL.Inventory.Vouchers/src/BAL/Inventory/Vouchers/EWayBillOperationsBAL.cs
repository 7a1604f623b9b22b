/*
 * Lists e-way bill details for sales invoices and delivery challans inside a date range, and
 * records the e-way bill number and date on one detail row. Each method opens its own data context
 * with InitDataEntity in a using block and works through DataEntity.EWayBillDetails. The update
 * persists through the base SaveChanges, passing the calling method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RenneLia.CommonEntities;
using RenneLia.DAL.VoucherData.VoucherEntities;

namespace RenneLia.BAL.Inventory.Vouchers
{
    public class EWayBillOperationsBAL : RenneLia.BusinessLayer.VoucherBaseClass
    {

        public EWayBillOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        public List<EWayBillListEntity> GetEWayBillList(DateTime startDate, DateTime endDate)
        {
            
                using (InitDataEntity())
                {
                    // Sales rows match when their invoice falls in the current YearId and the
                    // inclusive date range. Challan rows must also fall in that year and range,
                    // and they match only while the number is an empty string or the date is null.
                    // A row with neither Sale nor DeliveryChallan matches neither side and is left
                    // out.
                    return DataEntity.EWayBillDetails.Where(w => (w.Sale != null && w.Sale.YearId == YearId && w.Sale.InvoiceDate >= startDate && w.Sale.InvoiceDate <= endDate) ||
                                                                    (w.DeliveryChallan != null && w.DeliveryChallan.YearId == YearId && w.DeliveryChallan.ChallanDate >= startDate && w.DeliveryChallan.ChallanDate <= endDate && (w.EWayBillNumber == "" || w.EWayDates == null)))
                        .Select(s => new EWayBillListEntity
                        {
                            EWayBillDate = s.EWayDates,
                            EWayBillNumber = s.EWayBillNumber,
                            ChallanId = s.ChallanId,
                            SalesId = s.SalesId,
                            DocumentNumber = s.AirWayBillNumber,
                            Mode = s.TransportModeTypeId,
                            Transporter = s.Account.AccountName,
                            AccountName = s.Sale != null ? s.Sale.Account.AccountName : s.DeliveryChallan.Account.AccountName,
                            TransactionType = s.Sale != null ? "Sales" : "Delivery Challan",
                            InvoiceDate = s.Sale != null ? s.Sale.InvoiceDate : s.DeliveryChallan.ChallanDate,
                            InvoiceNumber =  s.Sale != null ? s.Sale.InvoiceNumber : s.DeliveryChallan.ChallanNumber,
                            BillAmount = s.Sale != null ? s.Sale.GrandTotal : s.DeliveryChallan.GrandTotal
                        }).OrderBy(o => o.InvoiceDate).ToList();
                }
            
        }

        public void UpdateEWayBillNumber(Guid? salesId, Guid? challanId, string ewayBillNumber, DateTime? ewayBillDate)
        {
            using (InitDataEntity())
            {
                EWayBillDetail ewaybill;

                // When salesId has a value, challanId is ignored and the lookup is by sale only.
                if (salesId != null)
                {
                    // FirstOrDefault takes one row if several share the id.
                    ewaybill = DataEntity.EWayBillDetails.Where(w => w.SalesId == salesId).FirstOrDefault();
                }
                else
                {
                    ewaybill = DataEntity.EWayBillDetails.Where(w => w.ChallanId == challanId).FirstOrDefault();
                }

                // If no matching detail exists, nothing is changed or saved and no error is
                // raised.
                if (ewaybill != null)
                {
                    ewaybill.EWayBillNumber = ewayBillNumber;
                    ewaybill.EWayDates = ewayBillDate;
                    SaveChanges(MethodBase.GetCurrentMethod());
                }
            }
        }
    }
}
