/*
 * Totals GSTR-3B section rows from the base class. Each method fetches detail rows with its own
 * GetGSTR3B…Information call and sums them by Particulars; section 3.2 is also split by StateName.
 */
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    public partial class GSTR3BReportBAL: BusinessLayer.ReportBaseClass
    {
        /// <summary>
        /// The user, business and year ids go straight to ReportBaseClass; nothing else is set up
        /// here.
        /// </summary>
        public GSTR3BReportBAL(Guid userId,Guid businessId,Guid yearId)
            :base(userId, businessId, yearId)
        {
            
        }

        #region GSTR3B Reports


        

        public List<GSTR3B_31_Entity> GetGSTR3B31InformationGroup(GSTR3B_31_Entity gSTR3B_31_Entity)
        {
            // The result has one row per Particulars value, with Cess, CGST, IGST, SGST and
            // taxable values summed; other fields stay unset. Example: two rows under one
            // Particulars with IGSTTaxValue 90 and 10 give one row of 100.
            var group = GetGSTR3B31Information(gSTR3B_31_Entity)
                            .GroupBy(g => new { g.Particulars })
                            .Select(s => new GSTR3B_31_Entity
                            {
                                Particulars = s.Key.Particulars,
                                Cess = s.Sum(m => m.Cess),
                                CGSTTaxValue = s.Sum(m => m.CGSTTaxValue),
                                IGSTTaxValue = s.Sum(m => m.IGSTTaxValue),
                                SGSTTaxValue = s.Sum(m => m.SGSTTaxValue),
                                TotalTaxableValue = s.Sum(m => m.TotalTaxableValue)
                            }).ToList();
            return group;
        }

        public List<GSTR3B_32_Entity> GetGSTR3B32InformationGroup(GSTR3B_32_Entity gSTR3B_32_Entity)
        {
            // Grouping is by Particulars and StateName, so one Particulars appears once per state.
            // Only IGSTTaxValue and TotalTaxableValue are summed.
            var group = GetGSTR3B32Information(gSTR3B_32_Entity)
                            .GroupBy(g => new { g.Particulars, g.StateName })
                            .Select(s => new GSTR3B_32_Entity
                            {
                                Particulars = s.Key.Particulars,
                                StateName = s.Key.StateName,
                                IGSTTaxValue = s.Sum(m => m.IGSTTaxValue),
                                TotalTaxableValue = s.Sum(m => m.TotalTaxableValue)
                            }).ToList();
            return group;
        }

        public List<GSTR3B_4_Entity> GetGSTR3B4InformationGroup(GSTR3B_4_Entity gSTR3B_4_Entity)
        {
            // The same five totals as the 3.1 grouping are summed, per Particulars only.
            var group = GetGSTR3B4Information(gSTR3B_4_Entity)
                            .GroupBy(g => new { g.Particulars})
                            .Select(s => new GSTR3B_4_Entity
                            {
                                Particulars = s.Key.Particulars,
                                Cess = s.Sum(m => m.Cess),
                                CGSTTaxValue = s.Sum(m => m.CGSTTaxValue),
                                IGSTTaxValue = s.Sum(m => m.IGSTTaxValue),
                                SGSTTaxValue = s.Sum(m => m.SGSTTaxValue),
                                TotalTaxableValue = s.Sum(m => m.TotalTaxableValue)
                            }).ToList();
            return group;
        }


        #endregion

    }
}
