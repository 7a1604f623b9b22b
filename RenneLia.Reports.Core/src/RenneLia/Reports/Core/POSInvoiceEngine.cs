/*
 * Renders a point-of-sale invoice onto a System.Drawing PrintDocument, one page at a time, from an
 * invoice entity and a print configuration. The constructor builds the fonts, switches off several
 * configuration options and hooks BeginPrint and PrintPage; a caller takes the document from
 * GetDocument and prints it. Each PrintPage call redraws the business and customer headers, then
 * SetBody draws items from lineItemCurrentPosition onward until the page's line budget is spent,
 * and SetPageFooter and SetReportFooter close the page. All steps share mutable fields for the
 * current Graphics, the running Y position and the column positions, so within one page they must
 * run in that order. The item index survives from page to page and is rewound only after the
 * net-amount totals are drawn.
 */
using System.Drawing;
using System.Drawing.Printing;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Rdlc.Invoices.InvoiceEngines;
using static RenneLia.Reports.Core.InvoicePrintConfigEntity;

namespace RenneLia.Reports.Core
{
    /// <summary>
    /// The base class receives the same configuration object that the constructor below then
    /// changes.
    /// </summary>
    public class POSInvoiceEngine : InvoiceEngineBase, IInvoiceEngine
    {
        #region Variable

        /// <summary>
        /// Spacing added after each drawn row on top of the font height; most vertical advances are
        /// a font height plus AddY.
        /// </summary>
        const int AddY = 1;

        private const int LineWeight = 1;

        /// <summary>
        /// Index of the next invoice item to print. It carries over between PrintPage calls so that
        /// a new page resumes where the previous one stopped; BeginPrint does not reset it, and
        /// SetReportFooter rewinds it after the final totals.
        /// </summary>
        int lineItemCurrentPosition = 0;

        /// <summary>
        /// Lines used by item rows on the current page, where a row with remarks counts as two;
        /// together with additionalLines it is compared with config.BodyLines to decide a page
        /// break.
        /// </summary>
        int countLines;

        /// <summary>
        /// Items printed across the whole job; reset in BeginPrint, never per page.
        /// </summary>
        int countinouseLines;

        /// <summary>
        /// Pages that drew a column header row; printed as Page# and used by GetPages.
        /// </summary>
        int pageCount;
        /// <summary>
        /// Body lines reserved on the current page: 4 for HeaderText, 5 for FooterText, and 4 more
        /// when SetCustomerHeader jumps down. Reset at the start of each page.
        /// </summary>
        int additionalLines;
        /// <summary>
        /// Items drawn on the current page, printed as Count in the page footer.
        /// </summary>
        int lineItemPrintedCount;

        int businessNameY;
        /// <summary>
        /// Y at which the customer block must end at the latest; set by SetBusinessHeader and
        /// checked by SetCustomerHeader.
        /// </summary>
        int companyAndTopHeaderY;

        /// <summary>
        /// Set when the final totals were pushed to an extra page for lack of room, so the second
        /// attempt draws them instead of deferring again.
        /// </summary>
        private bool taxBreakupPrinted;

        InvoicePrintConfigEntity config;
        InvoiceEntity invoiceEntity;
        PrintDocument printDocument;
        SolidBrush blackBrush = new SolidBrush(Color.Black);
        Pen linePen = new Pen(Brushes.DarkGray, LineWeight);

        int currentY;
        int currentX;

        /// <summary>
        /// rightMargin is set to the invoice width, so Right alignment ends text at that edge.
        /// </summary>
        int leftMargin, rightMargin, topMargin, bottomMargin;
        int invoiceWidth;
        int invoiceHeight;

        Font smallestFont;
        Font smallFont;
        Font invoiceFont;
        Font smallBoldFont;
        Font invoiceBoldFont;
        Font businessTitleFont;


        /// <summary>
        /// Graphics of the page being printed. It is set at the start of each PrintPage and used by
        /// every drawing and measuring step, including GetX, so none of them can run outside a
        /// print event.
        /// </summary>
        Graphics g;

        /// <summary>
        /// Line heights measured against the page's Graphics in PrintPage and truncated to whole
        /// units.
        /// </summary>
        int smallFontHeight;
        int invoiceFontHeight;
        int invoiceBoldFontHeight;
        int smallBoldFontHeight;
        int businessTitleFontHeight;



        /// <summary>
        /// X positions of the item columns, set when SetBody draws the column header row and reused
        /// for item rows and the footers.
        /// </summary>
        int productNameMargin = 0;
        int assessMargin = 0;
        int hsnCodeMargin = 0;

        int quantityMargin = 0;
        int salesRateMargin = 0;
        int amountMargin = 0;

        int productNameY = 0;

        int quantityY = 0;
        int salesRateY = 0;
        int amountY = 0;

        int pageTotalY = 0;

        /// <summary>
        /// Column widths, recomputed from the invoice width at the start of every SetBody call.
        /// </summary>
        int productNameWidth = 0;

        int quantityWidth = 0;
        int salesRateWidth = 0;
        int amountWidth = 0;

