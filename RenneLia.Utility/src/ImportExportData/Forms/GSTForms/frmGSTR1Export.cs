/*
 * Adds two turnover fields below the common fields and runs the GSTR-1 export with them. It then
 * reports how many rows the operations class counted as lacking a state in each section, or
 * lacking a unit or HSN.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.Utility.ImportExportData.Classes.GSTROperations;

namespace RenneLia.Utility.ImportExportData.Forms.GSTForms
{
    /// <summary>
    /// Fills the GSTR-1 workbook and writes the return's JSON file beside it.
    /// </summary>
    public class frmGSTR1Export : frmGSTExportBase
    {
        private readonly NumericUpDown txtPreviousYearGrossTotal;
        private readonly NumericUpDown txtCurrentYearTotal;

        public frmGSTR1Export(Guid businessId, Guid yearId, Guid userId)
            : base("GSTR-1 Export", businessId, yearId, userId)
        {
            // Each label sits 3 px below its field's top to line up with the field's text, and the
            // second pair is 30 px lower than the first.
            this.Controls.Add(new Label { Text = "Gross Turnover (previous year)", Location = new Point(12, ExtraTop + 3), AutoSize = true });
            // DecimalPlaces 0 keeps the entry whole, so the cast to long in Export drops no
            // fraction.
            this.txtPreviousYearGrossTotal = new NumericUpDown { Location = new Point(220, ExtraTop), Width = 160, Maximum = decimal.MaxValue, DecimalPlaces = 0 };
            this.Controls.Add(this.txtPreviousYearGrossTotal);
            this.Controls.Add(new Label { Text = "Gross Turnover (April-June)", Location = new Point(12, ExtraTop + 33), AutoSize = true });
            this.txtCurrentYearTotal = new NumericUpDown { Location = new Point(220, ExtraTop + 30), Width = 160, Maximum = decimal.MaxValue, DecimalPlaces = 0 };
            this.Controls.Add(this.txtCurrentYearTotal);
        }

        protected override string Export(DateTime startDate, DateTime endDate, string fileName)
        {
            var operations = new GSTR1ExportOperations(startDate, endDate, fileName, businessId, yearId, userId,
                (long)this.txtPreviousYearGrossTotal.Value, (long)this.txtCurrentYearTotal.Value);
            operations.GenerateGSRTR1();
            // The counters are read only after GenerateGSRTR1 returns. If it throws, this text is
            // skipped and the base dialog shows the error instead.
            return string.Format("Export completed.{0}Rows without state: B2B {1}, B2CL {2}, B2CS {3}, CDNR {4}, CDNUR {5}. Rows without unit: {6}, without HSN: {7}.",
                Environment.NewLine, operations.MissingB2BState, operations.MissingB2CLState, operations.MissingB2CSState,
                operations.MissingCDNRState, operations.MissingCDNURState, operations.MissingUnit, operations.MissingHSN);
        }
    }
}
