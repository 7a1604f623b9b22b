/*
 * Draws a list of invoices into one PDFsharp document, using fixed point coordinates and
 * configuration switches that turn grid columns and header lines on or off. The constructor walks
 * the invoices; for each one, PrintDocument_BeginPrint resets the counters and opens a page, then
 * PrintDocument_PrintPage draws the business header, the customer header and the item grid in
 * SetBody. When the grid fills a page, SetBody closes it with SetPageFooter, adds a page and calls
 * PrintDocument_PrintPage again, so every continuation page repeats both headers and each page
 * adds one level of nested calls. After the last item, SetPageFooter and SetReportFooter draw the
 * totals, tax breakup and signatures, and SetReportFooter may first move them to one extra page.
 * All layout state lives in instance fields that these methods read and advance in turn: the Y
 * cursor, the column positions, the item cursor and the page totals.
 */
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Drawing.Layout;
using System;
using System.Collections.Generic;
using RenneLia.Reports.Entities;
using System.Drawing;
using RenneLia.Reports.Rdlc.Invoices.InvoiceEngines;

namespace RenneLia.Reports.Core
{
    /// <summary>
    /// Renders every invoice in the list into one PdfDocument during construction; GetDocument
    /// returns the result. Layout state lives in fields, so an instance builds its document once
    /// and is not reentrant.
    /// </summary>
    public class PDFMultiVoucherInvoiceEngine : InvoiceEngineBase
    {
        #region ClassLevelFiled

        /// <summary>
        /// Gap in points added after every line height when the Y cursor moves down. For example, a
        /// body line advances invoiceFontHeight + AddY = 9 + 1 = 10 points.
        /// </summary>
        private const int AddY = 1;
        /// <summary>
        /// One extra point added below the title row before the top rule. SetCustomerHeader also
        /// uses it to find the Y where the middle divider starts.
        /// </summary>
        private const int LineWeight = 1;
        /// <summary>
        /// Index of the next invoice item to draw. It survives across the nested SetBody calls of
        /// one invoice, so a continuation page resumes where the previous page stopped.
        /// SetReportFooter sets it back to 0 when an invoice is finished.
        /// </summary>
        private int lineItemCurrentPosition;
        /// <summary>
        /// Body lines used on the current page: one per item plus any wrapped description lines.
        /// SetBody compares it with config.BodyLines to decide the page break, and SetPageFooter
        /// uses it to work out how many padding rows are left.
        /// </summary>
        private int countLines;
        /// <summary>
        /// Incremented once per drawn item across all pages of an invoice, and reset per invoice in
        /// PrintDocument_BeginPrint.
        /// </summary>
        private int countinouseLines;
        /// <summary>
        /// Number of grid title rows drawn for the current invoice, printed as the page number. It
        /// is reset per invoice, so after construction it holds the count of the last invoice in
        /// the list.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// Body lines held back on each page for header text, footer text and a tall right-hand
        /// header block. Every PrintDocument_PrintPage call rebuilds it from 0, so the value always
        /// belongs to the page being drawn.
        /// </summary>
        private int additionalLines;
        /// <summary>
        /// Items drawn on the current page, printed as Count in the page footer. SetBody resets it
        /// at every page start.
        /// </summary>
        private int lineItemPrintedCount;
        /// <summary>
        /// Y of the business name line. A left-aligned header starts its right-hand registration
        /// column at this same Y.
        /// </summary>
        private int businessNameY;
        /// <summary>
        /// Y cursor of the right-hand header column, which moves on its own and apart from
        /// currentY. SetCustomerHeader moves currentY down to it when this column ends lower than
        /// the customer block.
        /// </summary>
        private int companyAndTopHeaderY;
        private InvoicePrintConfigEntity config;
        private List<InvoiceEntity> invoices;
        /// <summary>
        /// Invoice being drawn. The constructor loop sets it before each invoice, and every drawing
        /// method reads it.
        /// </summary>
        private InvoiceEntity invoiceEntity;
        /// <summary>
        /// Output document. Pages of every invoice are appended to this one instance, which
        /// GetDocument returns.
        /// </summary>
        private PdfDocument printDocument;
        private XBrush blackBrush = XBrushes.Black;
        /// <summary>
        /// Y cursor in points, measured down from the top of the page. Each drawing method reads
        /// and advances it, and SetCurrentXY puts it back to topMargin on every new page.
        /// </summary>
        private int currentY;
        private int currentX;
        /// <summary>
        /// leftMargin and topMargin are set to 20 in PrintDocument_PrintPage. rightMargin is the
        /// full configured width, so the right border sits at InvoiceWidth itself, not 20 points
        /// inside it.
        /// </summary>
        private int leftMargin;
        private int rightMargin;
        private int topMargin;
        /// <summary>
        /// bottomMargin is InvoiceHeight - 20, the Y of the lower page border that
        /// SetBusinessHeader draws.
        /// </summary>
        private int bottomMargin;
        private int invoiceWidth;
        private int invoiceHeight;
        /// <summary>
        /// The constructor builds these fonts once from the configuration, and every invoice and
        /// page reuses them.
        /// </summary>
        private XFont smallFont;
        private XFont invoiceFont;
        private XFont invoiceFixedFont;
        private XFont smallBoldFont;
        private XFont invoiceBoldFont;
        private XFont businessTitleFont;
        /// <summary>
        /// Graphics for the current page. AddPage replaces it, so everything drawn after a page
        /// break goes to the new page.
        /// </summary>
        private XGraphics g;
        /// <summary>
        /// Line advances in points. PrintDocument_PrintPage sets them to fixed numbers instead of
        /// measuring the fonts, so changing the configured font sizes does not change line spacing.
        /// </summary>
        private int smallFontHeight;
        private int invoiceFontHeight;
        private int invoiceBoldFontHeight;
        private int smallBoldFontHeight;
        private int businessTitleFontHeight;

        #endregion Finished

        #region Finished


        // Margin And Titles X
        private int productNameMargin;
        /// <summary>
        /// Each *Margin field holds the left X of one grid column. SetBody assigns it when it draws
        /// the title row, and the cell drawing and SetPageFooter read it. A hidden column's field
        /// keeps whatever value it last had.
        /// </summary>
        private int assessMargin;
        private int batchMargin;
        private int expDateMargin;
        private int dealMargin;
        private int mrphMargin;
        private int ptrMargin;
        private int hsnCodeMargin;
        private int quantityMargin;
        private int salesRateMargin;
        private int salesBulkRateMargin;
        private int discMargin;
        private int chargePerQTYMargin;
        private int fixChargeMargin;
        private int taxMargin;
        private int amountMargin;

        // Titles Y
        private int productNameY;
        /// <summary>
        /// Each *Y field holds the title-row Y for its column. SetPageFooter uses it as the top of
        /// that column's vertical separator.
        /// </summary>
        private int assessY;
        private int batchY;
        private int expDateY;
        private int dealY;
        private int mrpY;
        private int ptrY;
        private int hsnCodeY;
        private int quantityY;
        private int salesRateY;
        private int salesBulkRateY;
        private int discY;
        private int chargePerQTYY;
        private int fixChargeY;
        private int taxY;
        private int amountY;
        private int pageTotalY;

        // Column Widths
        private int productNameWidth ;
        /// <summary>
        /// Column widths in points. SetBody recomputes them on every page from the usable width,
        /// and they decide where each following column starts.
        /// </summary>
        private int hsnCodeWidth ;
        private int assessWidth;
        private int batchWidth;
        private int expDateWidth;
        private int dealWidth;
        private int mrpWidth;
        private int ptrWidth;
        private int quantityWidth;
        private int salesRateWidth;
        private int salesBulkRateWidth;
        private int discWidth;
        private int taxWidth;
        private int amountWidth;
        private int chargePerQtyWidth;
        private int fixChargeWidth;

        /// <summary>
        /// Running totals of quantity, line amount and assess value for the items on the current
        /// page only. SetBody zeroes them at each page start, and SetPageFooter prints them.
        /// </summary>
        private decimal pageTotalQuantity;
        private decimal pageTotalAmount;
        private decimal pageTotalAssess;
        /// <summary>
        /// Set once SetReportFooter has moved the totals to an extra page. The nested call on that
        /// page then draws the totals instead of adding yet another page. PrintDocument_BeginPrint
        /// clears it for each invoice.
        /// </summary>
        private bool taxBreakupPrinted;

        #endregion Finished

