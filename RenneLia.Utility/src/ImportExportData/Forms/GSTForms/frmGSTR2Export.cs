/*
 * Runs the GSTR-2 export for the period. It reports the operations class's counts of rows lacking
 * a state in the B2B, CDNR and CDNUR sections, and of rows lacking a unit or HSN.
 */
using System;
using RenneLia.Utility.ImportExportData.Classes.GSTROperations;

namespace RenneLia.Utility.ImportExportData.Forms.GSTForms
{
    /// <summary>
    /// Fills the GSTR-2 workbook.
    /// </summary>
    public class frmGSTR2Export : frmGSTExportBase
    {
        public frmGSTR2Export(Guid businessId, Guid yearId, Guid userId)
            : base("GSTR-2 Export", businessId, yearId, userId)
        {
        }

        protected override string Export(DateTime startDate, DateTime endDate, string fileName)
        {
            var operations = new GSTR2ExportOperations(startDate, endDate, fileName, businessId, yearId, userId);
            operations.GenerateGSRTR2();
            // Read only after GenerateGSRTR2 returns; a throw there skips this text, and the base
            // dialog shows the error.
            return string.Format("Export completed.{0}Rows without state: B2B {1}, CDNR {2}, CDNUR {3}. Rows without unit: {4}, without HSN: {5}.",
                Environment.NewLine, operations.MissingB2BState, operations.MissingCDNRState, operations.MissingCDNURState,
                operations.MissingUnit, operations.MissingHSN);
        }
    }
}
