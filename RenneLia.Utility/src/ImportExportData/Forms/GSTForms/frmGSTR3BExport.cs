/*
 * Runs the GSTR-3B export for the period with no extra fields, and its empty return makes the base
 * dialog show its plain completion message.
 */
using System;
using RenneLia.Utility.ImportExportData.Classes.GSTROperations;

namespace RenneLia.Utility.ImportExportData.Forms.GSTForms
{
    /// <summary>
    /// Fills the "GSTR-3B" sheet of the GSTR-3B workbook.
    /// </summary>
    public class frmGSTR3BExport : frmGSTExportBase
    {
        public frmGSTR3BExport(Guid businessId, Guid yearId, Guid userId)
            : base("GSTR-3B Export", businessId, yearId, userId)
        {
        }

        protected override string Export(DateTime startDate, DateTime endDate, string fileName)
        {
            // Any failure reaches the base dialog as an exception.
            new GSTR3BExportOperations(startDate, endDate, fileName, businessId, yearId, userId).GenerateGSRTR3B();
            return string.Empty;
        }
    }
}
