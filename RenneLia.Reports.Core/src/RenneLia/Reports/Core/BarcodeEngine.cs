/*
 * Prints a list of label bitmaps as a grid through a PrintDocument, several labels to a row and a
 * limited number of rows to a page. The constructor stores the label margins, the row limit and
 * the images, and hooks BeginPrint and PrintPage; callers print the document returned by
 * GetDocument. For each page, PrintPage records that page's Graphics and margin size, resets the
 * drawing origin, and SetBody draws rows starting where the previous page stopped.
 * lineItemCurrentPosition carries that position from page to page and goes back to zero once every
 * image is drawn, so the same document can be printed again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Reports.Core
{
    public class BarcodeEngine : IInvoiceEngine
    {
        /// <summary>
        /// Index of the next image to draw. It survives between PrintPage calls and is not reset by
        /// BeginPrint, only by SetBody after the last image.
        /// </summary>
        private int lineItemCurrentPosition = 0;
        /// <summary>
        /// Rows drawn so far on the current page; SetBody compares it with numberOfItemsPerPage to
        /// decide when to start a new page.
        /// </summary>
        int countLines;
        private int pageCount;
        private System.Drawing.Printing.PrintDocument printDocument;
        private int currentY;
        private int currentX;
        private int leftMargin;
        private int rightMargin;
        private int topMargin;
        private int bottomMargin;
        private int reportWidth;
        private int reportHeight;

        private System.Drawing.Graphics g;

        private int labelTopMargin;
        private int labelLeftMargin;
        private int labelRightMargin;
        private int labelVerticleMargin;
        private int labelHorizontalMargin;
        private int numberOfItemsPerPage;
        private short labelColumnsCounts;

        private List<System.Drawing.Bitmap> labelImage;

        /// <summary>
        /// Returns pageCount plus one. SetBody raises pageCount once for each page it starts, and
        /// BeginPrint clears it.
        /// </summary>
        public int GetPages
        {
            get { return this.pageCount + 1; }
        }

        private System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

        public BarcodeEngine(int labelTopMargin, int labelLeftMargin, int labelRightMargin, int labelVerticleMargin, int labelHorizontalMargin, int numberOfItemsPerPage, short columns, List<System.Drawing.Bitmap> labelImage)
        {
            this.lineItemCurrentPosition = 0;
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrintDocument_BeginPrint);
            this.labelTopMargin = labelTopMargin;
            this.labelLeftMargin = labelLeftMargin;
            this.labelRightMargin = labelRightMargin;
            this.labelVerticleMargin = labelVerticleMargin;
            this.labelHorizontalMargin = labelHorizontalMargin;
            this.labelColumnsCounts = columns;
            this.numberOfItemsPerPage = numberOfItemsPerPage;
            this.labelImage = labelImage;
        }

        private void PrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.pageCount = 0;
            this.countLines = 0;
        }

        private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.g = e.Graphics;
            // Left and top are fixed at zero, so label positions come only from the label margins;
            // of the page's margin bounds, only the height is used, to stop a page.
            this.leftMargin = 0;
            this.rightMargin = e.MarginBounds.Width;
            this.topMargin = 0;
            this.reportWidth = e.MarginBounds.Width;
            this.bottomMargin = e.MarginBounds.Bottom;
            this.reportHeight = e.MarginBounds.Height;

            this.SetCurrentXY();
            this.SetBody(e);
        }

        private void SetCurrentXY()
        {
            this.currentY = this.topMargin;
            this.currentX = this.leftMargin;
        }

        public System.Drawing.Printing.PrintDocument GetDocument()
        {
            return this.printDocument;
        }

        private void SetData(System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.SetBody(e);
        }

        private void SetBody(System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.countLines = 0;
            var maxHeight = 0;
            var y = this.currentY + this.labelTopMargin;
            for (var rowIndex = this.lineItemCurrentPosition; rowIndex <= this.labelImage.Count; rowIndex++)
            {
                // Each row starts at left margin plus horizontal margin, and each drawn label
                // moves x by its width plus the horizontal and right margins; e.g. left 10,
                // horizontal 5, right 3 and width 100 put the first label at 15 and the second at
                // 123.
                var x = this.currentX + this.labelLeftMargin + this.labelHorizontalMargin;
                if (this.countLines == 0)
                {
                    this.pageCount++;
                }

                for (var colIndex = 0; colIndex < this.labelColumnsCounts; colIndex++)
                {
                    if (this.lineItemCurrentPosition >= this.labelImage.Count)
                    {
                        break;
                    }

                    var localBitmap = this.labelImage[this.lineItemCurrentPosition];
                    System.Drawing.RectangleF recB = new System.Drawing.RectangleF
                    {
                        X = x,
                        Y = y,
                        Height = localBitmap.Height,
                        Width = localBitmap.Width
                    };
                    // The bitmap is drawn at its own pixel size; no scaling to fit the page is
                    // done.
                    this.g.DrawImage(localBitmap, recB);
                    x = x + localBitmap.Width + this.labelHorizontalMargin + this.labelRightMargin;
                    if (this.lineItemCurrentPosition >= this.labelImage.Count)
                    {
                        break;
                    }

                    // The row height is taken from the first label in the row, so taller labels
                    // further along the row can overlap the next row.
                    if (colIndex == 0)
                    {
                        maxHeight = localBitmap.Height;
                    }

                    this.lineItemCurrentPosition++;
                }

                y = y + maxHeight + this.labelVerticleMargin;

                this.countLines++;
                // A page ends when the row count reaches numberOfItemsPerPage or y passes the
                // margin-bounds height; HasMorePages asks for another PrintPage call, which
                // continues from lineItemCurrentPosition.
                if (this.countLines >= this.numberOfItemsPerPage || y > this.reportHeight)
                {
                    e.HasMorePages = true;
                    this.countLines = 0;
                    break;
                }
            }

            // Once every image has been drawn, the position is rewound and HasMorePages is
            // cleared, which overrides a page break set on the same call.
            if (this.lineItemCurrentPosition >= this.labelImage.Count)
            {
                this.lineItemCurrentPosition = 0;
                e.HasMorePages = false;
            }
        }
    }
}
