/*
 * Builds dashboard sales totals per state for the current BusinessId, once per financial year and
 * once per month within a chosen year. Each method joins sales to states through the state on the
 * sale's account address and sums GrandTotal per group. It then joins those sums to the business's
 * financial years in memory to add a "start - end" year label. Both methods run inside a using
 * block on InitDataEntity and call ToList before the block ends, so the caller gets filled lists.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;

using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ReportEntity;

#endregion

namespace RenneLia.BAL.Reports
{
    public partial class DashboardReportBAL : ReportBaseClass
    {
        public List<DashboardStateSalesYealyEntity> GetStateWiseYearlySales()
        {
            using (InitDataEntity())
            {
                // This is an inner join, so a sale whose address StateId has no matching States
                // row is left out of every total.
                var query1 = from s in DataEntity.Sales
                            where s.BusinessId == BusinessId                            
                            join st in DataEntity.States on s.SalesAccountAddress.StateId equals st.StateId

                            select new DashboardStateSalesYealyEntity()
                            {
                                YearId = s.YearId,                                
                                StateId = st.StateId,
                                StateName = st.StateName,
                                TotalAmount = s.GrandTotal
                            };

                // Grouping by year and state sums GrandTotal for each pair; for example, sales of
                // 1000 and 250 in one state and year give one row of 1250.
                var query2 = from g in query1
                            group g by new { g.YearId, g.StateId, g.StateName } into ss
                            select new
                            {
                                ss.Key.YearId,
                                SalesAmount = ss.Sum(m => m.TotalAmount),                                
                                ss.Key.StateId,
                                ss.Key.StateName
                            };
                
                // Financial years are loaded for this business only and joined in memory, so a
                // group whose YearId matches none of them is dropped. The label uses calendar
                // years, so a year from April 2023 to March 2024 reads "2023 - 2024".
                return (from y in DataEntity.FinancialYears.Where(w=>w.BusinessId == BusinessId).ToList()
                        join s in query2.ToList() on y.YearId equals s.YearId
                        select new DashboardStateSalesYealyEntity()
                        {
                            Year = String.Format("{0} - {1}", y.YearStart.Year, y.YearEnd.Year),
                            YearId = y.YearId,
                            TotalAmount = s.SalesAmount,
                            StateName=s.StateName,
                            StateId=s.StateId
                        }).ToList();
            }            
        }



        public List<DashboardStateSalesMonthlyEntity> GetStateWiseMonthlySales(Guid yearId)
        {
            using (InitDataEntity())
            {
                // Filtering on yearId here means the result holds at most one financial year, and
                // it is empty when yearId is not one of this business's years.
                var query1 = from s in DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.YearId == yearId)
                             
                             join st in DataEntity.States on s.SalesAccountAddress.StateId equals st.StateId

                             select new
                             {
                                 s.YearId,
                                 s.InvoiceDate,                                 
                                 st.StateId,
                                 st.StateName,
                                 TotalAmount = s.GrandTotal
                             };

                // query1 is loaded first, so the month is read from InvoiceDate in memory;
                // invoices dated 5 April and 20 April both get MonthId 4.
                var query2 = from s in query1.ToList()
                             select new DashboardStateSalesMonthlyEntity
                             {
                                 YearId = s.YearId,                                 
                                 MonthId = s.InvoiceDate.Month,                                 
                                 StateId = s.StateId,
                                 StateName = s.StateName,
                                 TotalAmount = s.TotalAmount
                             };


                // This grouping runs in memory, so two April invoices of 1000 and 500 in one state
                // become one row of 1500.
                var query3 = from g in query2
                             group g by new { g.YearId, g.Month, g.MonthId, g.StateId, g.StateName } into ss
                             select new
                             {
                                 ss.Key.YearId,
                                 ss.Key.MonthId,
                                 ss.Key.Month,
                                 SalesAmount = ss.Sum(m => m.TotalAmount),
                                 ss.Key.StateId,
                                 ss.Key.StateName
                             };
                             

                // The month name and OrderSequence come from SystemMonths, matched on MonthId, and
                // a month with no SystemMonths row is dropped. MonthOrder copies OrderSequence so
                // that callers get the month order SystemMonths defines.
                return (from y in DataEntity.FinancialYears.Where(w => w.BusinessId == BusinessId).ToList()
                        join s in query3.ToList() on y.YearId equals s.YearId
                        join m in DataEntity.SystemMonths on s.MonthId equals m.MonthId
                        select new DashboardStateSalesMonthlyEntity()
                        {
                            Year = String.Format("{0} - {1}", y.YearStart.Year, y.YearEnd.Year),
                            YearId = y.YearId,
                            MonthId = (int)m.MonthId,
                            Month = m.MonthName,
                            TotalAmount = s.SalesAmount,
                            StateName = s.StateName,
                            StateId = s.StateId,
                            MonthOrder=m.OrderSequence
                        }).ToList();
            }
        }
    }
}
