// Part of the ReportViewer stand-in (Microsoft.Reporting.WinForms): turns a LocalReport's data
// sources and parameters into a title, heading lines and tables, and lays them out as pages of
// text for printing and for the PDF and CSV exports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal sealed class ReportRendering
    {
        /// <summary>
        /// The data source that every report form fills with the business letterhead; it becomes
        /// the heading rather than a table.
        /// </summary>
        internal const string HeaderDataSourceName = "DataSetReportHeader";

        /// <summary>
        /// A DataColumn extended property (bool) that overrides the right alignment numbers get.
        /// </summary>
        internal const string RightAlignProperty = "IsRightAlign";

        private const int DefaultRowsPerPage = 50;

        private ReportRendering()
        {
            Headings = new List<string>();
            Tables = new List<DataTable>();
        }

        public string Title { get; private set; }

        public List<string> Headings { get; private set; }

        public List<DataTable> Tables { get; private set; }

        /// <summary>
        /// Rows on one page of the viewer: the report's MaxRows parameter when it is a positive
        /// number, else 50.
        /// </summary>
        public int RowsPerPage { get; private set; }

        /// <summary>
        /// Reads the report's data sources and parameters. Errors, including those thrown by a
        /// SubreportProcessing handler, are passed on to the caller.
        /// </summary>
        public static ReportRendering Build(LocalReport report)
        {
            ReportRendering rendering = new ReportRendering();
            rendering.RowsPerPage = DefaultRowsPerPage;

            ReportDataSource header = report.DataSources.LastOrDefault(d => d != null && d.Name == HeaderDataSourceName);
            string title = null;
            if (header != null)
            {
                DataTable headerTable = ToTable(header.Name, header.Value);
                if (headerTable.Rows.Count > 0)
                {
                    DataRow row = headerTable.Rows[0];
                    foreach (DataColumn column in headerTable.Columns)
                    {
                        string text = FormatValue(row[column]);
                        if (text.Length == 0)
                        {
                            continue;
                        }
                        if (column.ColumnName == "ReportTitle")
                        {
                            title = text;
                        }
                        else
                        {
                            rendering.Headings.Add(column.DataType == typeof(string) ? text : column.ColumnName + ": " + text);
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(title))
            {
                title = string.IsNullOrEmpty(report.ReportPath) ? "Report" : Path.GetFileNameWithoutExtension(report.ReportPath);
            }
            rendering.Title = title;

            foreach (ReportParameter parameter in report.Parameters)
            {
                rendering.Headings.Add(parameter.Name + ": " + string.Join(", ", parameter.Values.Where(v => v != null)));
                int rows;
                if (parameter.Name == "MaxRows" && parameter.Values.Count > 0 && int.TryParse(parameter.Values[0], out rows) && rows > 0)
                {
                    rendering.RowsPerPage = rows;
                }
            }

            foreach (ReportDataSource source in report.DataSources)
            {
                if (source != null && source != header && source.Name != HeaderDataSourceName)
                {
                    rendering.Tables.Add(ToTable(source.Name, source.Value));
                }
            }

            if (report.HasSubreports && rendering.Tables.Count > 0)
            {
                rendering.Tables.AddRange(ProcessSubreports(report, rendering.Tables[0]));
            }
            return rendering;
        }

        /// <summary>
        /// A rendering that shows only the error that stopped the report.
        /// </summary>
        public static ReportRendering Failed(LocalReport report, Exception error)
        {
            ReportRendering rendering = new ReportRendering();
            rendering.RowsPerPage = DefaultRowsPerPage;
            rendering.Title = string.IsNullOrEmpty(report.ReportPath) ? "Report" : Path.GetFileNameWithoutExtension(report.ReportPath);
            rendering.Headings.Add("The report could not be shown: " + error.Message);
            return rendering;
        }

        /// <summary>
        /// Calls the SubreportProcessing handler once per row of the main table, with that row's
        /// values as parameters (both as "Name" and as "ReportParameterName"), and joins the rows
        /// it hands back into one table per data source name.
        /// </summary>
        private static IEnumerable<DataTable> ProcessSubreports(LocalReport report, DataTable main)
        {
            List<DataTable> result = new List<DataTable>();
            foreach (DataRow row in main.Rows)
            {
                List<ReportParameterInfo> values = new List<ReportParameterInfo>();
                foreach (DataColumn column in main.Columns)
                {
                    string text = row.IsNull(column) ? null : Convert.ToString(row[column], CultureInfo.InvariantCulture);
                    values.Add(new ReportParameterInfo(column.ColumnName, new[] { text }));
                    values.Add(new ReportParameterInfo("ReportParameter" + column.ColumnName, new[] { text }));
                }
                SubreportProcessingEventArgs e = new SubreportProcessingEventArgs(new ReportParameterInfoCollection(values));
                report.OnSubreportProcessing(e);
                foreach (ReportDataSource source in e.DataSources)
                {
                    DataTable part = ToTable(source.Name, source.Value);
                    DataTable target = result.FirstOrDefault(t => t.TableName == part.TableName);
                    if (target == null)
                    {
                        result.Add(part);
                    }
                    else if (SameColumns(target, part))
                    {
                        foreach (DataRow partRow in part.Rows)
                        {
                            target.ImportRow(partRow);
                        }
                    }
                }
            }
            return result;
        }

        private static bool SameColumns(DataTable a, DataTable b)
        {
            return a.Columns.Count == b.Columns.Count
                && a.Columns.Cast<DataColumn>().Zip(b.Columns.Cast<DataColumn>(), (x, y) => x.ColumnName == y.ColumnName && x.DataType == y.DataType).All(same => same);
        }

        /// <summary>
        /// A copy of a DataTable, or a table of an object sequence's readable scalar properties
        /// (one column each, in declaration order). Navigation objects and collections are left out.
        /// </summary>
        internal static DataTable ToTable(string name, object value)
        {
            DataTable source = value as DataTable;
            if (source != null)
            {
                DataTable copy = source.Copy();
                copy.TableName = name ?? string.Empty;
                return copy;
            }

            DataTable table = new DataTable(name ?? string.Empty);
            table.Locale = CultureInfo.CurrentCulture;
            if (value == null)
            {
                return table;
            }
            IEnumerable items = value is IEnumerable && !(value is string) ? (IEnumerable)value : new[] { value };
            List<object> rows = items.Cast<object>().ToList();
            Type elementType = ElementType(value.GetType());
            if (elementType == null || elementType == typeof(object) || elementType.IsInterface)
            {
                object first = rows.FirstOrDefault(r => r != null);
                elementType = first != null ? first.GetType() : null;
            }
            if (elementType == null)
            {
                return table;
            }

            List<PropertyInfo> properties = elementType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && IsScalar(p.PropertyType))
                .ToList();
            foreach (PropertyInfo property in properties)
            {
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                table.Columns.Add(property.Name, type.IsEnum ? typeof(string) : type);
            }
            foreach (object item in rows)
            {
                DataRow row = table.NewRow();
                if (item != null)
                {
                    for (int i = 0; i < properties.Count; i++)
                    {
                        if (properties[i].DeclaringType.IsInstanceOfType(item))
                        {
                            object cell = properties[i].GetValue(item, null);
                            row[i] = cell == null ? DBNull.Value : (cell is Enum ? cell.ToString() : cell);
                        }
                    }
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static Type ElementType(Type sequenceType)
        {
            if (sequenceType.IsArray)
            {
                return sequenceType.GetElementType();
            }
            Type enumerable = sequenceType.IsGenericType && sequenceType.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? sequenceType
                : sequenceType.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (enumerable != null)
            {
                return enumerable.GetGenericArguments()[0];
            }
            return typeof(IEnumerable).IsAssignableFrom(sequenceType) ? null : sequenceType;
        }

        private static bool IsScalar(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        internal static bool IsNumeric(Type type)
        {
            return type == typeof(decimal) || type == typeof(double) || type == typeof(float) || type == typeof(int) || type == typeof(long)
                || type == typeof(short) || type == typeof(byte) || type == typeof(uint) || type == typeof(ulong) || type == typeof(ushort)
                || type == typeof(sbyte);
        }

        internal static bool IsRightAligned(DataColumn column)
        {
            object flag = column.ExtendedProperties[RightAlignProperty];
            return flag is bool ? (bool)flag : IsNumeric(column.DataType);
        }

        /// <summary>
        /// A cell as shown: amounts with at least two decimals, dates without a zero time.
        /// </summary>
        internal static string FormatValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            if (value is decimal || value is double || value is float)
            {
                return ((IFormattable)value).ToString("#,##0.00##", CultureInfo.CurrentCulture);
            }
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToString("d", CultureInfo.CurrentCulture) : date.ToString("g", CultureInfo.CurrentCulture);
            }
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        /// <summary>
        /// Lays the report out as pages of at most linesPerPage lines of at most width characters
        /// (for a fixed-pitch font): title and headings on every page, each table's caption and
        /// column header repeated where it continues, and "Page n of m" on the last line. No value
        /// is cut: a table whose rows do not fit the width shows each row as one "Caption: value"
        /// line per filled cell, and a line longer than the width goes on over further lines.
        /// </summary>
        public List<List<string>> LayoutText(int width, int linesPerPage)
        {
            width = Math.Max(width, 20);
            List<string> pageHeader = Wrap(Title, width);
            pageHeader.AddRange(Headings.SelectMany(h => Wrap(h, width)));
            pageHeader.Add(string.Empty);
            if (linesPerPage - pageHeader.Count - 2 < 5)
            {
                pageHeader = Wrap(Title, width);
                pageHeader.Add(string.Empty);
            }
            int bodyLines = Math.Max(linesPerPage - pageHeader.Count - 2, 1);

            List<List<string>> bodies = new List<List<string>>();
            List<string> body = new List<string>();
            bodies.Add(body);
            foreach (DataTable table in Tables)
            {
                int[] widths = ColumnWidths(table, width);
                List<string> tableHeader = Wrap(table.TableName, width);
                if (widths != null)
                {
                    tableHeader.Add(FormatRow(table.Columns.Cast<DataColumn>().Select(c => c.Caption).ToArray(), widths, table, false));
                    tableHeader.Add(string.Join("  ", widths.Select(w => new string('-', w))));
                }
                List<List<string>> rows = table.Rows.Cast<DataRow>().Select(row => widths != null
                    ? new List<string> { FormatRow(row.ItemArray.Select(FormatValue).ToArray(), widths, table, true) }
                    : FormatRecord(row, table, width)).ToList();
                // The caption and column header stay with the first row, or as much of it as a page holds.
                int firstRow = rows.Count == 0 ? 1 : Math.Max(Math.Min(rows[0].Count, bodyLines - tableHeader.Count), 1);
                if (body.Count > 0 && body.Count + tableHeader.Count + firstRow >= bodyLines)
                {
                    body = new List<string>();
                    bodies.Add(body);
                }
                else if (body.Count > 0)
                {
                    body.Add(string.Empty);
                }
                body.AddRange(tableHeader);
                if (table.Rows.Count == 0)
                {
                    body.Add("(no rows)");
                }
                for (int r = 0; r < rows.Count; r++)
                {
                    List<string> lines = rows[r];
                    // Rows shown as "Caption: value" lines are set apart by a blank line on a page.
                    int blank = widths == null && r > 0 ? 1 : 0;
                    // A row that fits on a page starts a new page rather than being split.
                    if (body.Count + blank + lines.Count > bodyLines && tableHeader.Count + lines.Count <= bodyLines)
                    {
                        body = new List<string>(tableHeader);
                        bodies.Add(body);
                        blank = 0;
                    }
                    if (blank > 0)
                    {
                        lines.Insert(0, string.Empty);
                    }
                    foreach (string line in lines)
                    {
                        if (body.Count >= bodyLines)
                        {
                            body = new List<string>(tableHeader);
                            bodies.Add(body);
                        }
                        body.Add(line);
                    }
                }
            }

            List<List<string>> pages = new List<List<string>>();
            for (int i = 0; i < bodies.Count; i++)
            {
                List<string> page = new List<string>(pageHeader);
                page.AddRange(bodies[i]);
                while (page.Count < linesPerPage - 1)
                {
                    page.Add(string.Empty);
                }
                page.Add(string.Format(CultureInfo.CurrentCulture, "Page {0} of {1}", i + 1, bodies.Count));
                pages.Add(page);
            }
            return pages;
        }

        /// <summary>
        /// Each column as wide as its caption or longest value, or null when a row that wide does
        /// not fit the width.
        /// </summary>
        private static int[] ColumnWidths(DataTable table, int width)
        {
            int[] widths = new int[table.Columns.Count];
            for (int i = 0; i < widths.Length; i++)
            {
                int longest = table.Columns[i].Caption.Length;
                foreach (DataRow row in table.Rows)
                {
                    longest = Math.Max(longest, FormatValue(row[i]).Length);
                }
                widths[i] = Math.Max(1, longest);
            }
            return widths.Sum() + 2 * Math.Max(widths.Length - 1, 0) > width ? null : widths;
        }

        private static string FormatRow(string[] cells, int[] widths, DataTable table, bool alignNumbers)
        {
            StringBuilder line = new StringBuilder();
            for (int i = 0; i < widths.Length; i++)
            {
                string cell = (cells[i] ?? string.Empty).Replace('\r', ' ').Replace('\n', ' ');
                if (i > 0)
                {
                    line.Append("  ");
                }
                line.Append(alignNumbers && IsRightAligned(table.Columns[i]) ? cell.PadLeft(widths[i]) : cell.PadRight(widths[i]));
            }
            return line.ToString().TrimEnd();
        }

        /// <summary>
        /// A row too wide for the page: one "Caption: value" line for each filled cell.
        /// </summary>
        private static List<string> FormatRecord(DataRow row, DataTable table, int width)
        {
            List<string> lines = new List<string>();
            foreach (DataColumn column in table.Columns)
            {
                string value = FormatValue(row[column]);
                if (value.Length > 0)
                {
                    lines.AddRange(Wrap(column.Caption + ": " + value, width));
                }
            }
            return lines;
        }

        /// <summary>
        /// The text as lines of at most width characters, broken at a space where there is one,
        /// each further line indented by two spaces.
        /// </summary>
        private static List<string> Wrap(string text, int width)
        {
            List<string> lines = new List<string>();
            text = (text ?? string.Empty).Replace('\r', ' ').Replace('\n', ' ').TrimEnd();
            while (text.Length > width)
            {
                int cut = text.LastIndexOf(' ', width);
                if (cut <= 2)
                {
                    cut = width;
                }
                lines.Add(text.Substring(0, cut).TrimEnd());
                text = "  " + text.Substring(cut).TrimStart();
            }
            lines.Add(text);
            return lines;
        }

        /// <summary>
        /// Writes the title, headings and every table as CSV for Excel, in the current culture's
        /// list separator, UTF-8 with a byte order mark.
        /// </summary>
        public void WriteCsv(string path)
        {
            string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(CsvField(Title, separator));
            foreach (string heading in Headings)
            {
                csv.AppendLine(CsvField(heading, separator));
            }
            foreach (DataTable table in Tables)
            {
                csv.AppendLine();
                csv.AppendLine(CsvField(table.TableName, separator));
                csv.AppendLine(string.Join(separator, table.Columns.Cast<DataColumn>().Select(c => CsvField(c.Caption, separator))));
                foreach (DataRow row in table.Rows)
                {
                    csv.AppendLine(string.Join(separator, row.ItemArray.Select(v => CsvField(CsvValue(v), separator))));
                }
            }
            File.WriteAllText(path, csv.ToString(), new UTF8Encoding(true));
        }

        private static string CsvValue(object value)
        {
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            IFormattable formattable = value as IFormattable;
            return value == null || value == DBNull.Value ? string.Empty
                : formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        private static string CsvField(string text, string separator)
        {
            text = text ?? string.Empty;
            if (text.Contains(separator) || text.Contains("\"") || text.Contains("\n") || text.Contains("\r"))
            {
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            }
            return text;
        }

        /// <summary>
        /// Writes the text layout as a PDF: landscape A4 pages in the standard Courier font
        /// (8 pt, 160 characters by 52 lines), which every PDF reader has built in.
        /// </summary>
        public void WritePdf(string path)
        {
            const double pageWidth = 842, pageHeight = 595, margin = 36, fontSize = 8, leading = 10;
            int width = (int)((pageWidth - 2 * margin) / (fontSize * 0.6));
            int lines = (int)((pageHeight - 2 * margin) / leading);
            List<List<string>> pages = LayoutText(width, lines);

            Encoding latin1 = Encoding.GetEncoding(28591);
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                List<long> offsets = new List<long>();
                Action<string> write = text =>
                {
                    byte[] bytes = latin1.GetBytes(text);
                    stream.Write(bytes, 0, bytes.Length);
                };
                Action<int, string> writeObject = (number, body) =>
                {
                    offsets.Add(stream.Position);
                    write(number.ToString(CultureInfo.InvariantCulture) + " 0 obj\n" + body + "\nendobj\n");
                };

                write("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
                // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content per page.
                writeObject(1, "<< /Type /Catalog /Pages 2 0 R >>");
                writeObject(2, "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i).ToString(CultureInfo.InvariantCulture) + " 0 R"))
                    + "] /Count " + pages.Count.ToString(CultureInfo.InvariantCulture) + " >>");
                writeObject(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
                for (int i = 0; i < pages.Count; i++)
                {
                    StringBuilder content = new StringBuilder();
                    content.AppendFormat(CultureInfo.InvariantCulture, "BT\n/F1 {0} Tf\n{1} TL\n{2} {3} Td\n", fontSize, leading, margin, pageHeight - margin - fontSize);
                    foreach (string line in pages[i])
                    {
                        content.Append('(').Append(PdfText(line)).Append(") Tj T*\n");
                    }
                    content.Append("ET");
                    string contentText = content.ToString();
                    writeObject(4 + 2 * i, string.Format(CultureInfo.InvariantCulture,
                        "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                        pageWidth, pageHeight, 5 + 2 * i));
                    writeObject(5 + 2 * i, "<< /Length " + latin1.GetByteCount(contentText).ToString(CultureInfo.InvariantCulture) + " >>\nstream\n" + contentText + "\nendstream");
                }
                long xref = stream.Position;
                StringBuilder table = new StringBuilder();
                table.Append("xref\n0 ").Append(offsets.Count + 1).Append("\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                {
                    table.Append(offset.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                }
                table.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n")
                    .Append(xref.ToString(CultureInfo.InvariantCulture)).Append("\n%%EOF\n");
                write(table.ToString());
            }
        }

        private static string PdfText(string line)
        {
            StringBuilder text = new StringBuilder();
            foreach (char c in line)
            {
                if (c == '\\' || c == '(' || c == ')')
                {
                    text.Append('\\').Append(c);
                }
                else if (c < ' ')
                {
                    text.Append(' ');
                }
                else
                {
                    text.Append(c > '\u00ff' || (c >= '\u007f' && c < '\u00a0') ? '?' : c);
                }
            }
            return text.ToString();
        }
    }
}
