// Stands in for SpreadsheetLight's SLWorksheetStatistics: the 1-based bounds of a worksheet's
// used cells, as SLDocument.GetWorksheetStatistics reports them.
namespace SpreadsheetLight
{
    public class SLWorksheetStatistics
    {
        internal SLWorksheetStatistics(int startRowIndex, int startColumnIndex, int endRowIndex, int endColumnIndex)
        {
            StartRowIndex = startRowIndex;
            StartColumnIndex = startColumnIndex;
            EndRowIndex = endRowIndex;
            EndColumnIndex = endColumnIndex;
        }

        public int StartRowIndex { get; private set; }

        public int StartColumnIndex { get; private set; }

        public int EndRowIndex { get; private set; }

        public int EndColumnIndex { get; private set; }
    }
}
