using RenneLia.Utility.ImportExcelData;

namespace RenneLia.Utility.ImportExportExcelData.ExcelUserControls
{
    /// <summary>
    /// The Export To Excel window of frmExportMain: the Excel export wizard (the buyers or suppliers
    /// written to a new workbook) for the company frmExportMain was opened for.
    /// </summary>
    public class frmExcelExportDataWizard : frmExcelExportWizard
    {
        public frmExcelExportDataWizard()
            : base(Program.SelectedCompany)
        {
        }
    }
}