        #region Properties
        public int GetPages
        {
            // pageCount is reset per invoice, so this returns the last invoice's title-row count
            // plus one.
            get { return pageCount + 1; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// PDFsharp needs a font resolver before the first XFont is made.
        /// </summary>
        static PDFMultiVoucherInvoiceEngine()
        {
            PdfFontResolver.Register();
        }

        /// <summary>
        /// Builds the whole document eagerly. All drawing happens during construction, so
        /// GetDocument can be called as soon as the constructor returns. The pages of every invoice
        /// go into one PdfDocument in list order.
        /// </summary>
        public PDFMultiVoucherInvoiceEngine(InvoicePrintConfigEntity invoicePrintConfigurationEntity, List<InvoiceEntity> invoices) : base(invoicePrintConfigurationEntity)
        {
            // The item cursor starts at 0. SetReportFooter returns it to 0 after each invoice, so
            // the next invoice starts at its first item.
            this.lineItemCurrentPosition = 0;
            this.config = invoicePrintConfigurationEntity;


            this.smallFont = new XFont(invoicePrintConfigurationEntity.OtherSmallFontName, invoicePrintConfigurationEntity.OtherSmallFontSize, XFontStyle.Regular);
            this.invoiceFont = new XFont(invoicePrintConfigurationEntity.BodyFontName, invoicePrintConfigurationEntity.BodyFontSize, XFontStyle.Regular);
            // Grid column titles use the body font at a fixed size of 10, whatever BodyFontSize is
            // configured.
            this.invoiceFixedFont = new XFont(invoicePrintConfigurationEntity.BodyFontName, 10, XFontStyle.Regular);
            this.smallBoldFont = new XFont(invoicePrintConfigurationEntity.OtherSmallFontName, invoicePrintConfigurationEntity.OtherSmallFontSize, XFontStyle.Bold);
            this.invoiceBoldFont = new XFont(invoicePrintConfigurationEntity.BodyFontName, invoicePrintConfigurationEntity.BodyFontSize, XFontStyle.Bold);
            this.businessTitleFont = new XFont(invoicePrintConfigurationEntity.TitleFontName, invoicePrintConfigurationEntity.TitleFontSize, XFontStyle.Bold);


            printDocument = new PdfDocument();
            // An empty list leaves the document with no pages, since pages are only added inside
            // this loop.
            foreach (var i in invoices)
            {
                invoiceEntity = i;
                // BeginPrint must run first. It resets the per-invoice counters and creates the
                // graphics that PrintDocument_PrintPage draws on.
                PrintDocument_BeginPrint();
                PrintDocument_PrintPage();
            }
        }
        #endregion

        #region PrintEngineMethods

        /// <summary>
        /// Resets the per-invoice counters and opens the invoice's first page. The fields are
        /// shared across invoices in the constructor loop.
        /// </summary>
        private void PrintDocument_BeginPrint()
        {
            // pageCount starts at 0, and only SetBody's title row increments it, so the first page
            // of an invoice prints Page# 1.
            pageCount = 0;
            this.countinouseLines = 0;
            this.additionalLines = 0;
            this.countLines = 0;
            this.taxBreakupPrinted = false;
            AddPage();
        }

        /// <summary>
        /// Appends a page to the shared document and points g at its graphics. Every drawing call
        /// after this goes to the new page, and earlier pages can no longer be reached through g.
        /// </summary>
        private void AddPage()
        {
            var page = printDocument.AddPage();
            g = XGraphics.FromPdfPage(page);
        }

        /// <summary>
        /// Lays out one page from the top. It resets geometry and the cursor, reserves header and
        /// footer lines, then draws the business header, the customer header and the item grid in
        /// that order. SetBody relies on the Y the two headers leave behind, and it calls back into
        /// this method for each continuation page.
        /// </summary>
        private void PrintDocument_PrintPage()
        {
            this.leftMargin = 20;
            this.rightMargin = this.config.InvoiceWidth;
            this.topMargin = 20;

            this.invoiceWidth = this.config.InvoiceWidth;
            // additionalLines is zeroed here, so the 4-line reserve that SetCustomerHeader may add
            // applies only to the page being drawn.
            this.additionalLines = 0;

            // For example, InvoiceHeight 1120 puts the lower border at Y 1100.
            this.bottomMargin = this.config.InvoiceHeight - topMargin;
            this.invoiceHeight = this.config.InvoiceHeight;

            // Cursor returns to (20, 20) at the start of every page.
            this.SetCurrentXY();

            // The line advances get their values here, before any drawing, so every drawing method
            // runs after this point has been reached at least once.
            this.smallFontHeight = 8;
            this.invoiceFontHeight = 9;
            this.smallBoldFontHeight = 8;
            this.invoiceBoldFontHeight = 9;
            this.businessTitleFontHeight = 11;
            // Header and footer text reserve 4 and 5 body lines, which shortens the item area on
            // every page of that invoice.
            this.additionalLines += !String.IsNullOrEmpty(invoiceEntity.HeaderText) ? 4 : 0;
            this.additionalLines += !String.IsNullOrEmpty(invoiceEntity.FooterText) ? 5 : 0;




            this.SetBusinessHeader();
            this.SetCustomerHeader();
            this.SetBody();
        }

        private void SetCurrentXY()
        {
            currentY = topMargin;
            currentX = leftMargin;
        }

        public PdfDocument GetDocument()
        {
            return printDocument;
        }

        private void SetData(System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.SetBody();
        }

        #endregion PrintEngineMethods

        #region InvoicePrintMethods

        /// <summary>
        /// Draws the title strip, the page frame and the business block on the left. A separate
        /// cursor, companyAndTopHeaderY, fills the right-hand column with registration, customer
        /// tax, shipping and dispatch lines. currentY ends below the left block only, and
        /// SetCustomerHeader reconciles the two columns.
        /// </summary>
        private void SetBusinessHeader()
        {
            var invoiceHeader = (invoiceEntity.InvoiceType) + (!string.IsNullOrEmpty(invoiceEntity.HeaderDuplicateTriplicateCopy) ? " [" + invoiceEntity.HeaderDuplicateTriplicateCopy + "]" : string.Empty);
            // Title is centred over the full invoice width, with the copy marker appended in
            // brackets when present.
            g.DrawString(invoiceHeader, invoiceBoldFont, blackBrush, GetX(invoiceHeader, invoiceBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Center), currentY);
            // A slogan, when present, goes on its own line below the title at leftMargin and
            // pushes every later element down by 10 points.
            if (!String.IsNullOrEmpty(invoiceEntity.HeaderSlogan))
            {
                currentY += invoiceFontHeight + AddY;
                g.DrawString(invoiceEntity.HeaderSlogan, invoiceFont, blackBrush, GetX(invoiceEntity.HeaderSlogan, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
            }
            // Moves below the title by 9 + 1 + 1 = 11 points, so the top rule is at Y 31 when no
            // slogan is printed.
            currentY += invoiceBoldFontHeight + AddY + LineWeight;
            g.DrawLine(XPens.Black, currentX, currentY, rightMargin, currentY);

            // The page frame is drawn here, once per page, from the top rule down to bottomMargin,
            // before any header or grid content.
            g.DrawLine(XPens.Black, leftMargin, currentY, leftMargin, bottomMargin);
            g.DrawLine(XPens.Black, rightMargin, currentY, rightMargin, bottomMargin);


            g.DrawLine(XPens.Black, currentX, bottomMargin, rightMargin, bottomMargin);

            currentY++;
            currentY += invoiceFontHeight + AddY;


            // X of the right-hand column: half the width plus 10, then 5 more.
            int businessTopHeaderMargin = GetX("Company's " + invoiceEntity.BusinessVAT, smallFont, (invoiceWidth / 2) + 10, InvoicePrintConfigEntity.AlignmentEnum.Left) + 5;
            // When DonotPrintBusinessDetails is set, the whole block below is skipped, including
            // the customer's tax lines and the shipping address. companyAndTopHeaderY then keeps
            // the value it last had.
            if (!config.DonotPrintBusinessDetails)
            {

                // Offset added to every business line's X. At 0 the lines follow
                // config.HeaderAlignment alone.
                float topHeaderMargin = 0;

                g.DrawString(invoiceEntity.BusinessName, businessTitleFont, blackBrush, (topHeaderMargin + GetX(invoiceEntity.BusinessName, businessTitleFont, leftMargin, config.HeaderAlignment)), currentY);
                // Recorded before advancing, so a left-aligned header can start the right-hand
                // column on the same line as the business name.
                businessNameY = currentY;
                currentY += businessTitleFontHeight + AddY;


                


                // Each optional address line advances 10 points only when it is drawn, so empty
                // fields leave no gap.
                if (!String.IsNullOrEmpty(invoiceEntity.BusinessAddress1))
                {
                    g.DrawString(invoiceEntity.BusinessAddress1, invoiceFont, blackBrush, (topHeaderMargin + GetX(invoiceEntity.BusinessAddress1, invoiceFont, leftMargin, config.HeaderAlignment)), currentY);

                    currentY += invoiceFontHeight + AddY;
                }

                if (!String.IsNullOrEmpty(invoiceEntity.BusinessAddress2))
                {
                    g.DrawString(invoiceEntity.BusinessAddress2, invoiceFont, blackBrush, (topHeaderMargin + GetX(invoiceEntity.BusinessAddress2, invoiceFont, leftMargin, config.HeaderAlignment)), currentY);
                    currentY += invoiceFontHeight + AddY;
                }

                if (!String.IsNullOrEmpty(invoiceEntity.BusinessCity))
                {
                    g.DrawString(invoiceEntity.BusinessCity, invoiceFont, blackBrush, (topHeaderMargin + GetX(invoiceEntity.BusinessCity, invoiceFont, leftMargin, config.HeaderAlignment)), currentY);
                    currentY += invoiceFontHeight + AddY;
                }

                if (!String.IsNullOrEmpty(invoiceEntity.BusinessState))
                {
                    g.DrawString(invoiceEntity.BusinessState, invoiceFont, blackBrush, (topHeaderMargin + GetX(invoiceEntity.BusinessState, invoiceFont, leftMargin, config.HeaderAlignment)), currentY);
                    currentY += invoiceFontHeight + AddY;

                }

                // Phone and email use the small font and advance 9 points each (8 + 1), one point
                // less than a body line.
                if (!String.IsNullOrEmpty(invoiceEntity.BusinessPhone))
                {
                    g.DrawString("Contact#: " + invoiceEntity.BusinessPhone, smallFont, blackBrush, (topHeaderMargin + GetX(invoiceEntity.BusinessPhone, smallFont, leftMargin, config.HeaderAlignment)), currentY);
                    currentY += smallFontHeight + AddY;
                }

                if (!String.IsNullOrEmpty(invoiceEntity.BusinessEmail))
                {
                    g.DrawString("Email: " + invoiceEntity.BusinessEmail, smallFont, blackBrush, (topHeaderMargin + GetX(invoiceEntity.BusinessEmail, smallFont, leftMargin, config.HeaderAlignment)), currentY);
                    currentY += smallFontHeight + AddY;
                }

                // Header text adds a blank small line above itself and its own line below, 18
                // points in all, placed in a box at leftMargin that is half the invoice wide.
                if (!String.IsNullOrEmpty(invoiceEntity.HeaderText))
                {
                    currentY += smallFontHeight + AddY;

                    var rect = new XRect()
                    { X = leftMargin, Y = currentY, Height = 0, Width = invoiceWidth / 2 };


                    g.DrawString(invoiceEntity.HeaderText, smallFont, blackBrush, rect);
                    // The text is drawn on one line, so the next rows start one line below it.
                    currentY += smallFontHeight + AddY;
                }
                // With left alignment the right-hand block starts level with the business name;
                // otherwise it starts below the header text.
                companyAndTopHeaderY = config.HeaderAlignment == InvoicePrintConfigEntity.AlignmentEnum.Left ? businessNameY : currentY;
                // Right-hand column: each registration line advances companyAndTopHeaderY by 10
                // points, whatever currentY is doing.
                if (!String.IsNullOrEmpty(invoiceEntity.BusinessVAT))
                {
                    g.DrawString("Company's " + (invoiceEntity.BusinessVAT), invoiceBoldFont, blackBrush, GetX(invoiceEntity.BusinessVAT, invoiceBoldFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceFontHeight + AddY;
                    
                }

                if (!String.IsNullOrEmpty(invoiceEntity.BusinessCST))
                {
                    g.DrawString("Company's " + invoiceEntity.BusinessCST, invoiceBoldFont, blackBrush, GetX(invoiceEntity.BusinessCST, invoiceBoldFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceFontHeight + AddY;
                }


                if (!String.IsNullOrEmpty(invoiceEntity.BusinessPAN))
                {
                    // PAN and Tin are drawn straight at businessTopHeaderMargin. GetX with Left
                    // alignment would return the same X.
                    g.DrawString("Company's " + invoiceEntity.BusinessPAN, invoiceBoldFont, blackBrush, businessTopHeaderMargin, companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceFontHeight + AddY;
                }
                if (!String.IsNullOrEmpty(invoiceEntity.BusinessTin))
                {
                    g.DrawString("Company's Tin: " + invoiceEntity.BusinessTin, invoiceBoldFont, blackBrush, businessTopHeaderMargin, companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceBoldFontHeight + AddY;
                }

                // A placeholder value of "License# -" is treated as empty.
                if (!String.IsNullOrEmpty(invoiceEntity.BusinessLicense1) && invoiceEntity.BusinessLicense1.Trim() != "License# -")
                {
                    g.DrawString("Company's " + invoiceEntity.BusinessLicense1, invoiceBoldFont, blackBrush, GetX(invoiceEntity.BusinessLicense1, invoiceBoldFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceBoldFontHeight + AddY;
                }

                if (!String.IsNullOrEmpty(invoiceEntity.BusinessLicense2) && invoiceEntity.BusinessLicense2.Trim() != "License# -")
                {
                    g.DrawString("Company's " + invoiceEntity.BusinessLicense2, invoiceBoldFont, blackBrush, GetX(invoiceEntity.BusinessLicense2, invoiceBoldFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceBoldFontHeight + AddY;
                }
                // Blank row separating the business registration lines from the customer's tax
                // lines.
                companyAndTopHeaderY += invoiceFontHeight + AddY;

                // Always printed, even when CustomerVATNumber is empty. The label reads GSTIN or
                // Tax# depending on IsTaxTypeGST, and the X resolves to businessTopHeaderMargin
                // because Left alignment returns the margin.
                g.DrawString(config.AccontCaption + string.Format("'s {0} :",config.IsTaxTypeGST?"GSTIN":"Tax#") + invoiceEntity.CustomerVATNumber, invoiceBoldFont, blackBrush, GetX(config.AccontCaption + "'s GST/TAX#: " + invoiceEntity.CustomerVATNumber, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                companyAndTopHeaderY += invoiceFontHeight + AddY;
                if (!String.IsNullOrEmpty(invoiceEntity.CustomerPANNumber))
                {
                    g.DrawString(config.AccontCaption + "'s PAN: " + invoiceEntity.CustomerPANNumber, invoiceBoldFont, blackBrush, GetX(config.AccontCaption + "'s PAN: " + invoiceEntity.CustomerPANNumber, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceBoldFontHeight + AddY;
                }

                if (!String.IsNullOrEmpty(invoiceEntity.Licence1))
                {
                    g.DrawString(config.AccontCaption + "'s License#: " + invoiceEntity.Licence1, invoiceFont, blackBrush, GetX(config.AccontCaption + "'s License#: " + invoiceEntity.Licence1, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceFontHeight + AddY;
                }

                if (!String.IsNullOrEmpty(invoiceEntity.Licence2))
                {
                    g.DrawString(config.AccontCaption + "'s License#: " + invoiceEntity.Licence2, invoiceFont, blackBrush, GetX(config.AccontCaption + "'s License#: " + invoiceEntity.Licence2, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceFontHeight + AddY;
                }

                // The ship-to block is drawn only when SeperateShipAddress has a value and it is
                // true. It has seven rows: a blank line, the Ship To caption, the name in bold,
                // both address lines, city with phone, and state with GSTIN. Each row advances the
                // right-hand cursor by 10 points, so the block always adds 70 points, even when
                // some fields are empty.
                if (invoiceEntity.SeperateShipAddress.HasValue)
                {
                    if (invoiceEntity.SeperateShipAddress.Value)
                    {
                        string str = " ";
                        str = " ";

                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                        str = " ";
                        str = "Ship To ";
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;

                        str = " ";
                        str += invoiceEntity.ShipDisplayName;
                        g.DrawString(str, invoiceBoldFont, blackBrush, GetX(str, invoiceBoldFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;

                        str = " ";
                        str += invoiceEntity.ShipAddress1;
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;

                        str = " ";
                        str += invoiceEntity.ShipAddress2;
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;

                        str = " ";
                        str += string.Format("{0}, Contact# {1}", invoiceEntity.ShipCity, invoiceEntity.ShipPhone);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;

                        str = " ";
                        str += string.Format("{0}, GSTIN/Tax# {1}", invoiceEntity.ShipState, invoiceEntity.ShipGSTIN);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }
                }
                
                // Dispatch details start with a blank row. Each pair of fields is then printed on
                // one line when either field of the pair is set, and an unset field shows as an
                // empty slot after its label.
                if (invoiceEntity.BillOtherDetailEntity != null)
                {
                    var str = string.Empty;
                    str = " ";
                    g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceFontHeight + AddY;

                    if (!String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.AgainstForm) || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.Certificate))
                    {
                        str = string.Format("Against Form : {0}   Certificate : {1}", invoiceEntity.BillOtherDetailEntity.AgainstForm, invoiceEntity.BillOtherDetailEntity.Certificate);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }

                    if (!String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.DeliveryNote) || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.Destination))
                    {
                        str = string.Format("Delivery Note : {0}   Destination : {1}", invoiceEntity.BillOtherDetailEntity.DeliveryNote, invoiceEntity.BillOtherDetailEntity.Destination);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }

                    if (invoiceEntity.BillOtherDetailEntity.DispatchDate.HasValue || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.DispatchDocument))
                    {
                        // A missing dispatch date prints as an empty string while the document
                        // still shows. Set dates are formatted dd-MMM-yyyy.
                        str = string.Format("Dispatch Date : {0}   Document : {1}", invoiceEntity.BillOtherDetailEntity.DispatchDate.HasValue ? invoiceEntity.BillOtherDetailEntity.DispatchDate.Value.ToString("dd-MMM-yyyy") : string.Empty, invoiceEntity.BillOtherDetailEntity.DispatchDocument);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }


                    if (!String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.FormNumber) || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.IssueTime))
                    {
                        str = string.Format("Form Number : {0}   IssueTime : {1}", invoiceEntity.BillOtherDetailEntity.FormNumber, invoiceEntity.BillOtherDetailEntity.IssueTime);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }

                    if (invoiceEntity.BillOtherDetailEntity.LRDate.HasValue || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.LRNumber))
                    {
                        str = string.Format("LR Date : {0}   LR Number : {1}", invoiceEntity.BillOtherDetailEntity.LRDate.HasValue ? invoiceEntity.BillOtherDetailEntity.LRDate.Value.ToString("dd-MMM-yyyy") : string.Empty, invoiceEntity.BillOtherDetailEntity.LRNumber);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }

                    if (!String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.ModePayment) || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.OtherReferences))
                    {
                        str = string.Format("Payment Mode: {0}   Other Ref# : {1}", invoiceEntity.BillOtherDetailEntity.ModePayment, invoiceEntity.BillOtherDetailEntity.OtherReferences);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }
                    if (!String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.SupplierRefNumber) || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.TimeRemoval))
                    {
                        str = string.Format("Supplier Ref# : {0}   Time Removal : {1}", invoiceEntity.BillOtherDetailEntity.SupplierRefNumber, invoiceEntity.BillOtherDetailEntity.TimeRemoval);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }
                    if (!String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.Transport) || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.VehicleNumber))
                    {
                        str = string.Format("Transport : {0}   Vehicle # : {1}", invoiceEntity.BillOtherDetailEntity.Transport, invoiceEntity.BillOtherDetailEntity.VehicleNumber);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }
                    if (!String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.Station) || !String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.RGNumber))
                    {
                        str = string.Format("RG Number : {0}   Station: {1} ", invoiceEntity.BillOtherDetailEntity.RGNumber, invoiceEntity.BillOtherDetailEntity.Station);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }
                    if (!String.IsNullOrEmpty(invoiceEntity.BillOtherDetailEntity.Remark))
                    {
                        str = string.Format("Terms: {0}", invoiceEntity.BillOtherDetailEntity.Remark);
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }
                    
                }
                // Printed only when e-waybills are enabled and a number exists. An EWaybillDate
                // equal to DateTime.MinValue is taken as no date and leaves the Date slot empty.
                if (config.EnableEWaybill && !String.IsNullOrEmpty(invoiceEntity.EWaybillNumber))
                {
                    var str = string.Format("E-Waybill Number : {0}   Date: {1} ", invoiceEntity.EWaybillNumber, invoiceEntity.EWaybillDate != DateTime.MinValue ? invoiceEntity.EWaybillDate.ToString("dd-MMM-yyyy") : string.Empty);
                    g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceFontHeight + AddY;
                }
                // The counter line needs both the PrintCounterName switch and a non-empty counter
                // name.
                if (config.PrintCounterName && !String.IsNullOrEmpty(invoiceEntity.CounterName))
                {
                    g.DrawString("Counter: " + invoiceEntity.CounterName, invoiceFont, blackBrush, GetX("Counter: " + invoiceEntity.CounterName, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                    companyAndTopHeaderY += invoiceFontHeight + AddY;
                }
                // The due-date line appears only when DueDate is set and differs from InvoiceDate.
                // The test compares full DateTime values, so a different time of day also counts
                // as different. The after-due charge is formatted with config.AmountFormat.
                if (invoiceEntity.DueDate.HasValue)
                {
                    if (invoiceEntity.DueDate.Value != invoiceEntity.InvoiceDate)
                    {
                        var str = string.Format("Due Date: {0}  Charge After Due: {1}", invoiceEntity.DueDate.Value.ToString("dd-MMM-yyyy"), invoiceEntity.ChargesAfterDue.ToString(config.AmountFormat));
                        g.DrawString(str, invoiceFont, blackBrush, GetX(str, invoiceFont, businessTopHeaderMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), companyAndTopHeaderY);
                        companyAndTopHeaderY += invoiceFontHeight + AddY;
                    }
                }
                // Rule under the left business block. For left alignment it spans half the width,
                // so it stays clear of the right-hand column; otherwise it spans the full invoice
                // width.
                currentY += 2;
                if (config.HeaderAlignment == InvoicePrintConfigEntity.AlignmentEnum.Left)
                {
                    g.DrawLine(XPens.Black, currentX, currentY, invoiceWidth / 2, currentY);
                }
                else
                {
                    g.DrawLine(XPens.Black, currentX, currentY, invoiceWidth, currentY);
                }
            }
            // One point below the last left-hand line or rule. SetCustomerHeader starts from this
            // Y.
            currentY++;
        }

        /// <summary>
        /// Returns the X for a string. Center centres it in invoiceWidth offset by margin, Right
        /// ends it at rightMargin, and Left uses margin. Any other value keeps currentX.
        /// </summary>
        private int GetX(string textToPrint, XFont font, int margin, InvoicePrintConfigEntity.AlignmentEnum alignment)
        {
            int x = currentX;
            switch (alignment)
            {
                case InvoicePrintConfigEntity.AlignmentEnum.Center:
                    // For a 100-point string with invoiceWidth 800 and margin 20: 20 + (800 - 100)
                    // / 2 = 370. The measured width is truncated to int before the division.
                    x = margin + (invoiceWidth - (int)g.MeasureString(textToPrint, font).Width) / 2;
                    break;
                case InvoicePrintConfigEntity.AlignmentEnum.Left:
                    // Left ignores the text and the font, so callers that pass an empty string get
                    // the same X as those that pass the real text.
                    x = margin;
                    break;
                case InvoicePrintConfigEntity.AlignmentEnum.Right:
                    // Right ignores the margin argument and ends the text at rightMargin, which
                    // equals InvoiceWidth. A 100-point string in an 800 invoice starts at 700.
                    x = rightMargin - (int)g.MeasureString(textToPrint, font).Width;
                    break;
                default:
                    break;
            }

            return x;
        }

        /// <summary>
        /// Draws the customer block on the left and brings the cursor below both header columns. It
        /// then draws the invoice number line with optional order and challan references, and
        /// finally the rules and the middle divider that close the header.
        /// </summary>
        private void SetCustomerHeader()
        {
            currentY += invoiceFontHeight + AddY;
            // Every customer line uses GetX with Left and leftMargin, so all of them start at X
            // 20.
            g.DrawString(config.AccontCaption, smallBoldFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);

            currentY += invoiceFontHeight + AddY;
            g.DrawString((config.PrintMSWithPartyName ? "M/s " : string.Empty) + invoiceEntity.CustomerName, invoiceBoldFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);

            currentY += invoiceBoldFontHeight + AddY;
            // The name and both address lines are always drawn, even when empty, each taking a
            // 10-point row.
            g.DrawString(" " + invoiceEntity.Address1, invoiceFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);

            currentY += invoiceFontHeight + AddY;
            g.DrawString(" " + invoiceEntity.Address2, invoiceFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);

            currentY += invoiceFontHeight + AddY;
            // City and State rows are reserved even when empty: both branches advance 10 points,
            // so the rows below stay at fixed heights for every customer.
            if (!String.IsNullOrEmpty(invoiceEntity.City))
            {
                g.DrawString(" City: " + invoiceEntity.City, invoiceFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
                currentY += invoiceFontHeight + AddY;
            }
            else
            {
                currentY += invoiceFontHeight + AddY;
            }

            if (!String.IsNullOrEmpty(invoiceEntity.StateWithCode))
            {
                g.DrawString(" State: " + invoiceEntity.StateWithCode + "     Pin: " + invoiceEntity.PinCode, invoiceFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
                currentY += invoiceFontHeight + AddY;
            }
            else
            {
                currentY += invoiceFontHeight + AddY;
            }

            if (!String.IsNullOrEmpty(invoiceEntity.Phone))
            {

                // Phone advances 9 points (small font), while email advances 10, the body-font
                // step.
                g.DrawString(" Contact#: " + invoiceEntity.Phone, smallFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
                currentY += smallFontHeight + AddY;
            }
            if (!String.IsNullOrEmpty(invoiceEntity.Email))
            {

                g.DrawString(" Email: " + invoiceEntity.Email, smallFont, blackBrush, GetX(string.Empty, invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
                currentY += invoiceFontHeight + AddY;
            }

            // The balance line needs the PrintAccountBalance switch and a non-empty balance
            // string. The string is printed as given, without formatting.
            if (config.PrintAccountBalance && !String.IsNullOrEmpty(invoiceEntity.AccountBalance))
            {
                g.DrawString(string.Format(" Balance: {0}", invoiceEntity.AccountBalance), smallFont, blackBrush, GetX(string.Empty, smallFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
                currentY += smallFontHeight + AddY;
            }
            // If the right-hand block of registration and shipping lines ran lower than the
            // customer block, the layout continues below it. Four more lines are then reserved so
            // the body shrinks to match.
            if (companyAndTopHeaderY > currentY)
            {
                currentY = companyAndTopHeaderY;
                additionalLines += 4;
            }
            // Rule across the invoice under the taller of the two header columns.
            g.DrawLine(XPens.Black, currentX, currentY, invoiceWidth, currentY);

            currentY++;



            currentY += invoiceFontHeight + AddY;

            // Invoice number and date start at invoiceWidth / 2, which is 400 for an 800 invoice.
            // The left half of this row stays free for the order or challan reference.
            g.DrawString(string.Format("Invoice No. : {0}   Invoice Date : {1}", invoiceEntity.InvoiceNumber, invoiceEntity.InvoiceDate.ToString("dd-MMM-yyyy")), invoiceBoldFont, blackBrush, GetX(string.Empty, invoiceFont, invoiceWidth / 2, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
            // canWeMove records that the order line took the left slot of this row, so a challan
            // line must drop to the next row.
            bool canWeMove = false;
            if (config.PrintOrderAndChallan && invoiceEntity.BillOtherDetailEntity != null)
            {
                if (invoiceEntity.BillOtherDetailEntity.OrderDate.HasValue)
                {
                    canWeMove = true;
                    g.DrawString(string.Format("Order No. : {0}   Order Date : {1}", invoiceEntity.BillOtherDetailEntity.OrderNumber, invoiceEntity.BillOtherDetailEntity.OrderDate.HasValue ? invoiceEntity.BillOtherDetailEntity.OrderDate.Value.ToString("dd-MMM-yyyy") : string.Empty), invoiceBoldFont, blackBrush, leftMargin, currentY);
                }
            }

            // Without an order line, the challan reference shares the invoice-number row at
            // leftMargin.
            if (config.PrintOrderAndChallan)
            {
                if (invoiceEntity.ChallanDate.HasValue)
                {
                    if (canWeMove)
                    {
                        currentY += invoiceBoldFontHeight + AddY;
                    }
                    g.DrawString(string.Format("Challan No. : {0}   Challan Date : {1}", invoiceEntity.ChallanNumber, invoiceEntity.ChallanDate.Value.ToString("dd-MMM-yyyy")), invoiceBoldFont, blackBrush, leftMargin, currentY);
                }
            }

            currentY += invoiceBoldFontHeight + AddY;

            g.DrawLine(XPens.Black, currentX, currentY, invoiceWidth, currentY);
            if (config.HeaderAlignment == InvoicePrintConfigEntity.AlignmentEnum.Left || config.HeaderAlignment == InvoicePrintConfigEntity.AlignmentEnum.Right)
            {
                // Middle divider from the rule under the title down to here. With topMargin 20 it
                // starts at 20 + 9 + 1 + 1 = 31. A centred header gets no divider.
                g.DrawLine(XPens.Black, invoiceWidth / 2, topMargin + invoiceBoldFontHeight + AddY + LineWeight, invoiceWidth / 2, currentY);
            }
            g.DrawLine(XPens.Black, currentX, currentY, invoiceWidth, currentY);

            // Leaves one blank row above the item grid.
            currentY += invoiceBoldFontHeight + AddY;
        }

        /// <summary>
        /// Lays out the item grid for one page. It resets the page totals, computes column widths,
        /// draws the title row, then draws items from lineItemCurrentPosition until the page's line
        /// budget is used or the items run out. On a break it closes the page and continues through
        /// PrintDocument_PrintPage for the next one; after the last item it hands over to
        /// SetPageFooter and SetReportFooter.
        /// </summary>
        private void SetBody()
        {
            // Stays equal to leftMargin and becomes the X of the product name column.
            int newLeftMarign = leftMargin;
            int i = 0;
            // reprint records that the loop broke for a new page. Footers were then already drawn
            // inside the loop and must not be drawn again after it.
            bool reprint = false;
            bool printTotal = false;

            currentX = leftMargin;

            { // reset grid widths
                productNameWidth = 0;
                batchWidth = 0;
                expDateWidth = 0;
                hsnCodeWidth = 0;
                quantityWidth = 0;
                salesRateWidth = 0;
                salesBulkRateWidth = 0;
                discWidth = 0;
                taxWidth = 0;
                amountWidth = 0;
                dealWidth = 0;
                mrpWidth = 0;
                ptrWidth = 0;
                fixChargeWidth = 0;
                chargePerQtyWidth = 0;
            }

            countLines = 0;

            { // Reset Page Total Parameters
                lineItemPrintedCount = 0;
                pageTotalAmount = 0;
                pageTotalAssess = 0;
                pageTotalQuantity = 0;
            }

            // Usable width, for example 800 - 20 = 780 for an 800-point invoice. All percentages
            // below are taken of this number.
            int remainingWidth = invoiceWidth - leftMargin;


            { // Grid Data Fixing Widths
                string strHSNCode = "HSN/SAC";
                // Every width is a whole-number percentage of the usable width. For example, with
                // remainingWidth 780, HSN gets 780*8/100 = 62.
                hsnCodeWidth = config.PrintProductHSNCode ? ((remainingWidth * 8) / 100) : 0;
                string strQuantity = "Quantity";
                // Quantity, Price and Amount have no switch and always take their share: 10, 8 and
                // 9 percent.
                quantityWidth = (remainingWidth * 10) / 100;
                string strFree = "Free";
                dealWidth = config.PrintDeal ? ((remainingWidth * 4) / 100) : 0;
                string strSalesRate = "Price";
                salesRateWidth = (remainingWidth * 8) / 100;
                string strSalesBulkRate = "Bulk Price";
                salesBulkRateWidth = config.ShowUnitConversation ? ((remainingWidth * 8) / 100) : 0;
                string strMRP = "MRP";
                mrpWidth = config.PrintMRP ? ((remainingWidth * 7) / 100) : 0;
                string strPTR = "PTR";
                ptrWidth = config.PrintPTR ? ((remainingWidth * 7) / 100) : 0;
                string strDiscount = "Disc(%)";
                discWidth = config.PrintDiscColumn ? ((remainingWidth * 7) / 100) : 0;
                string strChargePerQuantity = "Chrg/Qt";
                chargePerQtyWidth = config.EnableChargePerQty ? ((remainingWidth * 6) / 100) : 0;
                string strFixCharge = "Fix Chrg";
                fixChargeWidth = config.EnableFixCharge ? ((remainingWidth * 7) / 100) : 0;
                string strAssessValue = "Assess Vlu";
                assessWidth = config.PrintTaxAssessColumn ? ((remainingWidth * 8) / 100) : 0;
                string strTaxPercentage = "Tax%";
                taxWidth = config.PrintTaxColumn ? ((remainingWidth * 6) / 100) : 0;
                string strBatchNumber = config.BatchCaption;
                batchWidth = config.PrintBatchNumber ? ((remainingWidth * 8) / 100) : 0;
                string strExpiryDate = "Exp.Dt";
                expDateWidth = config.PrintExpDate ? ((remainingWidth * 5) / 100) : 0;
                string strAmount = "Amount ";
                amountWidth = (remainingWidth * 9) / 100;

                string strProductName = "P A R T I C U L A R S";

                // The name column gets whatever width is left after the others, clamped between
                // 135 and half the row. For example, with InvoiceWidth 800 the remaining width is
                // 780, so the cap is 390. Because of the clamp, the columns together can exceed
                // the page width.
                productNameWidth = remainingWidth - leftMargin;
                // These minimum widths apply even when a column is hidden, so a disabled Disc,
                // Tax, Price or HSN column still takes width away from the product name.
                if (discWidth < 35) discWidth = 35;
                if (taxWidth < 35) taxWidth = 35;
                if (salesRateWidth < 40) salesRateWidth = 40;
                if (hsnCodeWidth < 40) hsnCodeWidth = 40;
                // Worked example, InvoiceWidth 800 with only the always-on columns: 760 - 40 (HSN
                // minimum) - 78 - 62 - 35 - 35 - 70 = 440, which the cap cuts to 390. With every
                // optional column on, the shares add up to 108 percent, the result is negative,
                // and the floor lifts it to 135.
                productNameWidth = productNameWidth - hsnCodeWidth - batchWidth - expDateWidth - quantityWidth - salesRateWidth - salesBulkRateWidth - discWidth - assessWidth - taxWidth - amountWidth - dealWidth - mrpWidth - ptrWidth - chargePerQtyWidth - fixChargeWidth;
                if (productNameWidth > remainingWidth / 2)
                    productNameWidth = remainingWidth / 2;
                else if (productNameWidth <= 135)
                    productNameWidth = 135;
            }

            InvoiceDetailEntity ili;

            // newNameHeight and outLines carry one row's extra height and extra body lines. Both
            // are cleared at the start of each item.
            int newNameHeight = 0;
            int outLines = 0;


            // If the cursor is already past every item, as on the overflow page that
            // SetReportFooter adds, the loop body never runs and the footer is printed as the last
            // page.
            if (invoiceEntity.InvoiceItems != null && lineItemCurrentPosition >= invoiceEntity.InvoiceItems.Count)
                printTotal = true;


            // InvoiceItems is dereferenced here without the null check used above, so an invoice
            // must always have a list, even if it is empty.
            for (int k = lineItemCurrentPosition; k < invoiceEntity.InvoiceItems.Count; k++)
            {

                ili = invoiceEntity.InvoiceItems[k];
                lineItemPrintedCount++;
                newNameHeight = 0;
                outLines = 0;
                // True only for the final item. It decides between Continue.. and E. & O. E. in
                // the page footer and whether the totals follow.
                printTotal = k + 1 == invoiceEntity.InvoiceItems.Count;
                // countLines is 0 at the start of each page, so the column titles, and their X
                // positions in the *Margin fields, are laid out once per page. The cell drawing
                // below and the separators in SetPageFooter reuse those positions.
                if (countLines == 0)
                {

                    // Rule 5 points below the title Y. PDFsharp's default string format puts that
                    // Y on the text baseline, so the rule sits just under the titles.
                    g.DrawLine(XPens.Black, currentX, currentY + 5, invoiceWidth, currentY + 5);
                    productNameMargin = GetX("P A R T I C U L A R S", invoiceFont, newLeftMarign, InvoicePrintConfigEntity.AlignmentEnum.Left);
                    g.DrawString("P A R T I C U L A R S", invoiceFixedFont, blackBrush, productNameMargin, currentY);
                    // Columns after the name start at productNameWidth itself, not at leftMargin
                    // plus it. With productNameWidth 390, the next column starts at X 390, so the
                    // name column spans 20 to 390.
                    i = productNameWidth;
                    productNameY = currentY;

                    if (config.PrintProductHSNCode)
                    {
                        // Each shown column records its X and the title Y, then moves i right by
                        // its width. Hidden columns leave i unchanged, so the columns to their
                        // right close up. Across the page the order is HSN, Quantity, Free, Bulk
                        // Price, Price, MRP, Disc, PTR, charges, Assess, Tax, batch, expiry and
                        // Amount, which differs from the order in which the widths were computed.
                        hsnCodeMargin = i;
                        hsnCodeY = currentY;
                        g.DrawString("HSN/SAC", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + hsnCodeWidth;
                    }

                    quantityMargin = i;
                    quantityY = currentY;
                    g.DrawString("Quantity", invoiceFixedFont, blackBrush, i, currentY);
                    i = i + quantityWidth;
                    if (config.PrintDeal)
                    {
                        dealMargin = i;
                        dealY = currentY;
                        g.DrawString("Free", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + dealWidth;
                    }

                    if (config.ShowUnitConversation)
                    {
                        salesBulkRateMargin = i;
                        salesBulkRateY = currentY;
                        g.DrawString("Bulk Price", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + salesBulkRateWidth;
                    }

                    salesRateMargin = i;
                    salesRateY = currentY;
                    g.DrawString("Price", invoiceFixedFont, blackBrush, i, currentY);
                    i = i + salesRateWidth;

                    if (config.PrintMRP)
                    {
                        mrphMargin = i;
                        mrpY = currentY;
                        g.DrawString("MRP", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + mrpWidth;
                    }
                    if (config.PrintDiscColumn)
                    {
                        discMargin = i;
                        discY = currentY;
                        g.DrawString("Disc(%)", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + discWidth;
                    }

                    if (config.PrintPTR)
                    {
                        ptrMargin = i;
                        ptrY = currentY;
                        g.DrawString("PTR", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + ptrWidth;
                    }

                    if (config.EnableChargePerQty)
                    {
                        chargePerQTYMargin = i;
                        chargePerQTYY = currentY;
                        g.DrawString("Chrg/Qt", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + chargePerQtyWidth;
                    }

                    if (config.EnableFixCharge)
                    {
                        fixChargeMargin = i;
                        fixChargeY = currentY;
                        g.DrawString("Fix Chrg", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + fixChargeWidth;
                    }
                    if (config.PrintTaxAssessColumn)
                    {
                        assessMargin = i;
                        assessY = currentY;
                        // The Assess title uses the small bold font, unlike the other titles.
                        g.DrawString("Assess Vlu", smallBoldFont, blackBrush, i, currentY);
                        i = i + assessWidth;
                    }
                    if (config.PrintTaxColumn)
                    {
                        taxMargin = i;
                        taxY = currentY;
                        g.DrawString("Tax%", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + taxWidth;
                    }
                    if (config.PrintBatchNumber)
                    {
                        batchMargin = i;
                        batchY = currentY;
                        g.DrawString(config.BatchCaption, invoiceFixedFont, blackBrush, i, currentY);
                        i = i + batchWidth;
                    }
                    if (config.PrintExpDate)
                    {
                        expDateMargin = i;
                        expDateY = currentY;
                        g.DrawString("Exp.Dt", invoiceFixedFont, blackBrush, i, currentY);
                        i = i + expDateWidth;
                    }

                    // Continuing the 800-point example with only the core columns: Quantity at
                    // 390, Price at 390 + 78 = 468, Amount at 468 + 62 = 530, ending at 600.
                    amountMargin = i;
                    amountY = currentY;
                    g.DrawString("Amount ", invoiceFixedFont, blackBrush, i, currentY);

                    i = i + amountWidth;

                    // The title row takes 10 + 3 + 10 = 23 points before the first item.
                    currentY += invoiceFontHeight + AddY;
                    currentY += 3;

                    currentY += invoiceBoldFontHeight + AddY;
                    // pageCount is incremented only when a title row is drawn. An invoice with no
                    // items therefore prints "Page# 0".
                    pageCount++;

                }
                // One point of space before each item row.
                currentY++;
              



                // Extra height of a long product name, added to the row advance after the base
                // line height.
                int productNameExtra = 0;

                var measureSize = g.MeasureString(ili.ProductName, invoiceBoldFont);
                // The width is measured in the bold font but the text is drawn in smallFont. A
                // name that measures too wide is wrapped in the column rectangle, and its measured
                // single-line height is added to the row advance.
                if ((int)measureSize.Width < productNameWidth)
                {
                    g.DrawString(ili.ProductName, smallFont, blackBrush, productNameMargin, currentY);

                }
                else
                {
                    var textPrintingArea = new XRect() { X = productNameMargin, Y = currentY, Width = productNameWidth };

                    g.DrawString(ili.ProductName, smallFont, blackBrush, textPrintingArea);
                    measureSize = g.MeasureString(ili.ProductName, invoiceBoldFont);
                    productNameExtra = (int)(measureSize.Height);
                }



                if (config.PrintProductHSNCode)
                {
                    g.DrawString(ili.HSNCode, smallFont, blackBrush, hsnCodeMargin, currentY);
                }
                // The page quantity adds only the loose Quantity. BulkQuantity is never summed.
                pageTotalQuantity += ili.Quantity;

                // The bulk layout needs both the config switch and a non-zero BulkQuantity;
                // otherwise the plain quantity with its unit is drawn. Unit, and BulkUnit in this
                // branch, must be non-null because their Length is read.
                if (config.ShowUnitConversation && ili.BulkQuantity != 0)
                {

                    // Unit names are cut to three lower-case letters to fit beside the quantity,
                    // for example "Boxes" becomes "box".
                    string qtyUnit = ((ili.Unit.Length > 3 ? ili.Unit.Substring(0, 3) : ili.Unit)).ToLower();
                    string bulkQtyUnit = ((ili.BulkUnit.Length > 3 ? ili.BulkUnit.Substring(0, 3) : ili.BulkUnit)).ToLower();
                    // With BulkQuantity 2, BulkUnit Boxes, Quantity 5, Unit Pieces and a format of
                    // 0, the cell reads 2 box, with 5 pie 10 points below it.
                    string bulkQty = string.Format("{0} {1}", ili.BulkQuantity.ToString(ili.QuantityFormat), bulkQtyUnit);
                    string qty = ili.Quantity != 0 ? string.Format("{0} {1}", ili.Quantity.ToString(ili.QuantityFormat), qtyUnit) : string.Empty;

                    g.DrawString(bulkQty, invoiceFont, blackBrush, quantityMargin + 5, currentY);
                    if (ili.Quantity != 0)
                    {
                        // The loose quantity is printed 10 points below the bulk one, and that
                        // offset is added to the row advance later.
                        newNameHeight = 10;
                        g.DrawString(qty, invoiceFont, blackBrush, quantityMargin + 5, currentY + newNameHeight);
                    }

                }
                else
                {

                    // Plain case: the number in bold at a 5-point inset, then the unit in the
                    // small font one point past the measured end of the number.
                    g.DrawString(ili.Quantity.ToString(ili.QuantityFormat), invoiceBoldFont, blackBrush, quantityMargin + 5, currentY);
                    measureSize = g.MeasureString(ili.Quantity.ToString(ili.QuantityFormat), invoiceBoldFont);
                    int qtyWidth = (int)measureSize.Width;
                    string qtyUnit = ((ili.Unit.Length > 3 ? ili.Unit.Substring(0, 3) : ili.Unit)).ToLower();
                    g.DrawString(qtyUnit, smallFont, blackBrush, quantityMargin + qtyWidth + 6, currentY);
                }
                if (config.PrintDeal)
                {
                    // Free, bulk price and price are drawn into 60-point boxes at their column X.
                    g.DrawString(ili.Deal, smallFont, blackBrush, new XRect(dealMargin, currentY, 60, 0));
                }

                if (config.ShowUnitConversation)
                {
                    g.DrawString(ili.BulkPrice.ToString(config.AmountFormat), invoiceFont, blackBrush, new XRect(salesBulkRateMargin, currentY, 60, 0));
                }
                g.DrawString(ili.Price.ToString(config.AmountFormat), invoiceFont, blackBrush, new XRect(salesRateMargin, currentY, 60, 0));
                if (config.PrintMRP)
                {
                    g.DrawString(ili.MRP.ToString(config.AmountFormat), invoiceFont, blackBrush, mrphMargin, currentY);
                }

                if (config.PrintDiscColumn)
                {
                    if (ili.Discount2Percentage > decimal.Zero)
                    {
                        // A second discount shows both rates, such as 5.00+2.00, in the small bold
                        // font.
                        g.DrawString(ili.Discount1Percentage.ToString("0.00") + "+" + ili.Discount2Percentage.ToString("0.00"), smallBoldFont, blackBrush, discMargin, currentY);
                    }
                    else
                    {
                        g.DrawString(ili.Discount1Percentage.ToString("0.00"), invoiceFont, blackBrush, discMargin, currentY);
                    }
                }
                if (config.PrintPTR)
                {
                    g.DrawString(ili.PTR.ToString(config.AmountFormat), invoiceFont, blackBrush, ptrMargin, currentY);
                }
                if (config.EnableChargePerQty)
                {
                    g.DrawString(ili.ChargePerQty.ToString(config.AmountFormat), invoiceFont, blackBrush, chargePerQTYMargin, currentY);
                }

                if (config.EnableFixCharge)
                {
                    g.DrawString(ili.FixChargeAmount.ToString(config.AmountFormat), invoiceFont, blackBrush, fixChargeMargin, currentY);
                }

                // The assess value is added to the total only while its column is shown, so
                // otherwise the page assess total stays 0.
                if (config.PrintTaxAssessColumn)
                {
                    decimal taxAssessValue = ili.AssessValue;
                    g.DrawString(taxAssessValue.ToString(config.AmountFormat), smallFont, blackBrush, assessMargin, currentY);
                    pageTotalAssess += taxAssessValue;
                }
                // The line amount is drawn and totalled in both branches; only the tax rate
                // depends on the Tax% column. The rate is formatted with AmountFormat, not a
                // percent format.
                if (config.PrintTaxColumn)
                {

                    g.DrawString(ili.TaxPercentage.ToString(config.AmountFormat), invoiceFont, blackBrush, taxMargin, currentY);
                    g.DrawString(ili.LineItemTotal.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin, currentY);
                    pageTotalAmount += ili.LineItemTotal;
                }
                else
                {
                    g.DrawString(ili.LineItemTotal.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin, currentY);
                    pageTotalAmount += ili.LineItemTotal;
                }
                // BatchNumber must be non-null when this column is on, since its Length is read.
                if (config.PrintBatchNumber)
                {
                    // Batch numbers are cut to 13 characters to stay within their column.
                    g.DrawString(ili.BatchNumber.Length > 13 ? ili.BatchNumber.Substring(0, 13) : ili.BatchNumber, smallFont, blackBrush, batchMargin, currentY);
                }
                if (config.PrintExpDate)
                {
                    g.DrawString(ili.StrExpDate, smallFont, blackBrush, expDateMargin, currentY);
                }

                // Base row height is 10 points, before any long-name or description extra.
                currentY += invoiceBoldFontHeight + AddY;

                if (config.PrintProductAdditionalDescription && !String.IsNullOrEmpty(ili.AdditionalDescription))
                {
                    var strate = g.MeasureString(ili.AdditionalDescription, invoiceFont);
                    // The box height is the number of wrapped lines times one measured line
                    // height. A description 900 points wide in a 378-point box (390 - 12) needs
                    // ceil(2.38) = 3 lines.
                    var rect = new XRect() { X = productNameMargin + 5, Y = currentY + productNameExtra, Height = Math.Ceiling(strate.Width / (productNameWidth - 12)) * strate.Height, Width = productNameWidth - 12 };

                    new XTextFormatter(g).DrawString(ili.AdditionalDescription, smallFont, blackBrush, rect);
                    // This replaces the 10-point offset the bulk quantity branch may have set,
                    // rather than adding to it.
                    newNameHeight = (int)rect.Height;
                    // Wrapped description lines count as extra body lines, which brings the page
                    // break earlier.
                    outLines = (int)rect.Height / invoiceFontHeight;
                }
                // The row ends below the long name and the description, so the next item starts
                // under both.
                currentY += productNameExtra + newNameHeight;
                // For example, a 33-point description box adds 33 / 9 = 3 body lines, so that item
                // counts as 4.
                countLines = countLines + outLines;
                countLines++;
                countinouseLines++;

                // This is the resume point for the next page's SetBody. It must be updated before
                // the break check so that the continuation page starts at the following item.
                lineItemCurrentPosition = k + 1;
                // The page breaks once the body lines used plus the header and footer reserve
                // reach config.BodyLines. For example, with BodyLines 30, a header and a footer
                // (additionalLines 9) and 20 lines used, 20 + 9 = 29 does not break, but the next
                // item brings it to 30 and does.
                if (countLines + additionalLines >= config.BodyLines && invoiceEntity.InvoiceItems.Count >= k)
                {
                    // The second test holds for every k the loop reaches, since k is below Count,
                    // so the break depends on the line budget alone.
                    reprint = true;
                    // The page footer must be drawn before AddPage, because it draws through g,
                    // which AddPage replaces.
                    SetPageFooter(printTotal);
                    if (!printTotal)
                    {
                        // For an item that is not last, the next page is built by nested calls.
                        // This SetBody call resumes only after every later page of the invoice is
                        // done.
                        AddPage();
                        PrintDocument_PrintPage();
                    }
                    else
                        SetReportFooter(printTotal);
                    countLines = 0;
                    break;
                }

            }
            // Normal end: either the items ran out before the budget, or the loop did not run
            // because the cursor was already at the end. In both cases printTotal is true.
            if (!reprint)
            {
                SetPageFooter(printTotal);
                SetReportFooter(printTotal);
            }
        }

        /// <summary>
        /// Pads the page to a fixed height, then draws the page total row, the page number and the
        /// continuation marker. Last come the column separators from the title row down to the
        /// total line, drawn with the *Margin and *Y fields the title row set.
        /// </summary>
        private void SetPageFooter(bool isLastItem)
        {
            // Smallest number of rows reserved for the tax breakup on the last page.
            int lineMIn = 4;
            // Pads the remaining body rows so the page total always lands at the same height. On
            // the last page it also reserves room for the tax breakup: max(breakup count + 2, 4) +
            // 10 lines. With 3 tax rates that is 5 + 10 = 15 rows held back. If the count is
            // already past the limit, the loop runs zero times.
            for (int i = 0; i < config.BodyLines - additionalLines - (isLastItem ? (invoiceEntity.TaxBreakup != null ? (invoiceEntity.TaxBreakup.Count + 2 > lineMIn ? invoiceEntity.TaxBreakup.Count + 2 : lineMIn) : lineMIn) + 10 : 0) - countLines; i++)
            {
                // Drawing an empty string only moves the row down; nothing visible is printed. For
                // example, BodyLines 40, additionalLines 9 and 12 lines used on a page that is not
                // last give 40 - 9 - 12 = 19 padding rows of 10 points.
                g.DrawString(string.Empty, invoiceBoldFont, blackBrush, GetX(string.Empty, invoiceBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
                currentY += (invoiceBoldFontHeight + AddY);
            }


            // pageTotalY marks the bottom of every column separator.
            pageTotalY = currentY;
            g.DrawLine(XPens.Black, currentX, currentY, rightMargin, currentY);

            currentY++;

            currentY += (invoiceBoldFontHeight + AddY);
            // Page totals cover only the items printed on this page, because SetBody resets them
            // at each page start.
            g.DrawString("Count " + lineItemPrintedCount.ToString(), invoiceFont, blackBrush, GetX(lineItemPrintedCount.ToString(), invoiceFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
            // The Pg. Total label sits at the Price column X and the quantity total at the
            // Quantity column X. The quantity total uses AmountFormat, like the money totals.
            g.DrawString("Pg. Total", invoiceFont, blackBrush, GetX("Pg. Total", invoiceFont, salesRateMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
            g.DrawString(pageTotalQuantity.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, GetX(pageTotalQuantity.ToString(), invoiceBoldFont, quantityMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
            if (config.PrintTaxAssessColumn)
                g.DrawString(pageTotalAssess.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, GetX(pageTotalAssess.ToString(), invoiceBoldFont, assessMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
            g.DrawString(pageTotalAmount.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, GetX(pageTotalAmount.ToString(config.AmountFormat), invoiceBoldFont, amountMargin - 3, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);
            currentY += (invoiceBoldFontHeight + AddY);

            currentY++;

            // pageCount was last raised by a title row. The overflow page that holds only totals
            // has no title row, so it repeats the previous page's number.
            g.DrawString("Page# " + pageCount.ToString(), smallFont, blackBrush, GetX("Page# ", smallFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), currentY);

            // Both markers are right-aligned by the width of E. & O. E., so Continue.. starts at
            // the same X.
            g.DrawString(isLastItem ? "E. & O. E." : "Continue..", invoiceBoldFont, blackBrush, GetX("E. & O. E.", invoiceBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right), currentY);

            currentY += invoiceBoldFontHeight + AddY;

            if (config.PrintProductHSNCode)
            {
                g.DrawLine(XPens.Black, hsnCodeMargin, hsnCodeY, hsnCodeMargin, pageTotalY);
            }
            // Separators run from each column's title Y down to pageTotalY. The optional ones
            // check the same config switches as the title row.
            g.DrawLine(XPens.Black, quantityMargin, quantityY, quantityMargin, pageTotalY);
            g.DrawLine(XPens.Black, dealMargin, quantityY, dealMargin, pageTotalY);
            if (config.ShowUnitConversation)
            {
                g.DrawLine(XPens.Black, salesBulkRateMargin, salesBulkRateY, salesBulkRateMargin, pageTotalY);
            }
            g.DrawLine(XPens.Black, salesRateMargin, salesRateY, salesRateMargin, pageTotalY);
            if (config.PrintMRP)
            {
                g.DrawLine(XPens.Black, mrphMargin, mrpY, mrphMargin, pageTotalY);
            }
            if (config.PrintDiscColumn)
            {
                g.DrawLine(XPens.Black, discMargin, discY, discMargin, pageTotalY);
            }
            if (config.PrintPTR)
            {
                g.DrawLine(XPens.Black, ptrMargin, ptrY, ptrMargin, pageTotalY);
            }
            if (config.EnableChargePerQty)
            {
                g.DrawLine(XPens.Black, chargePerQTYMargin, chargePerQTYY, chargePerQTYMargin, pageTotalY);
            }
            if (config.EnableFixCharge)
            {
                g.DrawLine(XPens.Black, fixChargeMargin, fixChargeY, fixChargeMargin, pageTotalY);
            }
            if (config.PrintTaxAssessColumn)
            {
                g.DrawLine(XPens.Black, assessMargin, assessY, assessMargin, pageTotalY);
            }
            if (config.PrintTaxColumn)
            {
                g.DrawLine(XPens.Black, taxMargin, taxY, taxMargin, pageTotalY);
            }
            g.DrawLine(XPens.Black, amountMargin, amountY, amountMargin, pageTotalY);
            if (config.PrintBatchNumber)
            {
                g.DrawLine(XPens.Black, batchMargin, batchY, batchMargin, pageTotalY);
            }
            if (config.PrintExpDate)
            {
                g.DrawLine(XPens.Black, expDateMargin, expDateY, expDateMargin, pageTotalY);
            }
        }

        /// <summary>
        /// Draws the invoice-wide totals after the last page footer: optional narration, the
        /// summary amounts, the tax breakup table or plain tax values, the amount in words, bank
        /// details, the for-business line, signature blocks and footer text. Every call SetBody
        /// makes passes printNetAmount as true, since both call sites are reached only after
        /// printTotal is set.
        /// </summary>
        private void SetReportFooter(bool printNetAmount)
        {
            // Estimates 40 points per tax rate, or 40 when there is no breakup. If that would
            // overflow the page, one extra page is started, at most once per invoice because of
            // taxBreakupPrinted. The early return then skips the net-amount block on this call.
            int totalBreakUpToPrint = invoiceEntity.TaxBreakup != null ? invoiceEntity.TaxBreakup.Count * 40 : 40;
            // For example, 3 tax rates estimate 120 points. With currentY 1050 and InvoiceHeight
            // 1120, 1170 exceeds the height, so the totals move to a new page.
            if (currentY + totalBreakUpToPrint > invoiceHeight && !taxBreakupPrinted)
            {
                this.taxBreakupPrinted = true;
                AddPage();
                // This re-enters SetBody, which sees that lineItemCurrentPosition is past the last
                // item and prints only the totals and footer on the fresh page.
                PrintDocument_PrintPage();
                return;
            }
            if (printNetAmount)
            {

                // Summary labels sit 80 points left of the amount column.
                int discBreak = amountMargin - 80;
                // With amountMargin 530, the labels start at 450 and the values at 525.
                int col;
                int y;
                int yEnd;
                int yline;


                g.DrawLine(XPens.Black, currentX, currentY, rightMargin, currentY);

                currentY += invoiceBoldFontHeight + AddY;

                currentY++;


                // Narration adds a fixed 24 points, whatever its length. The local topMargin
                // shadows the field, so the page margin is unchanged.
                if (!String.IsNullOrEmpty(invoiceEntity.Narration))
                {
                    int topMargin = 24;

                    var rect = new XRect() { X = leftMargin, Y = currentY, Height = 0, Width = invoiceWidth };


                    g.DrawString(invoiceEntity.Narration, smallFont, blackBrush, rect);
                    currentY += topMargin;
                }


                // Basic Amount is always printed. The tax, discount, item charges and freight
                // lines appear only when non-zero.
                g.DrawString(" Basic Amount           ", invoiceFont, blackBrush, discBreak, currentY);
                g.DrawString((invoiceEntity.BasicTotal).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin - 5, currentY);

                currentY += (invoiceFontHeight + AddY);
                if (invoiceEntity.ItemTaxTotal != 0)
                {
                    g.DrawString(" Total Tax           ", invoiceFont, blackBrush, discBreak, currentY);
                    g.DrawString((invoiceEntity.ItemTaxTotal).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin - 5, currentY);
                    currentY += (invoiceFontHeight + AddY);
                }

                if (invoiceEntity.BillDiscount != 0)
                {
                    g.DrawString(" Total Discount           ", invoiceFont, blackBrush, discBreak, currentY);
                    g.DrawString((invoiceEntity.BillDiscount).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin - 5, currentY);
                    currentY += (invoiceFontHeight + AddY);
                }


                if (config.PrintChargesTotal)
                {
                    // Item charges print as one line, the sum of the per-quantity and fixed charge
                    // totals, and only when the PrintChargesTotal switch is on.
                    if (invoiceEntity.FixChargeTotal != 0 || invoiceEntity.ChargePerQtyTotal != 0)
                    {

                        g.DrawString(" Total Charges On Item  ", invoiceFont, blackBrush, discBreak, currentY);
                        g.DrawString((invoiceEntity.ChargePerQtyTotal + invoiceEntity.FixChargeTotal).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin - 5, currentY);
                        currentY += (invoiceFontHeight + AddY);
                    }
                }

                if (invoiceEntity.TotalOfExpences != 0)
                {
                    g.DrawString(" Freight/Other              ", invoiceFont, blackBrush, discBreak, currentY);
                    g.DrawString(invoiceEntity.TotalOfExpences.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin - 5, currentY);
                    currentY += (invoiceFontHeight + AddY);
                }

                // Round Off is always shown, even when it is zero; the other summary lines are
                // printed only when non-zero.
                g.DrawString(" Round Off                  ", invoiceFont, blackBrush, discBreak, currentY);
                g.DrawString(invoiceEntity.RoundOff.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin - 5, currentY);

                currentY += (invoiceFontHeight + AddY);

                g.DrawString(" Net Amount              ", invoiceBoldFont, blackBrush, discBreak, currentY);

                g.DrawString(invoiceEntity.BillTotal.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, amountMargin - 5, currentY);

                currentY += (invoiceFontHeight + AddY);

                // Short rule under the summary values, from 10 points left of the amount column to
                // the right border.
                g.DrawLine(XPens.Black, amountMargin - 10, currentY, rightMargin, currentY);

                currentY++;


                // y walks down through the breakup table while currentY stays at its top. yline
                // keeps the table top for the vertical lines.
                y = currentY;
                col = amountMargin;
                yEnd = y;
                yline = currentY;

                // A table is drawn only for a non-empty breakup. A null or empty list falls
                // through to the single-line tax values below.
                if (invoiceEntity.TaxBreakup != null && invoiceEntity.TaxBreakup.Count > 0)
                {
                    int col1 = 0;
                    int col2 = 0;
                    int col3 = 0;
                    int col4 = 0;
                    int col5 = 0;
                    int col6 = 0;
                    int col7 = 0;

                    g.DrawLine(XPens.Black, currentX, y, col, y);

                    y += (invoiceFontHeight + AddY);

                    y++;
                       
                    g.DrawString("Tax Breakup", invoiceFixedFont, blackBrush, leftMargin, y);


                    if (config.IsTaxTypeGST)
                    {

                        if (!invoiceEntity.IsInterstate)
                        {
                            // Intra-state GST columns are offsets from a third of the amount
                            // column X. With col 530, col / 3 is 176, which gives assess 181,
                            // CGST% 251, SGST% 296, CGST 341 and SGST 411.
                            col2 = ((col / 3) + 5);
                            col1 = ((col / 3) + 75);
                            col3 = ((col / 3) + 120);
                            g.DrawString("Assess Vlu", invoiceFixedFont, blackBrush, col2, y);
                            g.DrawString("CGST%", invoiceFixedFont, blackBrush, col1, y);
                            g.DrawString("SGST%", invoiceFixedFont, blackBrush, col3, y);

                            col4 = col1 + 90;
                            col5 = col3 + 115;
                            g.DrawString("CGST", invoiceFixedFont, blackBrush, col4, y);
                            g.DrawString("SGST", invoiceFixedFont, blackBrush, col5, y);
                        }
                        else
                        {
                            // Inter-state with col 530: assess at 181, IGST% at 261 and IGST at
                            // 336.
                            col2 = ((col / 3) + 5);
                            col1 = ((col / 3) + 85);
                            g.DrawString("Assess Vlu", invoiceFixedFont, blackBrush, col2, y);
                            g.DrawString("IGST%", invoiceFixedFont, blackBrush, col1, y);
                            col6 = (col / 3) + 160;
                            g.DrawString("IGST", invoiceFixedFont, blackBrush, col6, y);
                        }
                    }
                    else
                    {
                        // Non-GST table with col 530: Tax% at 270 and Tax Amount at 365. The row
                        // values go at col / 2 + 2 and + 102, which is 267 and 367.
                        g.DrawString("Tax%", invoiceFont, blackBrush, (col / 2) + 5, y);
                        g.DrawString("Tax Amount", invoiceFont, blackBrush, (col / 2) + 100, y);
                    }

                    y += (invoiceFontHeight + AddY);

                    g.DrawLine(XPens.Black, currentX, y, col, y);

                    y += (invoiceFontHeight + AddY);
                    y++;

                    decimal taxAssess = 0;
                    decimal taxWithOutGST = 0;
                    decimal gstTax = 0;
                    decimal gstHalfTax = 0;
                    decimal igstTax = 0;


                    // Each breakup row starts with its percentage text at the left margin and
                    // advances 10 points.
                    foreach (var tax in invoiceEntity.TaxBreakup)
                    {
                        g.DrawString(tax.StrTaxPercentage, invoiceFont, blackBrush, leftMargin, y);
                        if (config.IsTaxTypeGST)
                        {
                            // taxAssess sums every row's assess amount, including DontBreak rows
                            // whose assess value is not drawn.
                            taxAssess += tax.TaxAssessAmount;
                            if (!invoiceEntity.IsInterstate)
                            {
                                // For intra-state GST the tax is split evenly into CGST and SGST.
                                // For example, 18% on 1000 gives 9% and 90 in each column.
                                gstTax += tax.TaxAmount / 2;
                                gstHalfTax += tax.TaxAmount / 2;
                                // Rows marked DontBreak show only their whole amount in the CGST
                                // column, but they are still added half to each total.
                                if (tax.DontBreak)
                                {
                                    g.DrawString((tax.TaxAmount).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col4, y);
                                }
                                else
                                {
                                    // Zero assess, rate or tax amounts leave their cell blank
                                    // here. The inter-state branch below always prints the IGST
                                    // amount.
                                    if (tax.TaxAssessAmount != 0)
                                        g.DrawString((tax.TaxAssessAmount).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col2, y);
                                    if (tax.TaxPercentage != 0)
                                    {
                                        // Half the rate is printed under each of CGST% and SGST%,
                                        // so with a 0.00 format 18 becomes 9.00 in both.
                                        g.DrawString((tax.TaxPercentage / 2).ToString(config.AmountFormat), invoiceFont, blackBrush, col1, y);
                                        g.DrawString((tax.TaxPercentage / 2).ToString(config.AmountFormat), invoiceFont, blackBrush, col3, y);
                                    }
                                    if (tax.TaxAmount != 0)

                                    {
                                        g.DrawString((tax.TaxAmount / 2).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col4, y);
                                        g.DrawString((tax.TaxAmount / 2).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col5, y);
                                    }
                                }
                            }
                            else
                            {
                                igstTax += tax.TaxAmount;
                                if (tax.TaxAssessAmount != 0)
                                    g.DrawString((tax.TaxAssessAmount).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col2, y);
                                if (tax.TaxPercentage != 0)
                                {
                                    g.DrawString((tax.TaxPercentage).ToString(config.AmountFormat), invoiceFont, blackBrush, col1, y);
                                }
                                g.DrawString((tax.TaxAmount).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col6, y);
                            }
                        }
                        else
                        {
                            taxWithOutGST += tax.TaxAmount;
                            g.DrawString(tax.TaxPercentage.ToString(config.AmountFormat), invoiceFont, blackBrush, (col / 2) + 2, y);
                            g.DrawString(tax.TaxAmount.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, (col / 2) + 102, y);
                        }
                        y += invoiceBoldFontHeight + AddY;
                    }



                    g.DrawLine(XPens.Black, currentX, y, col, y);


                    // 11-point gap before the Total row.
                    y += 11;
                    g.DrawString("Total ", invoiceBoldFont, blackBrush, leftMargin, y);
                    if (config.IsTaxTypeGST)
                    {
                        g.DrawString(taxAssess.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col2, y);
                        if (!invoiceEntity.IsInterstate)
                        {
                            g.DrawString(gstTax.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col4, y);
                            g.DrawString(gstHalfTax.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col5, y);
                        }
                        else
                        {
                            g.DrawString(igstTax.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, col6, y);
                        }

                        // Two rows below the totals before the closing rule. The vertical dividers
                        // then run from the table top down to it.
                        y += invoiceBoldFontHeight + AddY;
                        y += invoiceBoldFontHeight + AddY;

                        g.DrawLine(XPens.Black, currentX, y, col, y);
                        y++;
                        if (!invoiceEntity.IsInterstate)
                        {
                            // Only the rate and tax columns get dividers; there is none before the
                            // assess column.
                            g.DrawLine(XPens.Black, col1, yline, col1, y);
                            g.DrawLine(XPens.Black, col3, yline, col3, y);
                            g.DrawLine(XPens.Black, col4, yline, col4, y);
                            g.DrawLine(XPens.Black, col5, yline, col5, y);
                        }
                        else
                        {
                            g.DrawLine(XPens.Black, col1, yline, col1, y);
                            g.DrawLine(XPens.Black, col6, yline, col6, y);
                        }
                    }
                    else
                    {
                        g.DrawString(taxWithOutGST.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, (col / 2) + 102, y);

                        y += invoiceBoldFontHeight + AddY;

                        y += invoiceBoldFontHeight + AddY;

                        g.DrawLine(XPens.Black, currentX, y, col, y);

                        y++;

                        g.DrawLine(XPens.Black, col / 2, yline, col / 2, y);
                        g.DrawLine(XPens.Black, col - 2, yline, col - 2, y);
                        g.DrawLine(XPens.Black, (col / 2) + 100, yline, col / 2 + 100, y);
                    }
                    // currentY advances past the breakup table only when the table was drawn. The
                    // summary branch below sets currentY from y after its value lines.
                    if (y > yEnd)
                    {
                        currentY = y;
                    }
                }
                else
                {
                    // totalTax stays 0 when TaxBreakup is null or empty, so the lines below print
                    // zero values.
                    decimal totalTax = 0;
                    if (invoiceEntity.TaxBreakup != null)
                    {
                        foreach (var tax in invoiceEntity.TaxBreakup)
                        {
                            totalTax += tax.TaxAmount;
                        }
                    }
                    if (config.IsTaxTypeGST)
                    {
                        if (!invoiceEntity.IsInterstate)
                        {
                            // Intra-state prints each half on its own row, so a total of 180 shows
                            // as CGST 90 and SGST 90.
                            g.DrawString("CGST Value: " + (totalTax / 2).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, leftMargin, y);
                            y += invoiceBoldFontHeight + AddY;
                            g.DrawString("SGST Value: " + (totalTax / 2).ToString(config.AmountFormat), invoiceBoldFont, blackBrush, leftMargin, y);
                            y += invoiceBoldFontHeight + AddY;
                        }
                        else
                        {
                            // The IGST and plain Tax lines do not advance y, so currentY is left
                            // on that line's Y.
                            g.DrawString("IGST Value: " + totalTax.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, leftMargin, y);
                        }
                    }
                    else
                    {
                        g.DrawString("Tax Value: " + totalTax.ToString(config.AmountFormat), invoiceBoldFont, blackBrush, leftMargin, y);
                    }
                    currentY = y;
                }





                // The amount in words sits between two full-width rules and is right-aligned. Its
                // X is measured in the body bold font while the text is drawn in the small bold
                // font.
                if (!String.IsNullOrEmpty(invoiceEntity.AmountInWord))
                {
                    currentY++;
                    currentY++;
                    g.DrawLine(XPens.Black, currentX, currentY, rightMargin, currentY);

                    currentY++;


                    currentY = currentY + invoiceBoldFontHeight + AddY;

                    string strAmountInWOrds = string.Format("Amount : {0}", invoiceEntity.AmountInWord);

                    g.DrawString(strAmountInWOrds, smallBoldFont, blackBrush, GetX(strAmountInWOrds, invoiceBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right), currentY);


                    currentY += invoiceFontHeight + AddY;

                    g.DrawLine(XPens.Black, currentX, currentY, rightMargin, currentY);

                    currentY++;
                }



               
                // From here the bank block runs down the left with its own cursor, while currentY
                // drives the for-business line and the signatures on the right. Both start on the
                // same row.
                currentY += invoiceBoldFontHeight;
                // Bank details need both an account number and a bank name. IFSC is then printed
                // even when empty.
                if (!String.IsNullOrEmpty(invoiceEntity.BusinessBankAccountNumber) && !String.IsNullOrEmpty(invoiceEntity.BusinessBankName))
                {
                    int secondHeaderMargin = currentY;
                    string bankDetail = "Company's Bank Details";
                    g.DrawString(bankDetail, smallBoldFont, blackBrush, GetX(bankDetail, smallBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), secondHeaderMargin);
                    secondHeaderMargin += smallBoldFontHeight + AddY;

                    g.DrawString("Company's Bank Name            : " + invoiceEntity.BusinessBankName, smallBoldFont, blackBrush, GetX(invoiceEntity.BusinessBankName, smallBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), secondHeaderMargin);
                    secondHeaderMargin += smallBoldFontHeight + AddY;

                    g.DrawString("Company's Account Number    : " + invoiceEntity.BusinessBankAccountNumber, smallBoldFont, blackBrush, GetX(invoiceEntity.BusinessBankAccountNumber, smallBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), secondHeaderMargin);
                    secondHeaderMargin += smallBoldFontHeight + AddY;

                    g.DrawString("Company's Bank IFSC                : " + invoiceEntity.BusinessBankIFSC, smallBoldFont, blackBrush, GetX(invoiceEntity.BusinessBankIFSC, smallBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), secondHeaderMargin);

                }


                // Padding the name to 30 characters keeps the right-aligned "for" line from
                // hugging the border when the name is short.
                string footerBusiName = "for " + invoiceEntity.BusinessName.PadRight(30);

                // BusinessName must be non-null for PadRight. The line is right-aligned and then
                // shifted 10 points left, so it ends 10 points before the right border.
                int lastSectionMargin = GetX(footerBusiName, invoiceBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right);

                g.DrawString(footerBusiName, invoiceBoldFont, blackBrush, lastSectionMargin - 10, currentY);

                currentY += invoiceBoldFontHeight + AddY;


                string leftText = "Pre Authenticated by";
                // The left signature column starts 15 points left of the invoice middle: 385 for
                // an 800 invoice.
                int preAuthorized = GetX(leftText, smallFont, invoiceWidth / 2, InvoicePrintConfigEntity.AlignmentEnum.Left) - 15;
                // Approval and signature blocks are printed only on pages wider than 700 points.
                if (invoiceWidth > 700)
                {
                    if (!string.IsNullOrEmpty(config.PreAuthorizedByName))
                    {
                        g.DrawString(string.Format("{0}: {1}", leftText, config.PreAuthorizedByName), smallFont, blackBrush, preAuthorized, currentY);
                    }
                    currentY += invoiceBoldFontHeight + AddY;
                    currentY += smallFontHeight + AddY;

                    // The approval and authorisation blocks share three rows 9 points apart:
                    // caption, name and designation.
                    int yentry = currentY;
                    int nameEntry = currentY + smallFontHeight + AddY;
                    int designation = nameEntry + smallFontHeight + AddY;

                    if (!string.IsNullOrEmpty(config.ApprovedByName))
                    {
                        string approvedLeftString = "Approved By";
                        g.DrawString(approvedLeftString, smallFont, blackBrush, preAuthorized, yentry);
                        g.DrawString("Name: " + config.ApprovedByName, smallFont, blackBrush, preAuthorized, nameEntry);
                        if (!string.IsNullOrEmpty(config.ApprovedByDesignation))
                        {
                            g.DrawString("Designation:" + config.ApprovedByDesignation, smallFont, blackBrush, preAuthorized, designation);
                        }
                    }

                    if (!string.IsNullOrEmpty(config.AuthorizedByName))
                    {
                        string authorized = "  Authorized By";
                        // Authorized By is right-aligned by the width of the caption plus the
                        // name, so a longer name pulls the block further left.
                        int authorizedXPosition = GetX(authorized + config.AuthorizedByName, invoiceBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right);
                        g.DrawString(authorized, smallFont, blackBrush, authorizedXPosition, yentry);
                        g.DrawString("Name: " + config.AuthorizedByName, smallFont, blackBrush, authorizedXPosition, nameEntry);

                        if (!string.IsNullOrEmpty(config.AuthorizedByDesignation))
                        {
                            g.DrawString("Designation:" + config.AuthorizedByDesignation, smallFont, blackBrush, authorizedXPosition, designation);
                        }
                    }
                    else
                    {
                        // Without an authoriser name, only the Authorized Signatory caption is
                        // printed, on the caption row.
                        string authorized = "  Authorized Signatory";
                        int authorizedXPosition = GetX(authorized, invoiceBoldFont, leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right);
                        g.DrawString(authorized, smallFont, blackBrush, authorizedXPosition, yentry);
                    }
                    // The cursor moves below the designation row whether or not a designation was
                    // printed.
                    currentY = designation + smallFontHeight;
                }
                currentY += smallFontHeight + AddY;
            }
            // Footer text comes after the totals, below an 11-point gap and a full-width rule, in
            // a box half the invoice wide.
            if (!string.IsNullOrEmpty(invoiceEntity.FooterText))
            {
                currentY += 11;
                g.DrawLine(XPens.Black, currentX, currentY, rightMargin, currentY);

                currentY++;


                currentY = currentY + smallFontHeight + AddY;

                var rect = new XRect() { X = leftMargin, Y = currentY, Height = 0, Width = invoiceWidth / 2 };


                g.DrawString(invoiceEntity.FooterText, smallFont, blackBrush, rect);
                currentY += (int)rect.Height / 2;
            }

            // Resets the item cursor so the next invoice in the constructor loop starts at its
            // first item. The graphics for the finished page are disposed here; AddPage creates
            // new ones.
            if (printNetAmount)
            {
                lineItemCurrentPosition = 0;
                g.Dispose();
            }
        }

        #endregion InvoicePrintMethods
    }
}
