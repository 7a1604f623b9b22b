// Stands in for SpreadsheetLight's SLDocument: opens an existing workbook (optionally on a named
// sheet), reads and writes cells by 1-based row/column, and saves back to the same file. The
// workbook work is done by ClosedXML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SpreadsheetLight
{
    /// <summary>
    /// One open workbook with a selected worksheet. Dispose releases the file.
    /// </summary>
    public class SLDocument : IDisposable
    {
        private readonly XLWorkbook workbook;
        private readonly string fileName;
        private readonly bool readWithStylesPart;
        private IXLWorksheet worksheet;

        /// <summary>
        /// Opens the workbook at fileName on its first worksheet.
        /// </summary>
        public SLDocument(string fileName)
        {
            this.fileName = fileName;
            MemoryStream unstyled = WithStylesPart(fileName);
            readWithStylesPart = unstyled != null;
            workbook = readWithStylesPart ? new XLWorkbook(unstyled) : new XLWorkbook(fileName);
            worksheet = workbook.Worksheets.First();
        }

        /// <summary>
        /// A workbook written without a styles part (some programs leave it out) is read with the
        /// plainest one added, as ClosedXML reads such a sheet's number cells as empty; null when the
        /// workbook has its styles.
        /// </summary>
        private static MemoryStream WithStylesPart(string fileName)
        {
            MemoryStream stream = new MemoryStream();
            using (FileStream file = File.OpenRead(fileName))
            {
                file.CopyTo(stream);
            }
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(stream, true))
            {
                if (document.WorkbookPart.WorkbookStylesPart != null)
                {
                    return null;
                }
                document.WorkbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(
                    new Fonts(new Font()),
                    new Fills(new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 })),
                    new Borders(new Border()),
                    new CellStyleFormats(new CellFormat()),
                    new CellFormats(new CellFormat()));
            }
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Opens the workbook at fileName on the named worksheet, or on its first worksheet when
        /// no sheet has that name.
        /// </summary>
        public SLDocument(string fileName, string sheetNameOnOpen) : this(fileName)
        {
            SelectWorksheet(sheetNameOnOpen);
        }

        /// <summary>
        /// Makes the named worksheet current. Returns false, and keeps the current one, when no
        /// sheet has that name.
        /// </summary>
        public bool SelectWorksheet(string worksheetName)
        {
            IXLWorksheet found;
            if (worksheetName != null && workbook.TryGetWorksheet(worksheetName, out found))
            {
                worksheet = found;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The worksheet names in workbook order.
        /// </summary>
        public List<string> GetSheetNames()
        {
            return workbook.Worksheets.Select(s => s.Name).ToList();
        }

        /// <summary>
        /// Writes text into the cell.
        /// </summary>
        public bool SetCellValue(int rowIndex, int columnIndex, string data)
        {
            worksheet.Cell(rowIndex, columnIndex).SetValue(data ?? string.Empty);
            return true;
        }

        /// <summary>
        /// Writes a whole number into the cell.
        /// </summary>
        public bool SetCellValue(int rowIndex, int columnIndex, int data)
        {
            worksheet.Cell(rowIndex, columnIndex).SetValue(data);
            return true;
        }

        /// <summary>
        /// Writes the number given as text (current culture, else invariant) into the cell as a
        /// number. Text that is not a number is written as text and false is returned.
        /// </summary>
        public bool SetCellValueNumeric(int rowIndex, int columnIndex, string data)
        {
            decimal number;
            if (decimal.TryParse(data, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number)
                || decimal.TryParse(data, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
            {
                worksheet.Cell(rowIndex, columnIndex).SetValue(number);
                return true;
            }
            worksheet.Cell(rowIndex, columnIndex).SetValue(data ?? string.Empty);
            return false;
        }

        /// <summary>
        /// The cell's value as text: numbers and dates in the current culture (so the callers'
        /// TryParse reads them back), a formula's last computed value, "" for an empty cell.
        /// </summary>
        public string GetCellValueAsString(int rowIndex, int columnIndex)
        {
            object value = CellValue(worksheet.Cell(rowIndex, columnIndex));
            if (value == null)
            {
                return string.Empty;
            }
            if (value is bool)
            {
                return (bool)value ? "TRUE" : "FALSE";
            }
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        /// <summary>
        /// The cell's value as a date: a date cell, a date serial number, or text that parses as a
        /// date; DateTime.MinValue otherwise.
        /// </summary>
        public DateTime GetCellValueAsDateTime(int rowIndex, int columnIndex)
        {
            object value = CellValue(worksheet.Cell(rowIndex, columnIndex));
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            if (value is double)
            {
                double serial = (double)value;
                if (serial >= -657435.0 && serial <= 2958465.99999999)
                {
                    return DateTime.FromOADate(serial);
                }
            }
            DateTime parsed;
            if (value is string && DateTime.TryParse((string)value, out parsed))
            {
                return parsed;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// The 1-based bounds of the current worksheet's cells that hold content. An empty sheet
        /// gives start 1 and end 0, so loops from start to end do not run.
        /// </summary>
        public SLWorksheetStatistics GetWorksheetStatistics()
        {
            IXLRange used = worksheet.RangeUsed();
            if (used == null)
            {
                return new SLWorksheetStatistics(1, 1, 0, 0);
            }
            return new SLWorksheetStatistics(used.RangeAddress.FirstAddress.RowNumber, used.RangeAddress.FirstAddress.ColumnNumber,
                used.RangeAddress.LastAddress.RowNumber, used.RangeAddress.LastAddress.ColumnNumber);
        }

        /// <summary>
        /// Saves the workbook back to the file it was opened from.
        /// </summary>
        public void Save()
        {
            if (readWithStylesPart)
            {
                workbook.SaveAs(fileName);
                return;
            }
            workbook.Save();
        }

        public void Dispose()
        {
            workbook.Dispose();
        }

        private static object CellValue(IXLCell cell)
        {
            if (cell.HasFormula)
            {
                // The value Excel stored with the formula; a workbook written without one is
                // computed here instead.
                object cached = cell.CachedValue;
                if (cached == null || (cached is string && ((string)cached).Length == 0))
                {
                    try
                    {
                        cached = cell.Value;
                    }
                    catch (Exception)
                    {
                        cached = null;
                    }
                }
                return cached is string && ((string)cached).Length == 0 ? null : cached;
            }
            if (cell.IsEmpty())
            {
                return null;
            }
            switch (cell.DataType)
            {
                case XLDataType.Number:
                    return cell.GetDouble();
                case XLDataType.DateTime:
                    return cell.GetDateTime();
                case XLDataType.Boolean:
                    return cell.GetBoolean();
                default:
                    return cell.GetString();
            }
        }
    }
}