        /// <summary>
        /// Running sums for the current page only; reset at the start of SetBody and printed in the
        /// page footer.
        /// </summary>
        decimal pageTotalQuantity = 0;
        decimal pageTotalAmount = 0;
        decimal pageTotalAssess = 0;
        #endregion

        /// <summary>
        /// Takes the configuration and the invoice to print and prepares fonts and the print
        /// document. The configuration is kept and also handed to the base class.
        /// </summary>
        public POSInvoiceEngine(InvoicePrintConfigEntity invoicePrintConfigurationEntity, InvoiceEntity invoiceEntity)
            : base(invoicePrintConfigurationEntity)
        {
            lineItemCurrentPosition = 0;
            config = invoicePrintConfigurationEntity;
            this.invoiceEntity = invoiceEntity;

            // The smallest font is two points below the small font size: size 8 gives 6. A small
            // font size of 2 or less would give a non-positive size, which the Font constructor
            // rejects with an exception.
            smallestFont = new Font(invoicePrintConfigurationEntity.OtherSmallFontName, invoicePrintConfigurationEntity.OtherSmallFontSize - 2, FontStyle.Regular);
            smallFont = new Font(invoicePrintConfigurationEntity.OtherSmallFontName, invoicePrintConfigurationEntity.OtherSmallFontSize, FontStyle.Regular);
            invoiceFont = new Font(invoicePrintConfigurationEntity.BodyFontName, invoicePrintConfigurationEntity.BodyFontSize, FontStyle.Regular);
            smallBoldFont = new Font(invoicePrintConfigurationEntity.OtherSmallFontName, invoicePrintConfigurationEntity.OtherSmallFontSize, FontStyle.Bold);
            invoiceBoldFont = new Font(invoicePrintConfigurationEntity.BodyFontName, invoicePrintConfigurationEntity.BodyFontSize, FontStyle.Bold);
            businessTitleFont = new Font(invoicePrintConfigurationEntity.TitleFontName, invoicePrintConfigurationEntity.TitleFontSize, FontStyle.Bold);
            // These flags are overwritten on the shared configuration, so every page prints
            // without the assess, batch, expiry, deal and HSN columns and with a centered header,
            // whatever the caller set.
            config.PrintTaxAssessColumn = false;
            config.PrintBatchNumber = false;
            config.PrintExpDate = false;
            config.PrintDeal = false;
            config.PrintProductHSNCode = false;
            config.HeaderAlignment = AlignmentEnum.Center;
            printDocument = new PrintDocument();
            // Printing the document raises BeginPrint once, then PrintPage for each page while the
            // handler leaves HasMorePages true.
            printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
            printDocument.BeginPrint += new PrintEventHandler(PrintDocument_BeginPrint);
        }

        private void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resets the per-job counters before the first page; lineItemCurrentPosition and the
            // column positions are left as they are.
            pageCount = 0;
            countinouseLines = 0;
            additionalLines = 0;
            countLines = 0;
            taxBreakupPrinted = false;
        }
        /// <summary>
        /// Runs once per printed page. Margins and font heights are recomputed from this page's
        /// Graphics, then the business header, customer block and body are drawn in order, each
        /// starting at the currentY the previous step left.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            g = e.Graphics;
            leftMargin = 5;
            rightMargin = config.InvoiceWidth;
            topMargin = 30;
            invoiceWidth = config.InvoiceWidth;
            // The reserved line count starts from zero on every page before the header and footer
            // texts are charged.
            additionalLines = 0;
            bottomMargin = config.InvoiceHeight - topMargin;
            invoiceHeight = config.InvoiceHeight;
            SetCurrentXY();
            smallFontHeight = (int)smallFont.GetHeight(e.Graphics);
            invoiceFontHeight = (int)invoiceFont.GetHeight(e.Graphics);
            smallBoldFontHeight = (int)smallBoldFont.GetHeight(e.Graphics);
            invoiceBoldFontHeight = (int)invoiceBoldFont.GetHeight(e.Graphics);
            businessTitleFontHeight = (int)businessTitleFont.GetHeight(e.Graphics);

            // HeaderText and FooterText are drawn on every page that prints them, so their lines
            // are taken out of each page's body budget.
            additionalLines += !string.IsNullOrEmpty(invoiceEntity.HeaderText) ? 4 : 0;
            additionalLines += !string.IsNullOrEmpty(invoiceEntity.FooterText) ? 5 : 0;

