/*
 * Pairs a field name with a column index, both settable.
 */
using System.Windows.Forms;

namespace RenneLia.Utility.ImportExportData.ExcelUserControls
{
    class FieldIndexEntity
    {
        public string FieldName { get; set; }
        public int ColumnIndex { get; set; }
    }
}
