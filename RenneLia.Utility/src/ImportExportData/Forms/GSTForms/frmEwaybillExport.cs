/*
 * Runs the e-way bill export for the chosen period through EWaybillExportOperations and returns
 * empty text, so the base dialog shows its plain completion message.
 */
using System;
using RenneLia.Utility.ImportExportData.Classes;

namespace RenneLia.Utility.ImportExportData.Forms.GSTForms
{
    /// <summary>
    /// Fills the "eWayBill" sheet of the bulk e-way bill workbook.
    /// </summary>
    public class frmEwaybillExport : frmGSTExportBase
    {
        /// <summary>
        /// Passes the title and ids to the base, which builds every field.
        /// </summary>
        public frmEwaybillExport(Guid businessId, Guid yearId, Guid userId)
            : base("E-Way Bill Export", businessId, yearId, userId)
        {
        }

        protected override string Export(DateTime startDate, DateTime endDate, string fileName)
        {
            new EWaybillExportOperations(startDate, endDate, fileName, businessId, yearId, userId).GenerateEWaybill();
            return string.Empty;
        }
    }
}