            SetBusinessHeader(e);
            SetCustomerHeader(e);
            SetBody(e);
        }

        private void SetCurrentXY()
        {
            currentY = topMargin;
            currentX = leftMargin;
        }

        public PrintDocument GetDocument()
        {
            return printDocument;
        }

        private void SetData(PrintPageEventArgs e)
        {
            SetBody(e);
        }


        /// <summary>
        /// Draws the top block from the top margin downward; each optional field takes a row only
        /// when it has text, and every drawn row moves currentY down by its font height plus AddY.
        /// </summary>
        private void SetBusinessHeader(PrintPageEventArgs e)
        {
            g.DrawString(invoiceEntity.InvoiceType, invoiceBoldFont, blackBrush, GetX(invoiceEntity.InvoiceType, invoiceBoldFont, leftMargin, AlignmentEnum.Center), currentY);
            if (!string.IsNullOrEmpty(invoiceEntity.HeaderSlogan))
            {
                currentY += invoiceFontHeight + AddY;
                g.DrawString(invoiceEntity.HeaderSlogan, invoiceFont, blackBrush, GetX(invoiceEntity.HeaderSlogan, invoiceFont, leftMargin, AlignmentEnum.Left), currentY);
            }

            currentY += invoiceBoldFontHeight + AddY + AddY;
            currentY += AddY;

            if (invoiceEntity.PrintInvoiceLogo && invoiceEntity.InvoiceLogo != null)
            {
                float x = 0;

                // Centers the logo on the configured width: width 280 and logo width 100 give x =
                // 140 - 50 = 90.
                x = (config.InvoiceWidth / 2) - (invoiceEntity.InvoiceLogoWidth / 2);

                RectangleF logoRectangle = new RectangleF();
                logoRectangle.X = x;
                logoRectangle.Y = currentY;
                logoRectangle.Height = invoiceEntity.InvoiceLogoHeight;
                logoRectangle.Width = invoiceEntity.InvoiceLogoWidth;

                g.DrawImage(invoiceEntity.InvoiceLogo, logoRectangle);
                currentY += invoiceEntity.InvoiceLogoHeight + AddY;
            }
            g.DrawString(invoiceEntity.BusinessName, businessTitleFont, blackBrush, GetX(invoiceEntity.BusinessName, businessTitleFont, leftMargin, config.HeaderAlignment), currentY);
            // Remembered so that Left header alignment can use the business-name row as the
            // customer block's lower limit.
            businessNameY = currentY;
            currentY += businessTitleFontHeight + AddY;
            if (!string.IsNullOrEmpty(invoiceEntity.BusinessAddress1))
            {
                g.DrawString(invoiceEntity.BusinessAddress1, invoiceFont, blackBrush, GetX(invoiceEntity.BusinessAddress1, invoiceFont, leftMargin, config.HeaderAlignment), currentY);
                currentY += invoiceFontHeight + AddY;
            }
            if (!string.IsNullOrEmpty(invoiceEntity.BusinessAddress2))
            {
                g.DrawString(invoiceEntity.BusinessAddress2, invoiceFont, blackBrush, GetX(invoiceEntity.BusinessAddress2, invoiceFont, leftMargin, config.HeaderAlignment), currentY);
                currentY += invoiceFontHeight + AddY;
            }
            if (!string.IsNullOrEmpty(invoiceEntity.BusinessCity))
            {
                g.DrawString(invoiceEntity.BusinessCity, invoiceFont, blackBrush, GetX(invoiceEntity.BusinessCity, invoiceFont, leftMargin, config.HeaderAlignment), currentY);
                currentY += invoiceFontHeight + AddY;
            }
            if (!string.IsNullOrEmpty(invoiceEntity.BusinessState))
            {
                g.DrawString(invoiceEntity.BusinessState, invoiceFont, blackBrush, GetX(invoiceEntity.BusinessState, invoiceFont, leftMargin, config.HeaderAlignment), currentY);
                currentY += invoiceFontHeight + AddY;
            }

            if (!string.IsNullOrEmpty(invoiceEntity.BusinessPhone))
            {
                g.DrawString("Phone: " + invoiceEntity.BusinessPhone, invoiceFont, blackBrush, GetX("Phone: " + invoiceEntity.BusinessPhone, smallFont, leftMargin, config.HeaderAlignment), currentY);
                currentY += smallFontHeight + AddY;
            }
            if (!string.IsNullOrEmpty(invoiceEntity.BusinessEmail))
            {
                g.DrawString("Email:" + invoiceEntity.BusinessEmail, smallFont, blackBrush, GetX("Email:" + invoiceEntity.BusinessEmail, smallFont, leftMargin, config.HeaderAlignment), currentY);
                currentY += smallFontHeight + AddY;
            }

            if (!string.IsNullOrEmpty(invoiceEntity.HeaderText))
            {
                // The header text box starts one line down, is 100 high and half the invoice width
                // wide. Text beyond that box is not shown. The next rows start below the height
                // the text takes inside the box.
                currentY += smallFontHeight + AddY;
                RectangleF hcustomerHeadeText = new RectangleF();
                hcustomerHeadeText.X = leftMargin;
                hcustomerHeadeText.Y = currentY;
                hcustomerHeadeText.Height = 100;
                hcustomerHeadeText.Width = invoiceWidth / 2;
                g.DrawString(invoiceEntity.HeaderText, smallFont, blackBrush, hcustomerHeadeText);
                currentY += (int)g.MeasureString(invoiceEntity.HeaderText, smallFont, hcustomerHeadeText.Size).Height;
            }
            // Left alignment records the business-name row, any other alignment the row right
            // after the header text; SetCustomerHeader moves down to this Y if its own rows end
            // above it.
            companyAndTopHeaderY = config.HeaderAlignment == AlignmentEnum.Left ? businessNameY : currentY;
            currentY += smallFontHeight + AddY;
            // Tax ids, counter name, invoice number and dates are all drawn at the left margin.
            int tempLeftMargin = leftMargin;

            if (!string.IsNullOrEmpty(invoiceEntity.BusinessVAT))
            {
                g.DrawString(invoiceEntity.BusinessVAT, invoiceBoldFont, blackBrush, GetX(invoiceEntity.BusinessVAT, invoiceBoldFont, tempLeftMargin, AlignmentEnum.Left), currentY);
                currentY += smallFontHeight + AddY;
            }
            if (!string.IsNullOrEmpty(invoiceEntity.BusinessCST))
            {
                g.DrawString(invoiceEntity.BusinessCST, invoiceBoldFont, blackBrush, GetX(invoiceEntity.BusinessCST, invoiceBoldFont, tempLeftMargin, AlignmentEnum.Left), currentY);
                currentY += smallFontHeight + AddY;
            }
            if (!string.IsNullOrEmpty(invoiceEntity.BusinessPAN))
            {
                g.DrawString(invoiceEntity.BusinessPAN, invoiceBoldFont, blackBrush, tempLeftMargin, currentY);
                currentY += smallFontHeight + AddY;
            }

            if (config.PrintCounterName && !string.IsNullOrEmpty(invoiceEntity.CounterName))
            {
                var margin = GetX(invoiceEntity.CounterName, invoiceBoldFont, leftMargin, AlignmentEnum.Left);
                g.DrawString("Counter: " + invoiceEntity.CounterName, invoiceBoldFont, blackBrush, tempLeftMargin, currentY);
                currentY += smallFontHeight + AddY;
            }
            // The separator is drawn at currentY and the invoice number on that same Y, so the
            // line runs along the top of that text.
            g.DrawLine(linePen, currentX, currentY, invoiceWidth, currentY);
            g.DrawString("Invoice Number:" + invoiceEntity.InvoiceNumber, invoiceBoldFont, blackBrush, tempLeftMargin, currentY);
            currentY += smallFontHeight + AddY;
            g.DrawString("Invoice Date : " + invoiceEntity.InvoiceDate.ToString("dd-MMM-yyyy"), invoiceBoldFont, blackBrush, tempLeftMargin, currentY);
            currentY += smallFontHeight + AddY;


            // The due date row appears only when a due date exists and differs from the invoice
            // date; the after-due charge uses AmountFormat.
            if (invoiceEntity.DueDate.HasValue && invoiceEntity.DueDate.Value != invoiceEntity.InvoiceDate)
            {
                var dueDate = string.Format("Due Date: {0}  Charge After Due: {1}", invoiceEntity.DueDate.Value.ToString("dd-MMM-yyyy"), invoiceEntity.ChargesAfterDue.ToString(config.AmountFormat));
                g.DrawString(dueDate, invoiceBoldFont, blackBrush, tempLeftMargin, currentY);
                currentY += invoiceBoldFontHeight + AddY;
            }
            // Leaves a small gap before the closing separator of the header.
            currentY += 2;
            g.DrawLine(linePen, currentX, currentY, invoiceWidth, currentY);
            currentY += AddY;
        }

        /// <summary>
        /// Returns the x at which to draw text. Center adds half the free width to margin:
        /// invoiceWidth 280, text 100 wide and margin 5 give 5 + 90 = 95. Left returns margin
        /// unchanged, Right ends the text at rightMargin and ignores margin, and any other
        /// alignment falls back to currentX. It measures with g, so it works only during PrintPage.
        /// </summary>
        private int GetX(string textToPrint, Font font, int margin, AlignmentEnum alignment)
        {
            int marginX = currentX;
            switch (alignment)
            {
                case AlignmentEnum.Center:
                    marginX = margin + (invoiceWidth - (int)g.MeasureString(textToPrint, font).Width) / 2;
                    break;
                case AlignmentEnum.Left:
                    marginX = margin;
                    break;
                case AlignmentEnum.Right:
                    marginX = rightMargin - (int)g.MeasureString(textToPrint, font).Width;
                    break;
            }
            return marginX;
        }

        /// <summary>
        /// Draws the account caption, customer name and the optional contact, email and balance
        /// rows at the left margin; GetX with an empty string and Left alignment simply returns
        /// leftMargin.
        /// </summary>
        private void SetCustomerHeader(PrintPageEventArgs e)
        {
            g.DrawString(config.AccontCaption, smallBoldFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, AlignmentEnum.Left), currentY);
            currentY += invoiceFontHeight + AddY;
            // PrintMSWithPartyName prefixes the customer name with "M/s ".
            g.DrawString((config.PrintMSWithPartyName ? "M/s " : string.Empty) + invoiceEntity.CustomerName, invoiceBoldFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, AlignmentEnum.Left), currentY);
            currentY += invoiceBoldFontHeight + AddY;

            if (!string.IsNullOrEmpty(invoiceEntity.Phone))
            {
                g.DrawString(" Contact#: " + invoiceEntity.Phone, smallFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, AlignmentEnum.Left), currentY);
                currentY += smallFontHeight + AddY;
            }
            if (!string.IsNullOrEmpty(invoiceEntity.Email))
            {
                g.DrawString(" Email: " + invoiceEntity.Email, smallFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, AlignmentEnum.Left), currentY);
                currentY += invoiceFontHeight + AddY;
            }
            if (config.PrintAccountBalance && !string.IsNullOrEmpty(invoiceEntity.AccountBalance))
            {
                g.DrawString(string.Format(" Balance: {0}", invoiceEntity.AccountBalance), smallFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, AlignmentEnum.Left), currentY);
                currentY += invoiceFontHeight + AddY;
            }

            // If the business block set a lower limit than the customer rows reached, skip down to
            // it and charge 4 more lines against this page's body budget.
            if (companyAndTopHeaderY > currentY)
            {
                currentY = companyAndTopHeaderY;
                additionalLines += 4;
            }
            g.DrawLine(linePen, currentX, currentY, invoiceWidth, currentY);
        }

        #region Body

        /// <summary>
        /// Draws as many items as fit on this page starting at lineItemCurrentPosition, then the
        /// footers. The column header row is drawn just before the first item of the page, because
        /// countLines is 0 then.
        /// </summary>
        private void SetBody(PrintPageEventArgs e)
        {
            int margin = leftMargin;

            int positionX = 0;
            bool pageComplete = false;
            bool lastPage = false;
            productNameWidth = 0;
            quantityWidth = 0;
            salesRateWidth = 0;
            amountWidth = 0;

            // Per-page counters start from zero on every call, so the totals and Count in the page
            // footer cover this page only.
            countLines = 0;
            lineItemPrintedCount = 0;

            pageTotalAmount = 0;
            pageTotalAssess = 0;
            pageTotalQuantity = 0;
            int totalWidth = invoiceWidth - leftMargin;

            string quantityColumnHeader = "Qty.";
            quantityWidth = totalWidth * 9 / 100;

            string salesColumnHeader = "Price";
            salesRateWidth = totalWidth * 9 / 100;

            string amountColumnHeader = "Amount ";
            amountWidth = totalWidth * 10 / 100;

            string productColumnHeader = "PRODUCT";
            productNameWidth = totalWidth - leftMargin;


            // Price and amount columns are never narrower than 40.
            if (salesRateWidth < 40)
                salesRateWidth = 40;
            if (amountWidth < 40)
                amountWidth = 40;

            // Width example: invoiceWidth 280 and leftMargin 5 give totalWidth 275, quantity 24,
            // price 24 raised to 40, amount 27 raised to 40, and product 270 - 24 - 40 - 40 = 166,
            // which is above 137 and becomes 130.
            productNameWidth = productNameWidth - quantityWidth - salesRateWidth - amountWidth;
            if (productNameWidth > totalWidth / 2)
                productNameWidth = (totalWidth / 2) - 7;
            // The product column is capped just under half the width and never below 75.
            if (productNameWidth <= 75)
                productNameWidth = 75;
            // With no items left, as on an extra page added only for the totals, the loop is
            // skipped and the footers treat this as the last page.
            if (lineItemCurrentPosition >= invoiceEntity.InvoiceItems.Count)
            {
                lastPage = true;
            }
            for (int i = lineItemCurrentPosition; i < invoiceEntity.InvoiceItems.Count; i++)
            {
                var lineItem = invoiceEntity.InvoiceItems[i];
                lineItemPrintedCount++;
                lastPage = (i + 1) == invoiceEntity.InvoiceItems.Count;
                if (countLines == 0)
                {
                    g.DrawLine(linePen, currentX, currentY, invoiceWidth, currentY);

                    productNameMargin = GetX(productColumnHeader, invoiceFont, margin, AlignmentEnum.Left);
                    g.DrawString(productColumnHeader, invoiceFont, blackBrush, productNameMargin, currentY);
                    // The quantity column starts at x = productNameWidth without the margin; price
                    // and amount add fixed offsets of 21 and 30. With the widths above: quantity
                    // at 130, price at 175, amount at 224.
                    positionX = productNameWidth;

                    productNameY = currentY;
                    quantityMargin = positionX;

                    quantityY = currentY;
                    g.DrawString(quantityColumnHeader, invoiceFont, blackBrush, positionX, currentY);
                    positionX = positionX + quantityWidth;

                    salesRateMargin = positionX + 21;
                    salesRateY = currentY;
                    g.DrawString(salesColumnHeader, invoiceFont, blackBrush, salesRateMargin, currentY);
                    positionX = positionX + salesRateWidth;

                    amountMargin = positionX + 30;
                    amountY = currentY;
                    g.DrawString(amountColumnHeader, invoiceFont, blackBrush, amountMargin, currentY);
                    positionX = positionX + amountWidth;

                    currentY = currentY + invoiceFontHeight + AddY;
                    g.DrawLine(linePen, currentX, currentY, invoiceWidth, currentY);
                    currentY = currentY + 3;
                    // pageCount grows once per page that draws at least one item, since the break
                    // resets countLines and leaves the loop.
                    pageCount++;
                }

                currentY++;

                // maxY is the row directly below the item, where the description, MRP, discount
                // and tax remarks are drawn.
                var maxY = currentY + invoiceFontHeight + AddY;
                var hasRemarks = false;
                int productNameHeight = 0;

                // A name narrower than the column is drawn on one line; a wider one is wrapped to
                // the column width, and its measured wrapped height is added below on top of the
                // normal row advance.
                if ((int)g.MeasureString(lineItem.ProductName, invoiceBoldFont).Width < productNameWidth)
                {
                    g.DrawString(lineItem.ProductName, invoiceBoldFont, blackBrush, productNameMargin, currentY);
                }
                else
                {
                    RectangleF temprectangle = new RectangleF();
                    temprectangle.X = productNameMargin;
                    temprectangle.Y = currentY;
                    temprectangle.Width = productNameWidth;

                    g.DrawString(lineItem.ProductName, invoiceBoldFont, blackBrush, temprectangle);
                    productNameHeight = (int)g.MeasureString(lineItem.ProductName, invoiceBoldFont, productNameWidth).Height;
                }
                if (config.PrintProductHSNCode)
                    g.DrawString(lineItem.HSNCode, smallFont, blackBrush, hsnCodeMargin, currentY);

                pageTotalQuantity = pageTotalQuantity + lineItem.Quantity;
                g.DrawString(lineItem.Quantity.ToString(lineItem.QuantityFormat), invoiceFont, blackBrush, quantityMargin + 5, currentY);

                var qtyWidth = (int)g.MeasureString(lineItem.Quantity.ToString(lineItem.QuantityFormat), invoiceFont).Width;
                // The unit shows at most its first three characters in lower case, right after the
                // measured quantity text; Unit must not be null here.
                var unitString = (lineItem.Unit.Length > 3 ? lineItem.Unit.Substring(0, 3) : lineItem.Unit).ToLower();
                g.DrawString(unitString, smallestFont, blackBrush, quantityMargin + qtyWidth + 2, currentY);

                // The price is drawn inside a fixed 60 by 50 box starting at the price column.
                g.DrawString(lineItem.Price.ToString(config.AmountFormat), invoiceFont, blackBrush, new RectangleF(salesRateMargin, currentY, 60, 50));


                if (config.PrintProductAdditionalDescription && !string.IsNullOrEmpty(lineItem.AdditionalDescription))
                {
                    g.DrawString(" " + lineItem.AdditionalDescription, smallFont, blackBrush, productNameMargin, maxY);
                    hasRemarks = true;
                }

                if (config.PrintMRP && lineItem.MRP > 0)
                {
                    g.DrawString("MRP " + lineItem.MRP.ToString(config.AmountFormat), smallFont, blackBrush, quantityMargin - 30, maxY);
                    hasRemarks = true;
                }
                if (config.PrintDiscColumn && lineItem.Discount1Percentage > 0)
                {
                    g.DrawString("Dis% " + lineItem.Discount1Percentage.ToString(config.AmountFormat), smallFont, blackBrush, salesRateMargin - 10, maxY);
                    hasRemarks = true;
                }
                if (config.PrintTaxColumn && lineItem.TaxPercentage > 0)
                {
                    g.DrawString("Tx@ " + lineItem.TaxPercentage.ToString(config.AmountFormat), smallFont, blackBrush, amountMargin, maxY);
                    hasRemarks = true;
                }

                g.DrawString(lineItem.LineItemTotal.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin, currentY);

                pageTotalAmount = pageTotalAmount + lineItem.LineItemTotal;

                // A row with any remark advances by two rows and, below, counts as two lines.
                currentY = currentY + (invoiceBoldFontHeight + AddY) * (hasRemarks ? 2 : 1);
                currentY += productNameHeight;
                countLines++;

                if (hasRemarks)
                {
                    countLines++;
                }

                countinouseLines++;
                // Saved after each item so the next page resumes at the following item.
                lineItemCurrentPosition = i + 1;

                // The check runs after the item is drawn, so a page can pass BodyLines by one
                // item, and no break follows the final item. When it breaks, lastPage is false, so
                // HasMorePages becomes true and the report footer draws only FooterText.
                if ((countLines + additionalLines) >= config.BodyLines && (invoiceEntity.InvoiceItems.Count - 1) > i)
                {
                    pageComplete = true;
                    SetPageFooter(e, lastPage);
                    e.HasMorePages = !lastPage;
                    SetReportFooter(e, lastPage);
                    countLines = 0;
                    break;
                }
            }

            // Reached when the items ran out or none were left; lastPage is true then and the
            // report footer draws the totals.
            if (!pageComplete)
            {
                SetPageFooter(e, lastPage);
                SetReportFooter(e, lastPage);
            }
        }

        #endregion

        #region Footers

        /// <summary>
        /// Draws the page totals row and the page number below the last item. isLastItem selects
        /// "E. &amp; O. E." or "Continue..", and both are placed where "E. &amp; O. E." would end
        /// at the right edge.
        /// </summary>
        private void SetPageFooter(PrintPageEventArgs e, bool isLastItem)
        {
            currentY += invoiceBoldFontHeight + AddY;
            pageTotalY = currentY;
            g.DrawLine(linePen, currentX, currentY, rightMargin, currentY);
            currentY += AddY;
            g.DrawString("Count " + lineItemPrintedCount.ToString(), invoiceFont, blackBrush, GetX(lineItemPrintedCount.ToString(), invoiceFont, leftMargin, AlignmentEnum.Left), currentY);

            // The quantity total is placed at the quantity column, since GetX with Left returns
            // quantityMargin as given.
            g.DrawString(pageTotalQuantity.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, GetX(pageTotalQuantity.ToString(), invoiceBoldFont, quantityMargin, AlignmentEnum.Left), currentY);
            if (config.PrintTaxAssessColumn)
                g.DrawString(pageTotalAssess.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, GetX(pageTotalAssess.ToString(), invoiceBoldFont, assessMargin, AlignmentEnum.Left), currentY);


            // The amount total is placed 10 to the left of the amount column.
            g.DrawString(pageTotalAmount.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, GetX(pageTotalAmount.ToString(config.AmountFormat), invoiceBoldFont, amountMargin - 10, AlignmentEnum.Left), currentY);
            currentY += invoiceBoldFontHeight + AddY;
            g.DrawLine(linePen, currentX, currentY, rightMargin, currentY);
            currentY += AddY;

            g.DrawString("Page# " + pageCount.ToString(), smallFont, blackBrush, GetX("Page# ", smallFont, leftMargin, AlignmentEnum.Left), currentY);
            g.DrawString(isLastItem ? "E. & O. E." : "Continue..", invoiceBoldFont, blackBrush, GetX("E. & O. E.", invoiceBoldFont, leftMargin, AlignmentEnum.Right), currentY);
            currentY += invoiceBoldFontHeight + AddY;
        }

        /// <summary>
        /// On the last page draws narration, the amount breakdown, tax rows, round off, net amount,
        /// amount in words and the signature line; on every page that reaches it, draws FooterText.
        /// The totals block is estimated at 40 per tax breakup entry, or 40 when there is no
        /// breakup.
        /// </summary>
        private void SetReportFooter(PrintPageEventArgs e, bool printNetAmount)
        {
            int estimatedHeight = invoiceEntity.TaxBreakup != null ? invoiceEntity.TaxBreakup.Count * 40 : 40;
            // If the estimate would pass the page height, the first time only, request another
            // page and draw nothing here. That page finds no items left, prints an empty page
            // totals row and then the totals. The early return also skips FooterText and the index
            // rewind on this page.
            if (printNetAmount && currentY + estimatedHeight > invoiceHeight && !taxBreakupPrinted)
            {
                taxBreakupPrinted = true;
                e.HasMorePages = true;
                return;
            }

            int tempY = currentY;
            if (printNetAmount)
            {
                decimal totalTax = 0;
                if (invoiceEntity.TaxBreakup != null)
                {
                    foreach (var item in invoiceEntity.TaxBreakup)
                    {
                        totalTax += item.TaxAmount;
                    }
                }

                // Values sit 100 to the right of the product column start, while labels start at
                // the product column.
                int margin = productNameMargin + 100;

                g.DrawLine(linePen, currentX, currentY, rightMargin, currentY);
                currentY = currentY + 1;

                if (!string.IsNullOrEmpty(invoiceEntity.Narration))
                {
                    // The narration gets one box of height 24 across the full width, so longer
                    // text does not push the totals further down.
                    var height = 24;
                    var rectangle = new RectangleF();
                    rectangle.X = leftMargin;
                    rectangle.Y = currentY;
                    rectangle.Height = height;
                    rectangle.Width = invoiceWidth;
                    g.DrawString(invoiceEntity.Narration, smallFont, blackBrush, rectangle);
                    currentY += height;
                }
                g.DrawString(" Basic Amount           ", invoiceFont, blackBrush, productNameMargin, currentY);
                g.DrawString(invoiceEntity.BasicTotal.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, margin, currentY);
                currentY += invoiceFontHeight + AddY;

                if (invoiceEntity.BillDiscount != 0)
                {
                    g.DrawString(" Total Discount           ", invoiceFont, blackBrush, productNameMargin, currentY);
                    g.DrawString(invoiceEntity.BillDiscount.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, margin, currentY);
                    currentY += invoiceFontHeight + AddY;
                }

                if (config.EnableFixCharge || config.EnableChargePerQty)
                {
                    if (invoiceEntity.FixChargeTotal != 0 || invoiceEntity.ChargePerQtyTotal != 0)
                    {
                        g.DrawString(" Total Charges           ", invoiceFont, blackBrush, productNameMargin, currentY);
                        g.DrawString((invoiceEntity.ChargePerQtyTotal + invoiceEntity.FixChargeTotal).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, margin, currentY);
                        currentY += invoiceFontHeight + AddY;
                    }
                }
                tempY = currentY;
                // GST within a state splits the summed tax evenly: a total of 18.00 prints 9.00 as
                // CGST and 9.00 as SGST. Interstate GST prints the whole sum as IGST, and non-GST
                // prints it as Tax Value. Without PrintTaxColumn no tax row is drawn.
                if (config.IsTaxTypeGST && config.PrintTaxColumn)
                {
                    if (!invoiceEntity.IsInterstate)
                    {
                        g.DrawString(" CGST Value ", invoiceFont, blackBrush, leftMargin, tempY);
                        g.DrawString((totalTax / 2).ToString(config.AmountFormat), invoiceFont, blackBrush, margin, tempY);
                        tempY += invoiceBoldFontHeight + AddY;

                        g.DrawString(" SGST Value ", invoiceFont, blackBrush, leftMargin, tempY);
                        g.DrawString((totalTax / 2).ToString(config.AmountFormat), invoiceFont, blackBrush, margin, tempY);
                        tempY += invoiceBoldFontHeight + AddY;
                    }
                    else
                    {
                        g.DrawString(" IGST Value ", invoiceFont, blackBrush, leftMargin, tempY);
                        g.DrawString(totalTax.ToString(config.AmountFormat), invoiceFont, blackBrush, margin, tempY);
                        tempY += invoiceBoldFontHeight + AddY;
                    }
                }
                else if (config.PrintTaxColumn)
                {
                    g.DrawString(" Tax Value: ", invoiceFont, blackBrush, leftMargin, tempY);
                    g.DrawString(totalTax.ToString(config.AmountFormat), invoiceFont, blackBrush, margin, tempY);
                    tempY += invoiceBoldFontHeight + AddY;
                }


                // Tax rows were stacked on tempY; the remaining rows continue below them.
                currentY = tempY;
                if (invoiceEntity.TotalOfExpences != 0)
                {
                    g.DrawString(" Freight/Other               ", invoiceFont, blackBrush, productNameMargin, currentY);
                    g.DrawString(invoiceEntity.TotalOfExpences.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, margin, currentY);
                    currentY += invoiceFontHeight + AddY;
                }

                g.DrawString(" Round Off                  ", invoiceFont, blackBrush, productNameMargin, currentY);
                g.DrawString(invoiceEntity.RoundOff.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, margin, currentY);
                currentY += invoiceFontHeight + AddY;

                g.DrawString(" Net Amount              ", invoiceBoldFont, blackBrush, productNameMargin, currentY);
                g.DrawString(invoiceEntity.BillTotal.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, margin, currentY);
                currentY += invoiceFontHeight + AddY;
                g.DrawLine(linePen, amountMargin - 10, currentY, rightMargin, currentY);
                currentY += AddY;

                if (!string.IsNullOrEmpty(invoiceEntity.AmountInWord))
                {
                    currentY += AddY;
                    currentY += AddY;

                    g.DrawLine(linePen, currentX, currentY, rightMargin, currentY);
                    currentY += AddY;

                    string printText = string.Format("{0}", invoiceEntity.AmountInWord);
                    // The amount in words is drawn in the small font but positioned by measuring
                    // it in the invoice font.
                    g.DrawString(printText, smallFont, blackBrush, GetX(printText, invoiceFont, leftMargin, AlignmentEnum.Right), currentY);
                    currentY += invoiceFontHeight + AddY;
                    g.DrawLine(linePen, currentX, currentY, rightMargin, currentY);
                    currentY += AddY;
                }

                // BusinessName must be non-null here; the padded text is right-aligned and then
                // moved 10 further left.
                string forText = "for " + invoiceEntity.BusinessName.PadRight(30);
                var marginx = GetX(forText, invoiceBoldFont, leftMargin, AlignmentEnum.Right);
                g.DrawString(forText, invoiceBoldFont, blackBrush, marginx - 10, currentY);
                currentY += invoiceBoldFontHeight + AddY;
                currentY += smallFontHeight + AddY;
            }

            if (!string.IsNullOrEmpty(invoiceEntity.FooterText))
            {
                g.DrawLine(linePen, currentX, currentY, rightMargin, currentY);
                currentY = currentY + 1;
                currentY += smallFontHeight + AddY;
                RectangleF rectangle = new RectangleF();
                rectangle.X = leftMargin;
                rectangle.Y = currentY;
                // The footer text box is 150 high and half the invoice width; currentY then
                // advances by 75 whatever height the text actually takes.
                rectangle.Height = 150;
                rectangle.Width = invoiceWidth / 2;
                g.DrawString(invoiceEntity.FooterText, smallFont, blackBrush, rectangle);
                currentY += (int)rectangle.Height / 2;
            }

            // After the totals, rewinds the item index so printing the same document again starts
            // from the first item, then disposes the page Graphics; this is the last drawing step
            // of the job.
            if (printNetAmount)
            {
                lineItemCurrentPosition = 0;
                g.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Returns pageCount plus one, which is 1 before any printing; an extra totals-only page
        /// does not raise pageCount.
        /// </summary>
        public int GetPages { get { return pageCount + 1; } }

    }
}
