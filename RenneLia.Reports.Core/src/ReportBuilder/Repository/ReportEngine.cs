/*
 * Lays out a tabular report from a template onto printed pages through System.Drawing.Printing:
 * the constructor prepares fonts, page size and per-field aggregate dictionaries, then hands out a
 * PrintDocument whose events drive everything else. BeginPrint resets the row and page counters,
 * and each PrintPage call draws a header, then rows of the first DataTable from where the previous
 * page stopped, then a footer. Column order, width, alignment, grouping and totals come from the
 * template's fields, filtered to displayed ones and sorted by DisplayOrder. While rows are drawn,
 * each cell value of an aggregated field, parsed as a decimal, feeds running sums, minimums,
 * maximums or counts kept per group, per shown total, per page and per report. Group changes, the
 * last row and the footer print some of these and reset them. The current X and Y, the Graphics
 * object and the font heights live in shared fields, so the drawing helpers depend on PrintPage
 * having set them first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using ReportBuilder.Entities;
using RenneLia.Common.Settings;

namespace ReportBuilder.Repository
{
    /// <summary>
    /// One engine serves one template, and its counters and totals change as pages are printed.
    /// </summary>
    public class ReportEngine
    {
        ReportTemplateEntity reportTemplateEntity;
        /// <summary>
        /// Created and wired in the constructor; callers get it from GetDocument and print or
        /// preview it, which raises BeginPrint once and then PrintPage once per page.
        /// </summary>
        PrintDocument printDocument;

        //We will draw two lines under the header. To adjust heights between header blocks
        //or any other line, we will use this variable
        const int addY = 2;

        /// <summary>
        /// How a cell value is formatted for print; this is the engine's own display type, not the
        /// parameter data type of ReportBuilder.Entities.DataTypeEnum.
        /// </summary>
        private enum DataTypeEnum
        {
            Text = 1,
            Number = 2,
            Sequence = 3,
            Date = 4
        }

        #region Fonts and Brushes

        SolidBrush blackBrush = new SolidBrush(Color.Black);
        Pen linePen = new Pen(Brushes.DarkGray, 1);

        #endregion Fonts and Brushes

        #region Page Setup Variables
        //Current indicators to hold current values for Y and X
        int currentY, currentX;

        //Margins, All in pixles
        int leftMargin, topMargin, bottomMargin;

        //Total width of the page that includes 4 margins
        int reportWidth;
        /// <summary>
        /// Set to reportWidth, so every full-width rule runs from leftMargin to the page width
        /// value rather than to the width minus a margin.
        /// </summary>
        int rightMargin;

        //Total Height of hte page that includes top and bottom margins
        int reportHeight;

        //Fonts for the different styles we will use
        Font smallFont;
        Font reportFont;
        Font smallBoldFont;
        Font reportBoldFont;
        Font reportBoldUnderlineFont;
        Font businessTitleFont;
        //Any Graphic that we draw
        Graphics g;

        //Height, In pixels about any font we are using
        int smallFontHeight;
        /// <summary>
        /// Measured again on every page, because GetHeight depends on the Graphics it is measured
        /// against.
        /// </summary>
        int reportFontHeight;
        int reportBoldFontHeight;
        int smallBoldFontHeight;
        int businessTitleFontHeight;
        /// <summary>
        /// Index of the next DataTable row to draw; it is kept across PrintPage calls so each page
        /// resumes where the previous one stopped, and while SetBody draws row r it equals r.
        /// </summary>
        int currentRowIndex;
        /// <summary>
        /// Pages drawn so far; it is still 0 while the first page's header is drawn, because
        /// SetBody increments it afterwards.
        /// </summary>
        int currentPageNumber;

        /// <summary>
        /// To hold if the field to calculate grand total
        /// </summary>
        public Dictionary<string, object> fieldGroup;
        /// <summary>
        /// Per GroupBy field: the running aggregate for the current group, restarted at 0 when that
        /// field's value changes.
        /// </summary>
        public Dictionary<string, decimal> fieldGroupTotal;
        /// <summary>
        /// Per ShowTotal field: the aggregate printed under a finished group or under the last row,
        /// set back to 0 each time it is printed.
        /// </summary>
        public Dictionary<string, decimal> ShowfieldTotal;
        /// <summary>
        /// Per GroupBy or ShowTotal field: the aggregate printed in the page footer and set back to
        /// 0 once drawn there.
        /// </summary>
        public Dictionary<string, decimal> fieldPageTotal;
        /// <summary>
        /// Per GroupBy or ShowTotal field: the aggregate over all rows drawn so far; nothing in
        /// this class resets it.
        /// </summary>
        public Dictionary<string, decimal> fieldReportTotal;
        #endregion Page Setup Variables
        public ReportEngine(ReportTemplateEntity reportTemplateEntity)
        {
            this.reportTemplateEntity = reportTemplateEntity;
            //Setup font

            smallFont = new System.Drawing.Font("Arial", 8, FontStyle.Regular);
            reportFont = new System.Drawing.Font("Arial", 10, FontStyle.Regular);
            smallBoldFont = new System.Drawing.Font("Arial", 8, FontStyle.Bold);
            reportBoldFont = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            businessTitleFont = new System.Drawing.Font("Arial", 13, FontStyle.Bold);
            reportBoldUnderlineFont = new System.Drawing.Font("Arial", 10, FontStyle.Bold | FontStyle.Underline);

            //Create New Print Document
            printDocument = new PrintDocument();
            // PrintPage keeps firing for as long as a handler sets HasMorePages to true;
            // BeginPrint fires once before the first page of each print run.
            printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
            printDocument.BeginPrint += new PrintEventHandler(PrintDocument_BeginPrint);

            printDocument.DefaultPageSettings.Landscape = this.reportTemplateEntity.IsLandscape;

            // The page size is fixed per orientation rather than read from the printer's paper
            // settings; centring, full-width rules and the page-break limit all use these numbers.
            if (this.reportTemplateEntity.IsLandscape)
            {
                reportWidth = 1080;
                reportHeight = 790;
            }
            else
            {
                reportWidth = 790;
                reportHeight = 1180;
            }

            rightMargin = reportWidth;
            // Only the left and top margins come from the template; the lower drawing limit is
            // derived from the top margin in PrintPage.
            leftMargin = reportTemplateEntity.LeftMargin;
            topMargin = reportTemplateEntity.TopMargin;

            // All five dictionaries are keyed by FieldName and filled from the template fields
            // below; SetBody and SetFooter only update keys created here.
            fieldGroup = new Dictionary<string, object>();
            fieldGroupTotal = new Dictionary<string, decimal>();
            ShowfieldTotal = new Dictionary<string, decimal>();
            fieldPageTotal = new Dictionary<string, decimal>();
            fieldReportTotal = new Dictionary<string, decimal>();
            // Each Add is guarded by ContainsKey, so for duplicate field names the first
            // qualifying entry creates the keys. Example: a field with GroupBy and ShowTotal gets
            // all five entries, while one with only ShowTotal gets the page, report and
            // ShowfieldTotal entries but none for grouping.
            foreach (ReportFieldEntity item in reportTemplateEntity.ReportFields)
            {
                if (item.GroupBy && !fieldGroup.ContainsKey(item.FieldName))
                {
                    fieldGroup.Add(item.FieldName, null);
                    fieldGroupTotal.Add(item.FieldName, 0);
                }
                if (item.GroupBy || item.ShowTotal)
                {
                    if (!fieldPageTotal.ContainsKey(item.FieldName))
                    {
                        fieldPageTotal.Add(item.FieldName, 0);
                        fieldReportTotal.Add(item.FieldName, 0);
                        // ShowfieldTotal is added only alongside a new page total, so a later
                        // duplicate with ShowTotal cannot add it once the page key exists.
                        if(item.ShowTotal)
                        {
                            ShowfieldTotal.Add(item.FieldName, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the engine's own PrintDocument, so printing it again reuses the same handlers
        /// and this engine's accumulated state.
        /// </summary>
        public PrintDocument GetDocument()
        {
            return printDocument;
        }

        /// <summary>
        /// Counts pages drawn so far; it equals the page count only after a full print run, and
        /// BeginPrint sets it back to 0.
        /// </summary>
        public int NumberOfPages
        {
            get { return currentPageNumber; }
        }

        /// <summary>
        /// Resetting both counters makes a new run start at the first data row, with the full
        /// header on its first page.
        /// </summary>
        void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            currentRowIndex = 0;
            currentPageNumber = 0;
        }

        /// <summary>
        /// Draws one page: the header first, then as many rows as fit, and SetBody decides through
        /// HasMorePages whether another page follows.
        /// </summary>
        void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            //This is our canvos
            g = e.Graphics;

            //Set start position
            SetCurrentXY();

            //Get Font Heights
            smallFontHeight = (int)smallFont.GetHeight(e.Graphics);
            reportFontHeight = (int)reportFont.GetHeight(e.Graphics);
            smallBoldFontHeight = (int)smallBoldFont.GetHeight(e.Graphics);
            reportBoldFontHeight = (int)reportBoldFont.GetHeight(e.Graphics);
            businessTitleFontHeight = (int)businessTitleFont.GetHeight(e.Graphics);

            //Set required margin for bottom, so that we dont pass our boundaries
            bottomMargin = reportHeight - topMargin;

            // The order matters, because SetHeader checks currentPageNumber before SetBody
            // increments it.
            SetHeader(e);
            SetBody(e);
        }

        private void SetCurrentXY()
        {
            currentY = topMargin;
            currentX = leftMargin;
        }

        /// <summary>
        /// Uses g, so it only works while a PrintPage call is drawing.
        /// </summary>
        private int GetWidth(string textToPrint, Font font)
        {
            return (int)g.MeasureString(textToPrint, font).Width;
        }

        /// <summary>
        /// Returns the left X for text placed in a column that starts at margin with the given
        /// width; an alignment value not in the switch keeps currentX. Example: centring a 200-wide
        /// title over margin 20 and width 790 gives 20 + (790 - 200) / 2 = 315, and right-aligning
        /// a 50-wide value in a 120-wide column at 100 gives 170.
        /// </summary>
        private int GetX(string textToPrint, Font font, int margin, AlignmentEnum alignment, int width)
        {
            int x = currentX;
            switch (alignment)
            {
                case AlignmentEnum.Center:
                    {
                        x = margin + (width - (int)g.MeasureString(textToPrint, font).Width) / 2;
                        break;
                    }
                case AlignmentEnum.Left:
                    {
                        x = margin;
                        break;
                    }
                case AlignmentEnum.Right:
                    {
                        x = margin + (width - (int)g.MeasureString(textToPrint, font).Width);
                        break;
                    }
            }
            return x;
        }

        /// <summary>
        /// The title block and column captions print on the first page, and on every page when
        /// RepeatHeaderOnPage is set; the rule that closes the header prints on every page.
        /// </summary>
        private void SetHeader(PrintPageEventArgs e)
        {
            if (reportTemplateEntity.RepeatHeaderOnPage || currentPageNumber == 0)
            {
                g.DrawString(reportTemplateEntity.BusinessName, businessTitleFont, blackBrush, GetX(reportTemplateEntity.BusinessName, businessTitleFont, leftMargin, AlignmentEnum.Center, reportWidth), currentY);
                currentY += businessTitleFontHeight;

                g.DrawString(reportTemplateEntity.FinancialYear, smallBoldFont, blackBrush, GetX(reportTemplateEntity.FinancialYear, smallBoldFont, leftMargin, AlignmentEnum.Center, reportWidth), currentY);
                currentY += smallBoldFontHeight;
                // Advancing twice leaves a blank line between the financial year and the heading.
                currentY += smallBoldFontHeight;
                g.DrawString(reportTemplateEntity.Heading, reportBoldFont, blackBrush, leftMargin, currentY);
                currentY += reportBoldFontHeight;

                if (!string.IsNullOrEmpty(reportTemplateEntity.SubHeading))
                {
                    g.DrawString(reportTemplateEntity.SubHeading, reportFont, blackBrush, leftMargin, currentY);
                    currentY += reportFontHeight;
                }

                //Output a line under the heading
                currentY += reportFontHeight;
                g.DrawLine(linePen, leftMargin, currentY, rightMargin, currentY);
                currentY += addY;

                // Captions use the same filter, order and widths as the rows in SetBody, which
                // keeps each caption over its column; changing one without the other misaligns
                // them.
                int _dynamicX = leftMargin;

                foreach (ReportFieldEntity _item in reportTemplateEntity.ReportFields.Where(w => w.DisplayOnReport).OrderBy(o => o.DisplayOrder))
                {
                    g.DrawString(_item.DisplayCaption, reportBoldFont, blackBrush, GetX(_item.DisplayCaption, reportBoldFont, _dynamicX, _item.IsRightAlign ? AlignmentEnum.Right : AlignmentEnum.Left, _item.Width), currentY);

                    _dynamicX += _item.Width;
                }
                currentY += addY;
                currentY += reportFontHeight;
            }
            g.DrawLine(linePen, leftMargin, currentY, rightMargin, currentY);
            currentY += addY;
        }
        /// <summary>
        /// Draws rows from currentRowIndex until the page limit or the end of the table, updating
        /// the aggregate dictionaries as it goes, and ends the page with SetFooter either at a page
        /// break or after the loop. With no tables in ReportData the page holds only the header and
        /// footer.
        /// </summary>
        private void SetBody(PrintPageEventArgs e)
        {
            int x = 0;
            bool isMorePage = false;
            // Incremented before any row is drawn, so the footer of the first page shows 1.
            currentPageNumber++;
            if (reportTemplateEntity.ReportData.Tables != null && (reportTemplateEntity.ReportData.Tables.Count > 0))
            {
                // Only the first table is printed, and every displayed field's FieldName must be a
                // column in it for the row lookup below to succeed.
                DataTable _dataTable = reportTemplateEntity.ReportData.Tables[0];
                var fields = reportTemplateEntity.ReportFields.Where(w => w.DisplayOnReport).OrderBy(o => o.DisplayOrder);
                // printgrandtotal and _fieldName describe the current row only and are cleared at
                // its start; _calcY keeps the Y of the latest group-total line across the rows of
                // this page.
                bool printgrandtotal = false;
                string _fieldName = string.Empty;
                int _calcY = 0;
                // Remembers where this page began so that the page Min totals restart on its first
                // row.
                int _pageFirstRow = currentRowIndex;
                for (int r = currentRowIndex; r < _dataTable.Rows.Count; r++)
                {
                    x = leftMargin;
                    string value = string.Empty;
                    printgrandtotal = false;
                    _fieldName = string.Empty;
                    foreach (ReportFieldEntity _item in fields)
                    {
                        value = Convert.ToString(_dataTable.Rows[r][_item.FieldName]);
                        if (fieldGroup.ContainsKey(_item.FieldName))
                        {
                            // Each GroupBy field keeps its own last value in fieldGroup, which
                            // carries over from one page to the next.
                            // A change of value in a GroupBy column ends the previous group. It
                            // sets printgrandtotal so the group's aggregates are drawn before this
                            // row, and it restarts that field's group total.
                            if (Convert.ToString(fieldGroup[_item.FieldName]) != value && currentRowIndex != 0)
                            {
                                // Fields earlier in display order than this GroupBy column were
                                // already handled for this row, so only this field and later ones
                                // see the flag; _fieldName keeps the last GroupBy field that
                                // changed.
                                printgrandtotal = true;
                                _fieldName = _item.FieldName;
                                fieldGroupTotal[_item.FieldName] = 0;
                            }
                            // Stored after the comparison, so the next row compares against this
                            // row's value.
                            fieldGroup[_item.FieldName] = value;
                        }

                        decimal _temp = 0;
                        // When a group has just ended, its aggregates are drawn on the line at
                        // _calcY, above the new group's first row.
                        if (printgrandtotal)
                        {
                            if (_item.ShowTotal && _item.AggregationTypeEnum != GrounByTypeEnum.None)
                            {
                                RectangleF _rectangle = new RectangleF();
                                _rectangle.X = GetX(value, reportFont, x, _item.IsRightAlign ? AlignmentEnum.Right : AlignmentEnum.Left, _item.Width);
                                _rectangle.Y = currentY;
                                _rectangle.Height = reportFontHeight;
                                _rectangle.Width = _item.Width;
                                RectangleF _tempRectangle1 = _rectangle;
                                // The label box starts half a column to the left of where this
                                // row's value would start. Example: a right-aligned value 40 wide
                                // in a 100-wide column at x 300 starts at 360, so the box starts
                                // at 360 - 50 = 310, with a rule above and below it.
                                float _tempx = _tempRectangle1.X - _item.Width / 2;
                                g.DrawLine(linePen, _tempx, _calcY, _tempx + _item.Width, _calcY);
                                _rectangle = new RectangleF();
                                _rectangle.X = _tempx;
                                _rectangle.Y = _calcY;
                                _rectangle.Height = reportFontHeight;
                                _rectangle.Width = _item.Width;
                                RectangleF _tempRectangle2 = _rectangle;
                                decimal decimalvalue = 0;
                                // Reads the running aggregate of the group that just ended; it is
                                // set to 0 right after printing, so the next group starts from 0.
                                decimal.TryParse(Convert.ToString(ShowfieldTotal[_item.FieldName]), out decimalvalue);
                                g.DrawString(_item.AggregationTypeEnum.ToString() + ": " + decimalvalue.ToString("0.00"), reportBoldFont, blackBrush, _tempRectangle2);
                                g.DrawLine(linePen, _tempx, _calcY + reportBoldFontHeight, _tempx + _item.Width, _calcY + reportBoldFontHeight);
                                ShowfieldTotal[_item.FieldName] = 0;
                            }
                            // Only a GroupBy field reaches this: it records the current line as
                            // _calcY and pushes the row down one bold line, which reserves the
                            // total line. A field that is both GroupBy and ShowTotal was drawn
                            // above using _calcY as it stood before this update.
                            if (fieldGroupTotal.ContainsKey(_item.FieldName))
                            {
                                _calcY = currentY;
                                currentY = currentY + reportBoldFontHeight;
                            }
                        }
                        _temp = 0;
                        // A value that does not parse, such as text or an empty cell, counts as 0
                        // for Sum, Min and Max.
                        decimal.TryParse(value, out _temp);
                        switch (_item.AggregationTypeEnum)
                        {
                            case GrounByTypeEnum.None:
                                _temp = _temp + 0;
                                break;
                            // Sum adds the parsed value to whichever of the four totals this field
                            // has.
                            case GrounByTypeEnum.Sum:
                                if (fieldGroupTotal.ContainsKey(_item.FieldName))
                                {
                                    fieldGroupTotal[_item.FieldName] = fieldGroupTotal[_item.FieldName] + _temp;
                                }
                                if (ShowfieldTotal.ContainsKey(_item.FieldName))
                                {
                                    ShowfieldTotal[_item.FieldName] = ShowfieldTotal[_item.FieldName] + _temp;
                                }
                                if (fieldPageTotal.ContainsKey(_item.FieldName))
                                {
                                    fieldPageTotal[_item.FieldName] = fieldPageTotal[_item.FieldName] + _temp;
                                }
                                if (fieldReportTotal.ContainsKey(_item.FieldName))
                                {
                                    fieldReportTotal[_item.FieldName] = fieldReportTotal[_item.FieldName] + _temp;
                                }
                                break;
                            // Min replaces a total when the new value is lower or when that total
                            // starts over: on the first report row for all four, on a break of
                            // this same field for the group total, on any group break in this row
                            // for the shown total, and on the page's first row for the page total.
                            // Example: page values 7, 3, 9 give 7, then 3, and 3 stays.
                            case GrounByTypeEnum.Min:
                                if (fieldGroupTotal.ContainsKey(_item.FieldName))
                                {
                                    if (fieldGroupTotal[_item.FieldName] > _temp || currentRowIndex == 0 || (printgrandtotal && _fieldName == _item.FieldName))
                                    {
                                        fieldGroupTotal[_item.FieldName] = _temp;
                                    }
                                }
                                if (ShowfieldTotal.ContainsKey(_item.FieldName))
                                {
                                    if (ShowfieldTotal[_item.FieldName] > _temp || currentRowIndex == 0 || printgrandtotal)
                                    {
                                        ShowfieldTotal[_item.FieldName] = _temp;
                                    }
                                }
                                if (fieldPageTotal.ContainsKey(_item.FieldName))
                                {
                                    if (fieldPageTotal[_item.FieldName] > _temp || currentRowIndex == 0 || r == _pageFirstRow)
                                    {
                                        fieldPageTotal[_item.FieldName] = _temp;
                                    }
                                }
                                if (fieldReportTotal.ContainsKey(_item.FieldName))
                                {
                                    if (fieldReportTotal[_item.FieldName] > _temp || currentRowIndex == 0)
                                    {
                                        fieldReportTotal[_item.FieldName] = _temp;
                                    }
                                }
                                break;
                            // Max only replaces a smaller total, and every total starts and resets
                            // at 0, so values that are all negative leave 0: -5 then -3 gives 0.
                            case GrounByTypeEnum.Max:
                                if (ShowfieldTotal.ContainsKey(_item.FieldName))
                                {
                                    if (ShowfieldTotal[_item.FieldName] < _temp)
                                    {
                                        ShowfieldTotal[_item.FieldName] = _temp;
                                    }
                                }
                                if (fieldGroupTotal.ContainsKey(_item.FieldName))
                                {
                                    if (fieldGroupTotal[_item.FieldName] < _temp)
                                    {
                                        fieldGroupTotal[_item.FieldName] = _temp;
                                    }
                                }
                                if (fieldPageTotal.ContainsKey(_item.FieldName))
                                {
                                    if (fieldPageTotal[_item.FieldName] < _temp)
                                    {
                                        fieldPageTotal[_item.FieldName] = _temp;
                                    }
                                }
                                if (fieldReportTotal.ContainsKey(_item.FieldName))
                                {
                                    if (fieldReportTotal[_item.FieldName] < _temp)
                                    {
                                        fieldReportTotal[_item.FieldName] = _temp;
                                    }
                                }
                                break;
                            // Count adds 1 per row whatever the cell holds, including values that
                            // did not parse.
                            case GrounByTypeEnum.Count:
                                if (ShowfieldTotal.ContainsKey(_item.FieldName))
                                {
                                    ShowfieldTotal[_item.FieldName] = ShowfieldTotal[_item.FieldName] + 1;
                                }
                                if (fieldGroupTotal.ContainsKey(_item.FieldName))
                                {
                                    fieldGroupTotal[_item.FieldName] = fieldGroupTotal[_item.FieldName] + 1;
                                }
                                if (fieldPageTotal.ContainsKey(_item.FieldName))
                                {
                                    fieldPageTotal[_item.FieldName] = fieldPageTotal[_item.FieldName] + 1;
                                }
                                if (fieldReportTotal.ContainsKey(_item.FieldName))
                                {
                                    fieldReportTotal[_item.FieldName] = fieldReportTotal[_item.FieldName] + 1;
                                }
                                break;
                            default:
                                _temp = _temp + 0;
                                break;
                        }
                        // The cell text is formatted after aggregation, so the totals above always
                        // use the raw value.
                        value = GetFormatedValue(GetDataType(_dataTable.Columns[_item.FieldName]), value);

                        RectangleF rectangle = new RectangleF();
                        rectangle.X = GetX(value, reportFont, x, _item.IsRightAlign ? AlignmentEnum.Right : AlignmentEnum.Left, _item.Width);
                        rectangle.Y = currentY;
                        rectangle.Height = reportFontHeight;
                        rectangle.Width = _item.Width;
                        // Drawing into a box of the column's width keeps the text inside it:
                        // longer text wraps and is clipped at the box's height.
                        g.DrawString(value, _item.IsBold ? reportBoldFont : reportFont, blackBrush, rectangle);
                        x += _item.Width;

                        if (currentRowIndex == _dataTable.Rows.Count - 1)
                        {
                            // On the last row of the table the closing aggregate is printed one
                            // line below that row, also when a group break was drawn above it.
                            if (_item.ShowTotal && _item.AggregationTypeEnum != GrounByTypeEnum.None)
                            {
                                // The total uses the line below the row without advancing
                                // currentY; the footer's leading space then passes under it.
                                int _totalY = currentY + reportFontHeight;
                                RectangleF _tempRectangle1 = rectangle;
                                // rectangle still holds this row's cell box here, so the label is
                                // offset from that cell the same way as at a group break.
                                float _tempx = _tempRectangle1.X - _item.Width / 2;
                                g.DrawLine(linePen, _tempx, _totalY, _tempx + _item.Width, _totalY);
                                rectangle = new RectangleF();
                                rectangle.X = _tempx;
                                rectangle.Y = _totalY;
                                rectangle.Height = reportFontHeight;
                                rectangle.Width = _item.Width;
                                RectangleF _tempRectangle2 = rectangle;
                                decimal decimalvalue = 0;
                                decimal.TryParse(Convert.ToString(ShowfieldTotal[_item.FieldName]), out decimalvalue);
                                g.DrawString(_item.AggregationTypeEnum.ToString() + ": " + decimalvalue.ToString("0.00"), reportBoldFont, blackBrush, _tempRectangle2);
                                g.DrawLine(linePen, _tempx, _totalY + reportBoldFontHeight, _tempx + _item.Width, _totalY + reportBoldFontHeight);
                                ShowfieldTotal[_item.FieldName] = 0;
                            }
                        }
                    }
                    // The index advances before the page check, so a page that breaks here resumes
                    // at the next row.
                    currentRowIndex++;
                    currentY += reportFontHeight;
                    currentY += addY;
                    //If we have reached the end of the page, Break and set a flag, so we know we have more pages to print
                    if (currentY >= (bottomMargin - 180) && (_dataTable.Rows.Count - 1) > r)
                    {
                        // The break happens only while rows remain after r, so the last row always
                        // lands on the current page, even past the limit.
                        SetFooter(e);
                        isMorePage = true;
                        e.HasMorePages = true;
                        break;
                    }
                }
            }
            // Reached when the table ended on this page or there was no table, which gives the
            // final page its footer.
            if (!isMorePage)
            {
                SetFooter(e);
            }
        }

        /// <summary>
        /// Formats a cell or total by its display type: empty text is returned unchanged, and
        /// non-empty text that does not parse for Date, Number or Sequence raises the parse
        /// method's exception. The Date and Number formats come from SettingVariables.Business, and
        /// parsing uses the current culture.
        /// </summary>
        private string GetFormatedValue(DataTypeEnum dataTypeEnum, string value)
        {
            string s = value;
            switch (dataTypeEnum)
            {
                case DataTypeEnum.Date:
                    s = !string.IsNullOrEmpty(value) ? DateTime.Parse(value).ToString(SettingVariables.Business.DateFormat) : value;
                    break;
                case DataTypeEnum.Number:
                    s = !string.IsNullOrEmpty(value) ? Decimal.Parse(value).ToString(SettingVariables.Business.AmountFormat) : value;
                    break;
                case DataTypeEnum.Sequence:
                    s = !string.IsNullOrEmpty(value) ? Int64.Parse(value).ToString("") : value;
                    break;
                default:
                    break;
            }
            return s;
        }
        /// <summary>
        /// Chooses the display type by comparing the column's Type.Name: a System.Decimal column
        /// reports "Decimal" and becomes Number, System.Int64 becomes Sequence, and any unmatched
        /// type, such as Boolean, falls through to Text.
        /// </summary>
        private DataTypeEnum GetDataType(DataColumn column)
        {
            if (column.DataType.Name == "String")
            {
                return DataTypeEnum.Text;
            }
            if (column.DataType.Name == "Decimal" || column.DataType.Name == "Double" || column.DataType.Name == "Float" || column.DataType.Name == "Real")
            {
                return DataTypeEnum.Number;
            }
            if (column.DataType.Name == "Int" || column.DataType.Name == "Int32" || column.DataType.Name == "Int64" || column.DataType.Name == "Long" || column.DataType.Name == "Integer")
            {
                return DataTypeEnum.Sequence;
            }
            if (column.DataType.Name == "DateTime" || column.DataType.Name == "Date")
            {
                return DataTypeEnum.Date;
            }
            return DataTypeEnum.Text;
        }

        /// <summary>
        /// Draws a rule, the page totals row, then the page number and print time, and closes with
        /// a second rule; it runs once per page, either at a page break or after the last row.
        /// </summary>
        private void SetFooter(PrintPageEventArgs e)
        {
            currentY += reportFontHeight;
            g.DrawLine(linePen, leftMargin, currentY, rightMargin, currentY);
            currentY += addY;

            //page total

            if (fieldPageTotal.Count > 0)
            {

                RectangleF rectangle = new RectangleF();


                int _dynamicX = leftMargin;

                foreach (ReportFieldEntity _item in reportTemplateEntity.ReportFields.Where(w => w.DisplayOnReport).OrderBy(o => o.DisplayOrder))
                {
                    if (fieldPageTotal.ContainsKey(_item.FieldName) && currentRowIndex > 0 && _item.ShowTotal && _item.AggregationTypeEnum != GrounByTypeEnum.None)
                    {
                        // The X is measured on the unformatted total, so the formatted text drawn
                        // below may be wider or narrower than the width it was aligned for.
                        int _x = GetX(_item.AggregationTypeEnum.ToString() + ": " + Convert.ToString(fieldPageTotal[_item.FieldName]), reportFont, _dynamicX, _item.IsRightAlign ? AlignmentEnum.Right : AlignmentEnum.Left, _item.Width);

                        DataTable _dataTable = reportTemplateEntity.ReportData.Tables[0];
                        // The page total is formatted with the column's own type, except that a
                        // date column's total is formatted as a number. A Sequence column holding
                        // a Sum or Count is parsed as Int64, so a decimal total there cannot be
                        // parsed.
                        DataTypeEnum _type = GetDataType(_dataTable.Columns[_item.FieldName]);
                        string _value = GetFormatedValue(_type == DataTypeEnum.Date ? DataTypeEnum.Number : _type, Convert.ToString(fieldPageTotal[_item.FieldName]));
                        rectangle = new RectangleF();
                        rectangle.X = _x;
                        rectangle.Y = currentY;
                        rectangle.Height = reportFontHeight;
                        rectangle.Width = _item.Width;
                        g.DrawString(_item.AggregationTypeEnum.ToString() + ": " + _value, reportBoldFont, blackBrush, rectangle);
                        fieldPageTotal[_item.FieldName] = 0;
                    }
                    _dynamicX += _item.Width;
                }
                currentY = currentY + reportBoldFontHeight;
                currentY += addY;
            }

            int xNextPosition = leftMargin;
            if (reportTemplateEntity.PrintPageNumber)
            {
                // Shows currentPageNumber, which SetBody has already incremented for this page.
                string pageNumber = string.Format("[Page# :{0} ]", currentPageNumber);
                g.DrawString(pageNumber, reportFont, blackBrush, xNextPosition, currentY);
                // The print time follows 10 units after the page number, or starts at leftMargin
                // when no page number is printed.
                xNextPosition = xNextPosition + GetWidth(pageNumber, reportFont) + 10;
            }
            if (reportTemplateEntity.PrintDateTime)
            {
                // Reads the local clock as each page is drawn, so the pages of one run can show
                // different minutes.
                g.DrawString("Print Time: " + DateTime.Now.ToString("dd-MMM-yyyy hh:mm tt"), reportFont, blackBrush, xNextPosition, currentY);
            }

            currentY += reportFontHeight;
            g.DrawLine(linePen, leftMargin, currentY, rightMargin, currentY);
            currentY = currentY + reportFontHeight;
        }
    }
}
