/*
 * Renders one invoice into a PDFsharp document, all inside the constructor. Fonts and column
 * switches are fixed from the print configuration, a first page is added, and
 * PrintDocument_PrintPage lays that page out. Each page is drawn top to bottom by
 * SetBusinessHeader, SetCustomerHeader and SetBody, which share the current graphics g and the
 * running cursor currentY. SetBody prints items from lineItemCurrentPosition until the configured
 * body lines are used, then calls SetPageFooter and SetReportFooter and, when items remain, adds a
 * page and re-enters PrintDocument_PrintPage recursively. The net amount and tax summary are drawn
 * only once the last item is printed, and GetDocument hands out the finished document.
 */
namespace RenneLia.Reports.Core
{
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
    using RenneLia.Enums;
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using RenneLia.Reports.Rdlc.Invoices.InvoiceEngines;

    /// <summary>
    /// PDFInvoiceEngine
    /// </summary>
    public class PDFInvoiceEngine : InvoiceEngineBase
    {
        /// <summary>
        /// Constant of Add Y Pos Gap of Draw String
        /// </summary>
        private const int AddY = 1;

        /// <summary>
        /// Constant of Line Width of Headers and Footers
        /// </summary>
        private const int LineWeight = 1;

        /// <summary>
        /// Current Position of LineItem in Server side iteration
        /// </summary>
        private int lineItemCurrentPosition;

        /// <summary>
        /// How Many Couny of Products Added to the Current Page of Printing
        /// </summary>
        private int countLines;

        /// <summary>
        /// Product Line printed count
        /// </summary>
        private int countinouseLines;

        /// <summary>
        /// Current Printing Page Count
        /// </summary>
        private int pageCount;

        /// <summary>
        /// Additional Lines is engough to make a complete page of printing
        /// </summary>
        private int additionalLines;

        /// <summary>
        /// Product Line printed count
        /// </summary>
        private int lineItemPrintedCount;

        /// <summary>
        /// Holds Y position of Company Name
        /// </summary>
        private int businessNameY;

        /// <summary>
        /// Top Y position when Account Details is Left
        /// </summary>
        private int companyAndTopHeaderY;

        /// <summary>
        /// Print Tax Breakup Summary in Seprate Page
        /// </summary>
        private bool taxBreakupPrinted;

        /// <summary>
        /// Invoice print configuration
        /// </summary>
        private InvoicePrintConfigEntity config;

        /// <summary>
        /// Holds current invoice details to print
        /// </summary>
        private InvoiceEntity invoiceEntity;

        /// <summary>
        /// PDF document being generated
        /// </summary>
        private PdfDocument printDocument;

        /// <summary>
        /// Current Y Pos for Printing
        /// </summary>
        private int currentY;

        /// <summary>
        /// Current X Pos for Printing
        /// </summary>
        private int currentX;

        /// <summary>
        /// Height taken by the IRN header
        /// </summary>
        private int irn_Y;

        /// <summary>
        /// Fixed at 20 in PrintDocument_PrintPage. It is both the x of the frame's left edge and
        /// the start of every left-aligned label, and SetBody measures pageWidth from it.
        /// </summary>
        private int leftMargin;

        /// <summary>
        /// Set equal to config.InvoiceWidth, so it always matches invoiceWidth. The frame's right
        /// edge, the full-width rules and every right-aligned string from GetX end here.
        /// </summary>
        private int rightMargin;

        /// <summary>
        /// Fixed at 20. Each page starts its cursor here through SetCurrentXY, and
        /// SetCustomerHeader measures the top of the middle divider from it.
        /// </summary>
        private int topMargin;

        /// <summary>
        /// InvoiceHeight minus topMargin, so the frame drawn by SetBusinessHeader ends as far above
        /// the page height as it starts below the top. Example: an InvoiceHeight of 842 puts the
        /// bottom rule at y 822.
        /// </summary>
        private int bottomMargin;

        /// <summary>
        /// Copy of config.InvoiceWidth taken for each page, after the constructor has already taken
        /// 230 off wide layouts. Centering, the half-width split of the header and the column
        /// percentages in SetBody all use it.
        /// </summary>
        private int invoiceWidth;

        /// <summary>
        /// Read only by SetReportFooter, which moves the summary to a fresh page when currentY plus
        /// the estimated tax table height would pass it.
        /// </summary>
        private int invoiceHeight;

        /// <summary>
        /// Built from OtherSmallFontName and OtherSmallFontSize. Contact lines, item cells,
        /// descriptions and signature captions use it.
        /// </summary>
        private XFont smallFont;

        private XFont invoiceFont;

        /// <summary>
        /// Body font at a fixed size of 10, whatever BodyFontSize holds. SetBody draws most column
        /// headings with it and SetReportFooter the tax breakup headings, so headings keep one size
        /// when body text is resized.
        /// </summary>
        private XFont invoiceFixedFont;

        private XFont smallBoldFont;

        private XFont invoiceBoldFont;

        /// <summary>
        /// Bold title font, used for the business name and also for the IRN line.
        /// </summary>
        private XFont businessTitleFont;

        /// <summary>
        /// Graphics for the page being drawn. AddPage points it at each new page, so every draw
        /// call lands on the most recently added page; SetReportFooter disposes it after the final
        /// summary.
        /// </summary>
        private XGraphics g;

        private XBrush blackBrush = XBrushes.Black;

        /// <summary>
        /// The five heights below are fixed numbers set in PrintDocument_PrintPage (small 8, body
        /// 9, body bold 9, small bold 8, title 11). They are not measured from the fonts, so row
        /// spacing stays the same whatever font sizes the configuration holds.
        /// </summary>
        private int smallFontHeight;

        private int invoiceFontHeight;

        private int invoiceBoldFontHeight;

        private int smallBoldFontHeight;

        private int businessTitleFontHeight;

        /// <summary>
        /// Column x positions below are assigned while SetBody draws a page's heading row. Item
        /// cells are drawn at them and SetPageFooter draws each column's vertical rule from them,
        /// so the heading row has to come before either.
        /// </summary>
        private int productNameMargin;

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

        /// <summary>
        /// Heading-row y for each column, recorded together with its x. SetPageFooter starts that
        /// column's vertical rule here.
        /// </summary>
        private int productNameY;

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

        /// <summary>
        /// y of the rule above the page-total row. Each column's vertical rule stops here.
        /// </summary>
        private int pageTotalY;

        /// <summary>
        /// The widths below are recomputed at the start of every SetBody call as percentages of the
        /// printable width. Zero means the column is switched off, except where SetBody raises a
        /// width to a minimum.
        /// </summary>
        private int productNameWidth;

        private int hsnCodeWidth;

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
        /// Per-page running totals. They are cleared at the start of SetBody and printed in the Pg.
        /// Total row by SetPageFooter. Quantity is added for every item, assess value only when the
        /// assess column is shown.
        /// </summary>
        private decimal pageTotalQuantity;

        private decimal pageTotalAmount;

        private decimal pageTotalAssess;

        /// <summary>
        /// Gets GetPages
        /// </summary>
        public int GetPages
        {
            get
            {
                // pageCount rises once each time SetBody draws a column heading row, which happens
                // at the top of each page that prints at least one item; the property adds one to
                // that count.
                return this.pageCount + 1;
            }
        }

        /// <summary>
        /// PDFsharp needs a font resolver before the first XFont is made.
        /// </summary>
        static PDFInvoiceEngine()
        {
            // C# runs a static constructor before the first instance is created, so the resolver
            // is registered before the XFont objects built at the start of the instance
            // constructor.
            PdfFontResolver.Register();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFInvoiceEngine" /> class.
        /// </summary>
        /// <param name="invoicePrintConfigurationEntity">The invoice print configuration entity.</param>
        /// <param name="invoiceEntity">The invoice entity.</param>
        public PDFInvoiceEngine(InvoicePrintConfigEntity invoicePrintConfigurationEntity, InvoiceEntity invoiceEntity)
            : base(invoicePrintConfigurationEntity)
        {
            // Items are printed from this index. SetBody moves it past each printed item, so a
            // page added in the middle of the list resumes with the next item.
            this.lineItemCurrentPosition = 0; 
            this.config = invoicePrintConfigurationEntity;
            this.invoiceEntity = invoiceEntity;
            // The fonts are created once per engine and shared by every page; a new page only
            // replaces g.
            this.smallFont = new XFont(invoicePrintConfigurationEntity.OtherSmallFontName, invoicePrintConfigurationEntity.OtherSmallFontSize, XFontStyle.Regular);

            this.invoiceFont = new XFont(invoicePrintConfigurationEntity.BodyFontName, invoicePrintConfigurationEntity.BodyFontSize, XFontStyle.Regular);

            this.invoiceFixedFont = new XFont(invoicePrintConfigurationEntity.BodyFontName, 10, XFontStyle.Regular);
            this.smallBoldFont = new XFont(invoicePrintConfigurationEntity.OtherSmallFontName, invoicePrintConfigurationEntity.OtherSmallFontSize, XFontStyle.Bold);
            this.invoiceBoldFont = new XFont(invoicePrintConfigurationEntity.BodyFontName, invoicePrintConfigurationEntity.BodyFontSize, XFontStyle.Bold);
            this.businessTitleFont = new XFont(invoicePrintConfigurationEntity.TitleFontName, invoicePrintConfigurationEntity.TitleFontSize, XFontStyle.Bold);
            // Below 700 units the layout is treated as narrow. Assess value, batch, expiry, free
            // quantity and additional description are switched off on config, so SetBody gives
            // them no width and draws none of them.
            if (invoicePrintConfigurationEntity.InvoiceWidth < 700)
            {
                this.config.PrintTaxAssessColumn = false;
                this.config.PrintBatchNumber = false;
                this.config.PrintExpDate = false;
                this.config.PrintDeal = false;
                this.config.PrintProductAdditionalDescription = false;
            }
            else
            {
                // Wide layouts lose 230 units from the stored width, which then becomes both
                // invoiceWidth and rightMargin in PrintDocument_PrintPage. Example: a configured
                // width of 800 draws the frame from x 20 to x 570.
                this.config.InvoiceWidth = invoicePrintConfigurationEntity.InvoiceWidth - 230;
            }

            // The document is created and filled here, so the whole invoice is laid out before the
            // constructor returns; GetDocument only returns it.
            this.printDocument = new PdfDocument();
            // Order matters: BeginPrint resets the counters and adds the first page, so g has a
            // surface before PrintDocument_PrintPage draws anything.
            this.PrintDocument_BeginPrint();
            this.PrintDocument_PrintPage();
        }

        /// <summary>
        /// Resets the page and line counters and the one-shot taxBreakupPrinted flag, then adds
        /// page one. lineItemCurrentPosition is set by the constructor, not here.
        /// </summary>
        private void PrintDocument_BeginPrint()
        {
            this.pageCount = 0;
            this.countinouseLines = 0;
            this.additionalLines = 0;
            this.countLines = 0;
            this.taxBreakupPrinted = false;

            AddPage();
           
        }

        /// <summary>
        /// Appends a page to the document and binds g to it, so everything drawn afterwards goes to
        /// the new page.
        /// </summary>
        private void AddPage()
        {
            PdfPage page = this.printDocument.AddPage();
            this.g = XGraphics.FromPdfPage(page);
        }

        /// <summary>
        /// Lays out one page from the top: margins, body lines held back for header and footer
        /// text, then the business header, customer header and body. SetBody can call this method
        /// again for the next page, so it runs once per page on a growing call stack.
        /// </summary>
        private void PrintDocument_PrintPage()
        {
            this.leftMargin = 20;
            this.rightMargin = this.config.InvoiceWidth;
            this.topMargin = 20;
            this.invoiceWidth = this.config.InvoiceWidth;

            // Reset for each page because SetCustomerHeader may add 4 more when the right-hand
            // header column runs deeper than the customer block.
            this.additionalLines = 0;
            if (this.config.PageSize == PaperSizeEnum.A4horizontal)
            {
                this.bottomMargin = this.config.InvoiceHeight - topMargin;
                this.invoiceHeight = this.config.InvoiceHeight;
            }
            else
            {
                this.bottomMargin = this.config.InvoiceHeight - topMargin;
                this.invoiceHeight = this.config.InvoiceHeight;
            }

            // Puts the cursor at (20, 20) on the new page. currentX stays at leftMargin and serves
            // as the left end of most horizontal rules.
            this.SetCurrentXY();
            this.smallFontHeight = 8;
            this.invoiceFontHeight = 9;
           
            this.smallBoldFontHeight = 8;
            this.invoiceBoldFontHeight = 9;
            this.businessTitleFontHeight = 11;
            // These texts are drawn again by each page's header and footer, so their rows (4 and
            // 5) are held back from BodyLines on every page. Example: BodyLines 30 with both texts
            // lets the break test in SetBody fire once 21 item lines are counted.
            this.additionalLines += !string.IsNullOrEmpty(invoiceEntity.HeaderText) ? 4 : 0;
            this.additionalLines += !string.IsNullOrEmpty(invoiceEntity.FooterText) ? 5 : 0;

            // Order matters: each call continues from the currentY left by the previous one, and
            // SetCustomerHeader reads companyAndTopHeaderY and irn_Y set by SetBusinessHeader.
            this.SetBusinessHeader();
            this.SetCustomerHeader();
            this.SetBody();
        }

        private void SetCurrentXY()
        {
            // Returns the cursor to the top-left margin corner.
            this.currentY = this.topMargin;
            this.currentX = this.leftMargin;
        }

        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <returns> return Pdf Document</returns>
        public PdfDocument GetDocument()
        {
            return this.printDocument;
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="e">The e.</param>
        private void SetData(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws only the body, starting from lineItemCurrentPosition on the current g; the
            // event argument is not read.
            this.SetBody();
        }


        /// <summary>
        /// Sets the business header.
        /// </summary>
        private void SetBusinessHeader()
        {
            // Title row: the invoice type, followed by the copy label in brackets when one is set,
            // centered over the frame. Example: type "Tax Invoice" with copy "Duplicate" prints
            // "Tax Invoice [Duplicate]".
            string invoiceTypeAndCopy = this.invoiceEntity.InvoiceType + (!string.IsNullOrEmpty(invoiceEntity.HeaderDuplicateTriplicateCopy) ? " [" + invoiceEntity.HeaderDuplicateTriplicateCopy + "]" : string.Empty);
            g.DrawString(invoiceTypeAndCopy, invoiceBoldFont, this.blackBrush, this.GetX(invoiceTypeAndCopy, invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Center), this.currentY);
            // With an e-invoice IRN the header grows by three rows: two bold rows of space, the
            // IRN row in the title font, then one body row.
            if (!String.IsNullOrEmpty(this.invoiceEntity.EInvoice_IRN))
            {
                this.currentY += this.invoiceBoldFontHeight + AddY;

                this.currentY += this.invoiceBoldFontHeight + AddY;
                g.DrawString(string.Format("IRN Number: {0}", this.invoiceEntity.EInvoice_IRN), this.businessTitleFont, this.blackBrush, this.leftMargin, this.currentY);
                this.currentY += this.invoiceFontHeight + AddY;

                // Records that extra height, 10 + 2 × 10 = 30 with the fixed font heights, so
                // SetCustomerHeader can start its middle divider below the IRN block. It stays 0
                // when there is no IRN.
                this.irn_Y = this.invoiceFontHeight + AddY + ((this.invoiceBoldFontHeight + AddY) * 2);
            }

            if (!string.IsNullOrEmpty(invoiceEntity.HeaderSlogan))
            {
                this.currentY += this.invoiceFontHeight + AddY;
                g.DrawString(invoiceEntity.HeaderSlogan, this.invoiceFont, this.blackBrush, this.GetX(invoiceEntity.HeaderSlogan, invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            }
            
            // Drops 11 units (bold row plus AddY plus LineWeight) below the title, slogan or IRN
            // block and draws the first full-width rule there.
            this.currentY += this.invoiceBoldFontHeight + AddY + LineWeight;
            g.DrawLine(XPens.Black, this.currentX, this.currentY, this.rightMargin, this.currentY);

            // Page frame: left and right verticals from the first rule down to bottomMargin, then
            // the bottom edge. Because this method runs for every page, every page gets its own
            // frame.
            g.DrawLine(XPens.Black, this.leftMargin, this.currentY, this.leftMargin, this.bottomMargin);
            g.DrawLine(XPens.Black, this.rightMargin, this.currentY, this.rightMargin, this.bottomMargin);
            g.DrawLine(XPens.Black, this.currentX, this.bottomMargin, this.rightMargin, this.bottomMargin);

            this.currentY++;

            this.currentY += this.invoiceFontHeight + AddY;
            // x of the right-hand header column. With Left alignment GetX returns the margin
            // without measuring, so this is invoiceWidth / 2 + 15; an invoiceWidth of 570 gives
            // 300.
            int customerX = this.GetX("Company's " + invoiceEntity.BusinessVAT, smallFont, (this.invoiceWidth / 2) + 10, InvoicePrintConfigEntity.AlignmentEnum.Left) + 5;

            // When business details are suppressed, nothing in the right-hand column is drawn and
            // companyAndTopHeaderY is not updated on this call, so SetCustomerHeader's depth check
            // compares against whatever value it already held (0 if it was never set).
            if (!this.config.DonotPrintBusinessDetails)
            {
                float x = (float)0;
                // The business name and address lines follow HeaderAlignment, so they can be left,
                // centered or right; businessNameY keeps the name's row for the two-column layout
                // below.
                g.DrawString(this.invoiceEntity.BusinessName, this.businessTitleFont, this.blackBrush, x + GetX(this.invoiceEntity.BusinessName, this.businessTitleFont, this.leftMargin, this.config.HeaderAlignment), this.currentY);
                this.businessNameY = this.currentY;
                this.currentY += this.businessTitleFontHeight + AddY;
                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessAddress1))
                {
                    g.DrawString(this.invoiceEntity.BusinessAddress1, this.invoiceFont, this.blackBrush, x + GetX(this.invoiceEntity.BusinessAddress1, this.invoiceFont, this.leftMargin, this.config.HeaderAlignment), this.currentY);
                    this.currentY += this.invoiceFontHeight + AddY;
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessAddress2))
                {
                    g.DrawString(this.invoiceEntity.BusinessAddress2, this.invoiceFont, this.blackBrush, x + GetX(this.invoiceEntity.BusinessAddress2, this.invoiceFont, this.leftMargin, this.config.HeaderAlignment), this.currentY);
                    this.currentY += this.invoiceFontHeight + AddY;
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessCity))
                {
                    g.DrawString(this.invoiceEntity.BusinessCity, this.invoiceFont, this.blackBrush, x + GetX(this.invoiceEntity.BusinessCity, this.invoiceFont, this.leftMargin, this.config.HeaderAlignment), this.currentY);
                    this.currentY += this.invoiceFontHeight + AddY;
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessState))
                {
                    g.DrawString(this.invoiceEntity.BusinessState, this.invoiceFont, this.blackBrush, x + GetX(this.invoiceEntity.BusinessState, this.invoiceFont, this.leftMargin, this.config.HeaderAlignment), this.currentY);
                    this.currentY += this.invoiceFontHeight + AddY;
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessPhone))
                {
                    g.DrawString("Contact#: " + this.invoiceEntity.BusinessPhone, this.smallFont, this.blackBrush, x + GetX(this.invoiceEntity.BusinessPhone, this.smallFont, this.leftMargin, this.config.HeaderAlignment), this.currentY);
                    this.currentY += this.smallFontHeight + AddY;
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessEmail))
                {
                    g.DrawString("Email: " + this.invoiceEntity.BusinessEmail, this.smallFont, this.blackBrush, x + GetX(this.invoiceEntity.BusinessEmail, this.smallFont, this.leftMargin, this.config.HeaderAlignment), this.currentY);
                    this.currentY += this.smallFontHeight + AddY;
                }

                // Header text is wrapped into a rectangle half the frame's width, with one small
                // row of space before it and one after; PrintDocument_PrintPage holds back 4 body
                // lines for it.
                if (!string.IsNullOrEmpty(this.invoiceEntity.HeaderText))
                {
                    this.currentY += this.smallFontHeight + AddY;
                    XRect rowTax = new XRect { X = this.leftMargin, Y = this.currentY, Height = 0, Width = this.invoiceWidth / 2 };
                    g.DrawString(this.invoiceEntity.HeaderText, this.smallFont, this.blackBrush, rowTax);
                    this.currentY += this.smallFontHeight + AddY;
                }

                // Where the right-hand column starts: beside the business name when the header is
                // left aligned, so both columns run side by side, otherwise below the whole
                // business block.
                this.companyAndTopHeaderY = this.config.HeaderAlignment == InvoicePrintConfigEntity.AlignmentEnum.Left ? this.businessNameY : this.currentY;

                // Each right-hand item from here on advances companyAndTopHeaderY by one row and
                // leaves currentY, the left column's depth, untouched; SetCustomerHeader later
                // continues from whichever is deeper.
                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessVAT))
                {
                    g.DrawString("Company's " + this.invoiceEntity.BusinessVAT, this.invoiceBoldFont, this.blackBrush, this.GetX(this.invoiceEntity.BusinessVAT, this.invoiceBoldFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceFontHeight + AddY; 
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessCST))
                {
                    g.DrawString("Company's " + this.invoiceEntity.BusinessCST, this.invoiceBoldFont, this.blackBrush, this.GetX(this.invoiceEntity.BusinessCST, this.invoiceBoldFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceFontHeight + AddY; 
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessPAN))
                {
                    var x1 = this.GetX(this.invoiceEntity.BusinessPAN, this.invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left);
                    g.DrawString("Company's " + this.invoiceEntity.BusinessPAN, this.invoiceBoldFont, this.blackBrush, customerX, this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceFontHeight + AddY; 
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessTin))
                {
                    var x1 = this.GetX(this.invoiceEntity.BusinessTin, this.invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left);
                    g.DrawString("Company's Tin: " + this.invoiceEntity.BusinessTin, this.invoiceBoldFont, this.blackBrush, customerX, this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceBoldFontHeight + AddY; 
                }

                // Licence entries whose trimmed text is exactly "License# -" are skipped, as are
                // empty ones.
                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessLicense1) && this.invoiceEntity.BusinessLicense1.Trim() != "License# -")
                {
                    g.DrawString("Company's " + this.invoiceEntity.BusinessLicense1, this.invoiceBoldFont, this.blackBrush, this.GetX(this.invoiceEntity.BusinessLicense1, this.invoiceBoldFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceBoldFontHeight + AddY; 
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessLicense2) && this.invoiceEntity.BusinessLicense2.Trim() != "License# -")
                {
                    g.DrawString("Company's " + this.invoiceEntity.BusinessLicense2, this.invoiceBoldFont, this.blackBrush, this.GetX(this.invoiceEntity.BusinessLicense2, this.invoiceBoldFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceBoldFontHeight + AddY; 
                }

                // One blank row, then the customer's tax number row, which prints even when
                // CustomerVATNumber is empty. The label after the account caption reads GSTIN when
                // IsTaxTypeGST is set and Tax# otherwise.
                this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                g.DrawString(this.config.AccontCaption + string.Format("'s {0} :", this.config.IsTaxTypeGST ? "GSTIN" : "Tax#") + this.invoiceEntity.CustomerVATNumber, this.invoiceBoldFont, this.blackBrush, this.GetX(this.config.AccontCaption + "'s GST/TAX#: " + this.invoiceEntity.CustomerVATNumber, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;

                if (!string.IsNullOrEmpty(this.invoiceEntity.CustomerPANNumber))
                {
                    g.DrawString(this.config.AccontCaption + "'s PAN: " + this.invoiceEntity.CustomerPANNumber, this.invoiceBoldFont, this.blackBrush, this.GetX(this.config.AccontCaption + "'s PAN: " + this.invoiceEntity.CustomerPANNumber, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceBoldFontHeight + AddY; 
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.Licence1))
                {
                    g.DrawString(this.config.AccontCaption + "'s License#: " + this.invoiceEntity.Licence1, this.invoiceFont, this.blackBrush, this.GetX(this.config.AccontCaption + "'s License#: " + this.invoiceEntity.Licence1, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceFontHeight + AddY; 
                }

                if (!string.IsNullOrEmpty(this.invoiceEntity.Licence2))
                {
                    g.DrawString(this.config.AccontCaption + "'s License#: " + this.invoiceEntity.Licence2, this.invoiceFont, this.blackBrush, this.GetX(this.config.AccontCaption + "'s License#: " + this.invoiceEntity.Licence2, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceFontHeight + AddY; 
                }

                // The ship-to block needs SeperateShipAddress to be true, not merely set. It takes
                // seven rows: a blank row, the "Ship To" caption, the bold name, two address
                // lines, city with phone, and state with GSTIN.
                if (this.invoiceEntity.SeperateShipAddress.HasValue)
                {
                    if (this.invoiceEntity.SeperateShipAddress.Value)
                    {
                        string printingString = " ";
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                        printingString = "Ship To ";
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                        printingString = " " + this.invoiceEntity.ShipDisplayName;
                        g.DrawString(printingString, this.invoiceBoldFont, this.blackBrush, this.GetX(printingString, this.invoiceBoldFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                        printingString = " " + this.invoiceEntity.ShipAddress1;
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                        printingString = " " + this.invoiceEntity.ShipAddress2;
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                        printingString = string.Format(" {0}, Contact# {1}", this.invoiceEntity.ShipCity, this.invoiceEntity.ShipPhone);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                        printingString = string.Format(" {0}, GSTIN/Tax# {1}", this.invoiceEntity.ShipState, this.invoiceEntity.ShipGSTIN);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }
                }

                // Each pair of other details gets one row, printed when either half of the pair is
                // present. The block opens with a blank row whenever the entity exists, even if no
                // pair prints.
                if (this.invoiceEntity.BillOtherDetailEntity != null)
                {
                    string printingString = string.Empty;
                    printingString = " ";
                    g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                    this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;

                    if (!string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.AgainstForm) || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.Certificate))
                    {
                        printingString = string.Format("Against Form : {0}   Certificate : {1}", this.invoiceEntity.BillOtherDetailEntity.AgainstForm, this.invoiceEntity.BillOtherDetailEntity.Certificate);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (!string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.DeliveryNote) || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.Destination))
                    {
                        printingString = string.Format("Delivery Note : {0}   Destination : {1}", this.invoiceEntity.BillOtherDetailEntity.DeliveryNote, this.invoiceEntity.BillOtherDetailEntity.Destination);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (this.invoiceEntity.BillOtherDetailEntity.DispatchDate.HasValue || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.DispatchDocument))
                    {
                        // Dates print as dd-MMM-yyyy. A missing date leaves its half of the row
                        // blank, while the row still prints for the other half.
                        printingString = string.Format("Dispatch Date : {0}   Document : {1}", this.invoiceEntity.BillOtherDetailEntity.DispatchDate.HasValue ? this.invoiceEntity.BillOtherDetailEntity.DispatchDate.Value.ToString("dd-MMM-yyyy") : string.Empty, this.invoiceEntity.BillOtherDetailEntity.DispatchDocument);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (!string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.FormNumber) || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.IssueTime))
                    {
                        printingString = string.Format("Form Number : {0}   IssueTime : {1}", this.invoiceEntity.BillOtherDetailEntity.FormNumber, this.invoiceEntity.BillOtherDetailEntity.IssueTime);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (this.invoiceEntity.BillOtherDetailEntity.LRDate.HasValue || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.LRNumber))
                    {
                        printingString = string.Format("LR Date : {0}   LR Number : {1}", this.invoiceEntity.BillOtherDetailEntity.LRDate.HasValue ? this.invoiceEntity.BillOtherDetailEntity.LRDate.Value.ToString("dd-MMM-yyyy") : string.Empty, this.invoiceEntity.BillOtherDetailEntity.LRNumber);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (!string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.ModePayment) || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.OtherReferences))
                    {
                        printingString = string.Format("Payment Mode: {0}   Other Ref# : {1}", this.invoiceEntity.BillOtherDetailEntity.ModePayment, this.invoiceEntity.BillOtherDetailEntity.OtherReferences);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (!string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.SupplierRefNumber) || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.TimeRemoval))
                    {
                        printingString = string.Format("Supplier Ref# : {0}   Time Removal : {1}", this.invoiceEntity.BillOtherDetailEntity.SupplierRefNumber, this.invoiceEntity.BillOtherDetailEntity.TimeRemoval);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (!string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.Transport) || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.VehicleNumber))
                    {
                        printingString = string.Format("Transport : {0}   Vehicle # : {1}", this.invoiceEntity.BillOtherDetailEntity.Transport, this.invoiceEntity.BillOtherDetailEntity.VehicleNumber);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (!string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.Station) || !string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.RGNumber))
                    {
                        printingString = string.Format("RG Number : {0}   Station: {1} ", this.invoiceEntity.BillOtherDetailEntity.RGNumber, this.invoiceEntity.BillOtherDetailEntity.Station);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }

                    if (!string.IsNullOrEmpty(this.invoiceEntity.BillOtherDetailEntity.Remark))
                    {
                        printingString = string.Format("Terms: {0}", this.invoiceEntity.BillOtherDetailEntity.Remark);
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }
                }

                if (this.config.EnableEWaybill)
                {
                    if (!string.IsNullOrEmpty(this.invoiceEntity.EWaybillNumber))
                    {
                        // An EWaybillDate equal to DateTime.MinValue prints as an empty date.
                        string printingString = string.Format("E-Waybill Number : {0}   Date: {1} ", this.invoiceEntity.EWaybillNumber, this.invoiceEntity.EWaybillDate == DateTime.MinValue ? string.Empty : this.invoiceEntity.EWaybillDate.ToString("dd-MMM-yyyy"));
                        g.DrawString(printingString, this.invoiceFont, this.blackBrush, this.GetX(printingString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }
                }

                if (this.config.PrintCounterName)
                {
                    if (!string.IsNullOrEmpty(this.invoiceEntity.CounterName))
                    {
                        g.DrawString("Counter: " + this.invoiceEntity.CounterName, this.invoiceFont, this.blackBrush, this.GetX("Counter: " + this.invoiceEntity.CounterName, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY;
                    }
                }

                if (this.invoiceEntity.DueDate.HasValue)
                {
                    // A due date equal to the invoice date is not printed.
                    if (this.invoiceEntity.DueDate.Value != this.invoiceEntity.InvoiceDate)
                    {
                        string dueDateString = string.Format("Due Date: {0}  Charge After Due: {1}", this.invoiceEntity.DueDate.Value.ToString("dd-MMM-yyyy"), this.invoiceEntity.ChargesAfterDue.ToString(this.config.AmountFormat));
                        g.DrawString(dueDateString, this.invoiceFont, this.blackBrush, this.GetX(dueDateString, this.invoiceFont, customerX, InvoicePrintConfigEntity.AlignmentEnum.Left), this.companyAndTopHeaderY);
                        this.companyAndTopHeaderY += this.invoiceFontHeight + AddY; 
                    }
                }

                // Closing rule under the left column: half width when left aligned, so it stays
                // clear of the right-hand column, and full width otherwise. It is drawn at
                // currentY, the left column's depth, not at companyAndTopHeaderY.
                this.currentY += 2;
                if (this.config.HeaderAlignment == InvoicePrintConfigEntity.AlignmentEnum.Left)
                {
                    g.DrawLine(XPens.Black, this.currentX, this.currentY, this.invoiceWidth / 2, this.currentY);
                }
                else
                {
                    g.DrawLine(XPens.Black, this.currentX, this.currentY, this.invoiceWidth, this.currentY);
                }
            }

            this.currentY++;
        }

        /// <summary>
        /// Returns the x at which textToPrint should start. Left returns margin without measuring;
        /// Center adds to margin half of the space the text leaves in invoiceWidth; Right ignores
        /// margin and ends the text at rightMargin; any other value falls back to currentX.
        /// Example: centering 100 units of text with margin 20 and invoiceWidth 570 gives 20 + (570
        /// − 100) / 2 = 255.
        /// </summary>
        private int GetX(string textToPrint, XFont font, int margin, InvoicePrintConfigEntity.AlignmentEnum alignment)
        {
            int x = this.currentX;
            switch (alignment)
            {
                case InvoicePrintConfigEntity.AlignmentEnum.Center:
                    // The measured width is cut to an int before halving, and text wider than
                    // invoiceWidth starts left of margin.
                    x = margin + ((this.invoiceWidth - (int)g.MeasureString(textToPrint, font).Width) / 2);
                    break;

                case InvoicePrintConfigEntity.AlignmentEnum.Left:
                    x = margin;
                    break;

                case InvoicePrintConfigEntity.AlignmentEnum.Right:
                    x = this.rightMargin - (int)g.MeasureString(textToPrint, font).Width;
                    break;
            }

            return x;
        }

        /// <summary>
        /// Sets the customer header.
        /// </summary>
        private void SetCustomerHeader()
        {
            // The customer block fills the left column, starting one row below the business block.
            // Its rows are all drawn at leftMargin, because Left alignment ignores the measured
            // string.
            this.currentY += this.invoiceFontHeight + AddY;

            g.DrawString(this.config.AccontCaption, this.smallBoldFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            this.currentY += this.invoiceFontHeight + AddY;
            g.DrawString((this.config.PrintMSWithPartyName ? "M/s " : string.Empty) + this.invoiceEntity.CustomerName, this.invoiceBoldFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            this.currentY += this.invoiceBoldFontHeight + AddY;
            // Both address lines are drawn even when empty, and the City and State rows below
            // still advance when missing, so the first six rows of the block keep a constant
            // height.
            g.DrawString(" " + this.invoiceEntity.Address1, this.invoiceFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            this.currentY += this.invoiceFontHeight + AddY;
            g.DrawString(" " + this.invoiceEntity.Address2, this.invoiceFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            this.currentY += this.invoiceFontHeight + AddY;
            if (!string.IsNullOrEmpty(this.invoiceEntity.City))
            {
                g.DrawString(" City: " + this.invoiceEntity.City, this.invoiceFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
                this.currentY += this.invoiceFontHeight + AddY;
            }
            else
            {
                this.currentY += this.invoiceFontHeight + AddY;
            }

            if (!string.IsNullOrEmpty(this.invoiceEntity.StateWithCode))
            {
                g.DrawString(" State: " + this.invoiceEntity.StateWithCode + "     Pin: " + this.invoiceEntity.PinCode, this.invoiceFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
                this.currentY += this.invoiceFontHeight + AddY; 
            }
            else
            {
                this.currentY += this.invoiceFontHeight + AddY;
            }

            if (!string.IsNullOrEmpty(invoiceEntity.Phone))
            {
                g.DrawString(" Contact#: " + this.invoiceEntity.Phone, this.smallFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
                this.currentY += this.smallFontHeight + AddY; 
            }

            if (!string.IsNullOrEmpty(invoiceEntity.Email))
            {
                g.DrawString(" Email: " + this.invoiceEntity.Email, this.smallFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
                this.currentY += this.invoiceFontHeight + AddY; 
            }

            if (this.config.PrintAccountBalance)
            {
                if (!string.IsNullOrEmpty(this.invoiceEntity.AccountBalance))
                {
                    g.DrawString(string.Format(" Balance: {0}", this.invoiceEntity.AccountBalance), this.smallFont, this.blackBrush, this.GetX(string.Empty, this.smallFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
                    this.currentY += this.smallFontHeight + AddY; 
                }
            }

            // When the right-hand column ended lower than the customer block, the cursor jumps to
            // its end and 4 more body lines are held back, shortening this page's item area.
            if (this.companyAndTopHeaderY > this.currentY)
            {
                this.currentY = this.companyAndTopHeaderY;
                this.additionalLines += 4;
            }

            g.DrawLine(XPens.Black, this.currentX, this.currentY, this.invoiceWidth, this.currentY);

            this.currentY++;
            this.currentY += this.invoiceFontHeight + AddY;
            // Invoice number and date start at the middle of the frame; order and challan details
            // use the left half of the same row.
            g.DrawString(string.Format("Invoice No. : {0}   Invoice Date : {1}", this.invoiceEntity.InvoiceNumber, this.invoiceEntity.InvoiceDate.ToString("dd-MMM-yyyy")), this.invoiceBoldFont, this.blackBrush, this.GetX(string.Empty, this.invoiceFont, this.invoiceWidth / 2, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            bool invoiceOrderChallanPrinted = false;
            if (this.config.PrintOrderAndChallan)
            {
                if (this.invoiceEntity.BillOtherDetailEntity != null)
                {
                    if (this.invoiceEntity.BillOtherDetailEntity.OrderDate.HasValue)
                    {
                        invoiceOrderChallanPrinted = true;
                        // Order details print only when OrderDate has a value.
                        g.DrawString(string.Format("Order No. : {0}   Order Date : {1}", this.invoiceEntity.BillOtherDetailEntity.OrderNumber, this.invoiceEntity.BillOtherDetailEntity.OrderDate.HasValue ? this.invoiceEntity.BillOtherDetailEntity.OrderDate.Value.ToString("dd-MMM-yyyy") : string.Empty), this.invoiceBoldFont, this.blackBrush, this.leftMargin, this.currentY);  
                    }
                }
            }

            if (this.config.PrintOrderAndChallan)
            {
                if (this.invoiceEntity.ChallanDate.HasValue)
                {
                    // The challan moves to the next row only when the order row was drawn;
                    // otherwise it shares the invoice number row.
                    if (invoiceOrderChallanPrinted)
                    {
                        this.currentY += this.invoiceBoldFontHeight + AddY;
                    }

                    g.DrawString(string.Format("Challan No. : {0}   Challan Date : {1}", this.invoiceEntity.ChallanNumber, this.invoiceEntity.ChallanDate.Value.ToString("dd-MMM-yyyy")), this.invoiceBoldFont, this.blackBrush, this.leftMargin, this.currentY); 
                }
            }

            this.currentY += this.invoiceBoldFontHeight + AddY;
            g.DrawLine(XPens.Black, this.currentX, this.currentY, this.invoiceWidth, this.currentY);

            if (this.config.HeaderAlignment == InvoicePrintConfigEntity.AlignmentEnum.Left || this.config.HeaderAlignment == InvoicePrintConfigEntity.AlignmentEnum.Right)
            {
                // Middle divider between the business and customer columns, drawn only for Left or
                // Right header alignment. Its top, topMargin + irn_Y + 11, repeats the IRN and
                // title heights that SetBusinessHeader adds before its first rule, and it runs
                // down to the rule under the invoice number row.
                g.DrawLine(XPens.Black, this.invoiceWidth / 2, this.topMargin + this.irn_Y + this.invoiceBoldFontHeight + AddY + LineWeight, this.invoiceWidth / 2, this.currentY); 
            }

            g.DrawLine(XPens.Black, this.currentX, this.currentY, this.invoiceWidth, this.currentY);

            // Leaves one bold row of space before SetBody draws the column headings.
            this.currentY += this.invoiceBoldFontHeight + AddY;
        }

        /// <summary>
        /// Sets the body.
        /// </summary>
        private void SetBody()
        {
            // Column layout and per-page counters are rebuilt on every call, since SetBody runs
            // once per page; x is the left edge of the product name column.
            int x = this.leftMargin;
            int gap = 0;
            bool printFooter = false;
            bool isLastItem = false;

            this.productNameWidth = 0;
            this.batchWidth = 0;
            this.expDateWidth = 0;
            this.hsnCodeWidth = 0;
            this.quantityWidth = 0;
            this.salesRateWidth = 0;
            this.salesBulkRateWidth = 0;
            this.discWidth = 0;
            this.taxWidth = 0;
            this.amountWidth = 0;
            this.dealWidth = 0;
            this.mrpWidth = 0;
            this.ptrWidth = 0;
            this.fixChargeWidth = 0;
            this.chargePerQtyWidth = 0;

            this.countLines = 0;
            this.lineItemPrintedCount = 0;
            this.pageTotalAmount = 0;
            this.pageTotalAssess = 0;
            this.pageTotalQuantity = 0;

            // Column widths are percentages of the width inside the left margin, and optional
            // columns get 0 when switched off. Example: an invoiceWidth of 570 gives pageWidth
            // 550, so quantity is 55, price 44 and amount 49, all by integer division.
            int pageWidth = this.invoiceWidth - this.leftMargin;
            string hsnCode = "HSN/SAC";
            this.hsnCodeWidth = this.config.PrintProductHSNCode ? pageWidth * 8 / 100 : 0;
            string quantityString = "Quantity"; 
            this.quantityWidth = pageWidth * 10 / 100;
            string dealString = "Free";
            this.dealWidth = this.config.PrintDeal ? pageWidth * 4 / 100 : 0;
            string rateString = "Price"; 
            this.salesRateWidth = pageWidth * 8 / 100;
            string salesBulkRateString = "Bulk Price";
            this.salesBulkRateWidth = this.config.ShowUnitConversation ? pageWidth * 8 / 100 : 0;
            string mrpString = "MRP"; 
            this.mrpWidth = this.config.PrintMRP ? pageWidth * 7 / 100 : 0;
            string ptrString = "PTR";
            this.ptrWidth = this.config.PrintPTR ? pageWidth * 7 / 100 : 0;
            string discString = "Disc(%)"; 
            this.discWidth = this.config.PrintDiscColumn ? pageWidth * 7 / 100 : 0;
            string chargePerQtyString = "Chrg/Qt";
            this.chargePerQtyWidth = this.config.EnableChargePerQty ? pageWidth * 6 / 100 : 0;
            string fixChargeString = "Fix Chrg";
            this.fixChargeWidth = this.config.EnableFixCharge ? pageWidth * 7 / 100 : 0;
            string taxAssessString = "Assess Vlu";
            this.assessWidth = this.config.PrintTaxAssessColumn ? pageWidth * 8 / 100 : 0;
            string taxString = "Tax%";
            this.taxWidth = this.config.PrintTaxColumn ? pageWidth * 6 / 100 : 0;
            string batchString = this.config.BatchCaption;
            this.batchWidth = this.config.PrintBatchNumber ? pageWidth * 8 / 100 : 0;
            string expDateWidthString = "Exp.Dt";
            this.expDateWidth = this.config.PrintExpDate ? pageWidth * 5 / 100 : 0;
            string amt = "Amount ";
            this.amountWidth = pageWidth * 9 / 100;
            string productNameString = "P A R T I C U L A R S";
            
            // Starts from the room left after one more margin; every column width is subtracted
            // from it below.
            this.productNameWidth = pageWidth - this.leftMargin;

            // Minimum widths for discount, tax, price and HSN. They apply even when the column is
            // switched off, so at least 35, 35 and 40 units are still subtracted from the product
            // name space for discount, tax and HSN.
            if (this.discWidth < 35)
            {
                this.discWidth = 35;
            }

            if (this.taxWidth < 35)
            {
                this.taxWidth = 35;
            }

            if (this.salesRateWidth < 40)
            {
                this.salesRateWidth = 40;
            }

            if (this.hsnCodeWidth < 40)
            {
                this.hsnCodeWidth = 40;
            }

            // The product name gets what is left, capped at half of pageWidth and raised to 135
            // when it is 135 or less. Example with pageWidth 550 and only the columns that are
            // always counted: 530 − (40 + 55 + 44 + 35 + 35 + 49) = 272, under the cap of 275, so
            // 272 stays.
            this.productNameWidth = this.productNameWidth - (this.hsnCodeWidth + this.batchWidth + this.expDateWidth + this.quantityWidth + this.salesRateWidth + this.salesBulkRateWidth + this.discWidth + this.assessWidth + this.taxWidth + this.amountWidth + this.dealWidth + this.mrpWidth + this.ptrWidth + this.chargePerQtyWidth + this.fixChargeWidth);
            if (this.productNameWidth > pageWidth / 2)
            {
                this.productNameWidth = pageWidth / 2;
            }
            else if (this.productNameWidth <= 135)
            {
                this.productNameWidth = 135;
            }

            InvoiceDetailEntity invoiceItemEntity;
            int printingSubstringLength = 0;
            int productDescriptionLines = 0;

            // With no items left to print (an empty list, or the summary-only page that
            // SetReportFooter forces), the loop below does not run, so no heading row is drawn and
            // both footers are drawn as for the last item.
            if (this.lineItemCurrentPosition >= this.invoiceEntity.InvoiceItems.Count)
            {
                isLastItem = true;
            }

            // Each item is one table row. The loop either runs to the end of the list or breaks
            // once the page's body lines are used, after the next pages have been drawn
            // recursively.
            for (int i = this.lineItemCurrentPosition; i < this.invoiceEntity.InvoiceItems.Count; i++)
            {
                invoiceItemEntity = this.invoiceEntity.InvoiceItems[i];
                // Counts the items on this page for the "Count" cell in the page footer; it is
                // reset at the start of each SetBody call.
                this.lineItemPrintedCount++;
                printingSubstringLength = 0;
                productDescriptionLines = 0;
                isLastItem = (i + 1) == this.invoiceEntity.InvoiceItems.Count;
                // countLines is 0 only before a page's first item, so the heading row and the
                // column positions are set there; this is also the only place pageCount rises.
                if (this.countLines == 0)
                {
                    // Rule under the heading text, 5 units below the heading's y.
                    g.DrawLine(XPens.Black, this.currentX, this.currentY + 5, this.invoiceWidth, this.currentY + 5);
                    this.productNameMargin = this.GetX(productNameString, this.invoiceFont, x, InvoicePrintConfigEntity.AlignmentEnum.Left);

                    g.DrawString(productNameString, this.invoiceFixedFont, this.blackBrush, this.productNameMargin, this.currentY);
                    // gap is an absolute x that starts at productNameWidth, not at leftMargin plus
                    // productNameWidth, and grows by each drawn column's width. Each column
                    // records its x and heading y before the next one is placed, in the order HSN,
                    // quantity, free, bulk price, price, MRP, discount, PTR, charges, assess, tax,
                    // batch, expiry, amount.
                    gap = this.productNameWidth;
                    this.productNameY = this.currentY;
                    if (this.config.PrintProductHSNCode)
                    {
                        this.hsnCodeMargin = gap;
                        this.hsnCodeY = this.currentY;
                        
                        g.DrawString(hsnCode, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        
                        gap += this.hsnCodeWidth;
                    }

                    this.quantityMargin = gap;
                    this.quantityY = this.currentY;
                    g.DrawString(quantityString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                    gap += this.quantityWidth;

                    if (this.config.PrintDeal)
                    {
                        this.dealMargin = gap;
                        this.dealY = this.currentY;
                        
                        g.DrawString(dealString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        
                        gap += this.dealWidth;
                    }

                    if (this.config.ShowUnitConversation)
                    {
                        this.salesBulkRateMargin = gap;
                        this.salesBulkRateY = this.currentY;
                       
                        g.DrawString(salesBulkRateString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        
                        gap += this.salesBulkRateWidth;
                    }

                    this.salesRateMargin = gap;
                    this.salesRateY = this.currentY;
                    g.DrawString(rateString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                    gap += this.salesRateWidth;

                    if (this.config.PrintMRP)
                    {
                        this.mrphMargin = gap;
                        this.mrpY = this.currentY;
                        
                        g.DrawString(mrpString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        
                        gap += this.mrpWidth;
                    }

                    if (this.config.PrintDiscColumn)
                    {
                        this.discMargin = gap;
                        this.discY = this.currentY;
                        g.DrawString(discString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        
                        gap += this.discWidth;
                    }

                    if (this.config.PrintPTR)
                    {
                        this.ptrMargin = gap;
                        this.ptrY = this.currentY;
                        
                        g.DrawString(ptrString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        gap += this.ptrWidth;
                    }

                    if (this.config.EnableChargePerQty)
                    {
                        this.chargePerQTYMargin = gap;
                        this.chargePerQTYY = this.currentY;
                        
                        g.DrawString(chargePerQtyString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        
                        gap += this.chargePerQtyWidth;
                    }

                    if (this.config.EnableFixCharge)
                    {
                        this.fixChargeMargin = gap;
                        this.fixChargeY = this.currentY;
                        
                        g.DrawString(fixChargeString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        
                        gap += this.fixChargeWidth;
                    }

                    if (this.config.PrintTaxAssessColumn)
                    {
                        this.assessMargin = gap;
                        this.assessY = this.currentY;
                        g.DrawString(taxAssessString, this.smallBoldFont, this.blackBrush, gap, this.currentY);
                        
                        gap += this.assessWidth;
                    }

                    if (this.config.PrintTaxColumn)
                    {
                        this.taxMargin = gap;
                        this.taxY = this.currentY;
                        g.DrawString(taxString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        gap += this.taxWidth;
                    }

                    if (this.config.PrintBatchNumber)
                    {
                        this.batchMargin = gap;
                        this.batchY = this.currentY;
                        g.DrawString(batchString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        gap += this.batchWidth;
                    }

                    if (this.config.PrintExpDate)
                    {
                        this.expDateMargin = gap;
                        this.expDateY = this.currentY;
                        g.DrawString(expDateWidthString, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                        gap += this.expDateWidth;
                    }

                    this.amountMargin = gap;
                    this.amountY = this.currentY;
                    g.DrawString(amt, this.invoiceFixedFont, this.blackBrush, gap, this.currentY);
                    gap += this.amountWidth;

                    // Moves below the heading: one body row, 3 units and one bold row, 23 units in
                    // all.
                    this.currentY += this.invoiceFontHeight + AddY;
                    this.currentY += 3;
                    this.currentY += this.invoiceBoldFontHeight + AddY;
                    this.pageCount++;
                }

                this.currentY++;
                int productNameLines = 0;

                // The name is measured in the bold body font but drawn in the small font. When the
                // bold width reaches productNameWidth, the name is drawn into a rectangle of that
                // width instead of at a point.
                XSize size = g.MeasureString(invoiceItemEntity.ProductName, this.invoiceBoldFont);

                if ((int)size.Width < this.productNameWidth)
                {
                    g.DrawString(invoiceItemEntity.ProductName, this.smallFont, this.blackBrush, this.productNameMargin, this.currentY);
                }
                else
                {
                    XRect rect = new XRect { X = this.productNameMargin, Y = this.currentY,Width = this.productNameWidth };
                    g.DrawString(invoiceItemEntity.ProductName, this.smallFont, this.blackBrush, rect);
                    size = g.MeasureString(invoiceItemEntity.ProductName, this.invoiceBoldFont);

                    // productNameLines holds a height in drawing units from a single-line
                    // measurement, not a count; it is added to currentY after the row and offsets
                    // the additional description.
                    productNameLines = (int)size.Height;
                }

                if (this.config.PrintProductHSNCode)
                {
                    g.DrawString(invoiceItemEntity.HSNCode, this.smallFont, this.blackBrush, this.hsnCodeMargin, this.currentY);
                }

                this.pageTotalQuantity += invoiceItemEntity.Quantity;
                // With unit conversion and a non-zero bulk quantity, the cell shows the bulk
                // quantity and, below it, the loose quantity when that is not zero. Despite the
                // variable names, the bulk figure carries the first three letters of BulkUnit and
                // the loose figure those of Unit, lower-cased, so "Boxes" becomes "box".
                if (this.config.ShowUnitConversation && invoiceItemEntity.BulkQuantity != decimal.Zero)
                {
                    string bulkUnitNameToPrint = (invoiceItemEntity.Unit.Length > 3 ? invoiceItemEntity.Unit.Substring(0, 3) : invoiceItemEntity.Unit).ToLower();
                    string unitNameToPrint = (invoiceItemEntity.BulkUnit.Length > 3 ? invoiceItemEntity.BulkUnit.Substring(0, 3) : invoiceItemEntity.BulkUnit).ToLower();

                    string bulkQuantityString = string.Format("{0} {1}", invoiceItemEntity.BulkQuantity.ToString(invoiceItemEntity.QuantityFormat), unitNameToPrint);
                    string quantityString2 = invoiceItemEntity.Quantity != decimal.Zero ? string.Format("{0} {1}", invoiceItemEntity.Quantity.ToString(invoiceItemEntity.QuantityFormat), bulkUnitNameToPrint) : string.Empty;

                    g.DrawString(bulkQuantityString, this.invoiceFont, this.blackBrush, this.quantityMargin + 5, this.currentY);

                    if (invoiceItemEntity.Quantity != decimal.Zero)
                    {
                        // The second line sits 10 units lower; printingSubstringLength records
                        // this so the row grows by 10 afterwards, unless an additional description
                        // replaces the value.
                        printingSubstringLength = 10;
                        g.DrawString(quantityString2, this.invoiceFont, this.blackBrush, this.quantityMargin + 5, this.currentY + printingSubstringLength);
                    } 
                }
                else
                {
                    g.DrawString(invoiceItemEntity.Quantity.ToString(invoiceItemEntity.QuantityFormat), this.invoiceBoldFont, this.blackBrush, this.quantityMargin + 5, this.currentY);
                    size = g.MeasureString(invoiceItemEntity.Quantity.ToString(invoiceItemEntity.QuantityFormat), this.invoiceBoldFont);
                    // The unit name is placed right after the measured quantity text, one unit
                    // beyond its end, since the quantity starts at the column x plus 5.
                    int tmpx = (int)size.Width;

                    string unitNameToPrint = (invoiceItemEntity.Unit.Length > 3 ? invoiceItemEntity.Unit.Substring(0, 3) : invoiceItemEntity.Unit).ToLower();
                    g.DrawString(unitNameToPrint, this.smallFont, this.blackBrush, this.quantityMargin + tmpx + 6, this.currentY);
                }

                if (this.config.PrintDeal)
                {
                    // Free quantity, bulk price and price are drawn into 60-unit wide rectangles
                    // at their column x.
                    g.DrawString(invoiceItemEntity.Deal, this.smallFont, this.blackBrush, new XRect { X = this.dealMargin, Y = this.currentY, Width = 60 });
                } 
                
                if (this.config.ShowUnitConversation)
                {
                    g.DrawString(invoiceItemEntity.BulkPrice.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, new XRect { X = this.salesBulkRateMargin, Y = this.currentY, Width = 60 });
                }

                g.DrawString(invoiceItemEntity.Price.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, new XRect { X = this.salesRateMargin, Y = this.currentY, Width = 60 });

                if (this.config.PrintMRP)
                {
                    g.DrawString(invoiceItemEntity.MRP.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, this.mrphMargin, this.currentY);
                }

                if (this.config.PrintDiscColumn)
                {
                    // A second discount is shown as "first+second", for example "10.00+5.00", in
                    // the small bold font; otherwise only the first percentage is shown.
                    if (invoiceItemEntity.Discount2Percentage > 0)
                    {
                        g.DrawString(invoiceItemEntity.Discount1Percentage.ToString("0.00") + "+" + invoiceItemEntity.Discount2Percentage.ToString("0.00"), this.smallBoldFont, this.blackBrush, this.discMargin, this.currentY);
                    }
                    else
                    {
                        g.DrawString(invoiceItemEntity.Discount1Percentage.ToString("0.00"), this.invoiceFont, this.blackBrush, this.discMargin, this.currentY);
                    }
                }

                if (this.config.PrintPTR)
                {
                    g.DrawString(invoiceItemEntity.PTR.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, this.ptrMargin, this.currentY);
                }

                if (this.config.EnableChargePerQty)
                {
                    g.DrawString(invoiceItemEntity.ChargePerQty.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, this.chargePerQTYMargin, this.currentY);
                }

                if (this.config.EnableFixCharge)
                {
                    g.DrawString(invoiceItemEntity.FixChargeAmount.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, this.fixChargeMargin, this.currentY);
                }

                if (this.config.PrintTaxAssessColumn)
                {
                    decimal assessTotal = invoiceItemEntity.AssessValue;
                    
                    g.DrawString(assessTotal.ToString(this.config.AmountFormat), this.smallFont, this.blackBrush, this.assessMargin, this.currentY);
                    this.pageTotalAssess += assessTotal;
                }

                // The amount cell is printed and added to the page total in both branches; only
                // the tax percentage depends on PrintTaxColumn.
                if (this.config.PrintTaxColumn)
                {
                    g.DrawString(invoiceItemEntity.TaxPercentage.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, this.taxMargin, this.currentY);
                    g.DrawString(invoiceItemEntity.LineItemTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin, this.currentY);
                    this.pageTotalAmount += invoiceItemEntity.LineItemTotal;
                }
                else
                {
                    g.DrawString(invoiceItemEntity.LineItemTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin, this.currentY);
                    this.pageTotalAmount += invoiceItemEntity.LineItemTotal;
                }

                if (this.config.PrintBatchNumber)
                {
                    // Batch numbers longer than 13 characters are cut to their first 13.
                    g.DrawString(invoiceItemEntity.BatchNumber.Length > 13 ? invoiceItemEntity.BatchNumber.Substring(0, 13) : invoiceItemEntity.BatchNumber, this.smallFont, this.blackBrush, this.batchMargin, this.currentY);
                }

                if (this.config.PrintExpDate)
                {
                    g.DrawString(invoiceItemEntity.StrExpDate, this.smallFont, this.blackBrush, this.expDateMargin, this.currentY);
                }

                // One bold row for the item itself, before any additional description.
                this.currentY += this.invoiceBoldFontHeight + AddY;
                if (this.config.PrintProductAdditionalDescription)
                {
                    if (!string.IsNullOrEmpty(invoiceItemEntity.AdditionalDescription))
                    {
                        size = g.MeasureString(invoiceItemEntity.AdditionalDescription, this.invoiceFont);

                        // The description goes under the product name, 5 units in and 12 units
                        // narrower, starting below the name's wrapped height. The rectangle's
                        // height is a single-line measurement of the text.
                        XRect rect = new XRect { X = this.productNameMargin + 5, Y = this.currentY + productNameLines, Height = size.Height, Width = this.productNameWidth - 12 };
                        g.DrawString(invoiceItemEntity.AdditionalDescription, this.smallFont, this.blackBrush, rect);
                        // printingSubstringLength takes that height, replacing the 10 set for a
                        // second quantity line, and productDescriptionLines turns it into body
                        // rows by integer division by 9; a height of 12, for example, counts as 1
                        // extra line.
                        printingSubstringLength = (int)rect.Height;
                        productDescriptionLines = (int)rect.Height / this.invoiceFontHeight;
                    }
                }

                // The row's vertical growth goes into currentY, while only productDescriptionLines
                // feeds countLines, so a wrapped product name or a second quantity line takes
                // space without counting toward BodyLines.
                this.currentY += productNameLines + printingSubstringLength;
                this.countLines += productDescriptionLines;

                this.countLines++;
                this.countinouseLines++;

                // Set before the page-break test, so the recursive call below resumes at the next
                // item.
                this.lineItemCurrentPosition = i + 1;
                // The break test adds the item lines counted so far to the lines held back for
                // header text, footer text and a deep right-hand header column.
                if ((this.countLines + this.additionalLines) >= this.config.BodyLines && this.invoiceEntity.InvoiceItems.Count >= i)
                {
                    ////Add end text to the current page.
                    printFooter = true;
                    // Page footer first, then this page's report footer, then the next page
                    // (drawn recursively, including all its items).
                    this.SetPageFooter(isLastItem);

                    // On a page that is not the last, `false` is passed, so only the footer text
                    // is drawn.
                    this.SetReportFooter(isLastItem);
                    if (!isLastItem)
                    {
                        this.AddPage();
                        this.PrintDocument_PrintPage();
                    }

                    this.countLines = 0;
                    // Leaves the loop because the nested call has already printed every remaining
                    // item.
                    break;
                }
            }

            // When the loop ended without a page break (all items fitted, or none were left), this
            // page gets its footers here; isLastItem is true on this path in both cases.
            if (!printFooter)
            {
                this.SetPageFooter(isLastItem);
                this.SetReportFooter(isLastItem);
            } 
        }

        /// <summary>
        /// Pads the body with blank rows, draws the page-total row and the page number, then the
        /// column rules the heading row started. On the last item's page it keeps room for the
        /// summary: max(TaxBreakup.Count + 2, 4) + 10 rows, or 14 when TaxBreakup is null.
        /// </summary>
        private void SetPageFooter(bool isLastItem)
        {
            int extraLines = 4;
            
            // Blank rows fill whatever BodyLines has left. Example: BodyLines 30, 4 lines held
            // back, a last page with 3 tax rates (reserve 15) and 6 item lines gives 30 − 4 − 15 −
            // 6 = 5 rows of 10 units each; a zero or negative count draws none.
            for (int i = 0; i < this.config.BodyLines - this.additionalLines - (isLastItem ? (this.invoiceEntity.TaxBreakup != null ? (this.invoiceEntity.TaxBreakup.Count + 2) > extraLines ? (this.invoiceEntity.TaxBreakup.Count + 2) : extraLines : extraLines) + 10 : 0) - this.countLines; i++)
            {
                // Draws an empty string, so each pass only moves the cursor.
                g.DrawString(string.Empty, this.invoiceBoldFont, this.blackBrush, this.GetX(string.Empty, this.invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
                this.currentY += this.invoiceBoldFontHeight + AddY;
            }

            this.pageTotalY = this.currentY;
            g.DrawLine(XPens.Black, this.currentX, this.currentY, this.rightMargin, this.currentY);

            this.currentY++;
            this.currentY += this.invoiceBoldFontHeight + AddY;
            g.DrawString("Count " + this.lineItemPrintedCount.ToString(), this.invoiceFont, this.blackBrush, this.GetX(this.lineItemPrintedCount.ToString(), this.invoiceFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            // "Pg. Total" sits in the price column, the quantity total in the quantity column
            // (formatted with AmountFormat) and the amount total 3 units left of the amount
            // column.
            g.DrawString("Pg. Total", this.invoiceFont, this.blackBrush, this.GetX("Pg. Total", this.invoiceFont, this.salesRateMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            g.DrawString(this.pageTotalQuantity.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.GetX(this.pageTotalQuantity.ToString(), this.invoiceBoldFont, this.quantityMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            if (this.config.PrintTaxAssessColumn)
            {
                g.DrawString(this.pageTotalAssess.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.GetX(this.pageTotalAssess.ToString(), this.invoiceBoldFont, this.assessMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            }

            g.DrawString(this.pageTotalAmount.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.GetX(this.pageTotalAmount.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.amountMargin - 3, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            this.currentY += this.invoiceBoldFontHeight + AddY;

            this.currentY++;
            // The page number is pageCount, the number of heading rows drawn so far. The right
            // corner reads "E. & O. E." on the last item's page and "Continue.." on the others.
            g.DrawString("Page# " + this.pageCount.ToString(), this.smallFont, this.blackBrush, this.GetX("Page# ", this.smallFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), this.currentY);
            g.DrawString(isLastItem ? "E. & O. E." : "Continue..", this.invoiceBoldFont, this.blackBrush, this.GetX("E. & O. E.", this.invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right), this.currentY);
            this.currentY += this.invoiceBoldFontHeight + AddY;

            if (this.config.PrintProductHSNCode)
            {
                // Vertical rules run from each column's heading y down to pageTotalY; most of them
                // are drawn only when their column is switched on.
                g.DrawLine(XPens.Black, this.hsnCodeMargin, this.hsnCodeY, this.hsnCodeMargin, this.pageTotalY);
            }

            g.DrawLine(XPens.Black, this.quantityMargin, this.quantityY, this.quantityMargin, this.pageTotalY);
            g.DrawLine(XPens.Black, this.dealMargin, this.quantityY, this.dealMargin, this.pageTotalY);
            if (this.config.ShowUnitConversation)
            {
                g.DrawLine(XPens.Black, this.salesBulkRateMargin, this.salesBulkRateY, this.salesBulkRateMargin, this.pageTotalY);
            }

            g.DrawLine(XPens.Black, this.salesRateMargin, this.salesRateY, this.salesRateMargin, this.pageTotalY);

            if (this.config.PrintMRP)
            {
                g.DrawLine(XPens.Black, this.mrphMargin, this.mrpY, this.mrphMargin, this.pageTotalY);
            }

            if (this.config.PrintDiscColumn)
            {
                g.DrawLine(XPens.Black, this.discMargin, this.discY, this.discMargin, this.pageTotalY);
            }

            if (this.config.PrintPTR)
            {
                g.DrawLine(XPens.Black, this.ptrMargin, this.ptrY, this.ptrMargin, this.pageTotalY);
            }

            if (this.config.EnableChargePerQty)
            {
                g.DrawLine(XPens.Black, this.chargePerQTYMargin, this.chargePerQTYY, this.chargePerQTYMargin, this.pageTotalY);
            }

            if (this.config.EnableFixCharge)
            {
                g.DrawLine(XPens.Black, this.fixChargeMargin, this.fixChargeY, this.fixChargeMargin, this.pageTotalY);
            }

            if (this.config.PrintTaxAssessColumn)
            {
                g.DrawLine(XPens.Black, this.assessMargin, this.assessY, this.assessMargin, this.pageTotalY);
            }

            if (this.config.PrintTaxColumn)
            {
                g.DrawLine(XPens.Black, this.taxMargin, this.taxY, this.taxMargin, this.pageTotalY);
            }

            g.DrawLine(XPens.Black, this.amountMargin, this.amountY, this.amountMargin, this.pageTotalY);

            if (this.config.PrintBatchNumber)
            {
                g.DrawLine(XPens.Black, this.batchMargin, this.batchY, this.batchMargin, this.pageTotalY);
            }

            if (this.config.PrintExpDate)
            {
                g.DrawLine(XPens.Black, this.expDateMargin, this.expDateY, this.expDateMargin, this.pageTotalY);
            }
        }

        /// <summary>
        /// Sets the report footer.
        /// </summary>
        /// <param name="printNetAmount">
        /// Whether the net amount summary is printed.
        /// </param>
        private void SetReportFooter(bool printNetAmount)
        {
            // Rough height of the tax table: 40 units per tax rate, or 40 when there is no breakup
            // list; an empty list gives 0. Example: 3 rates estimate 120 units.
            int tableHeight = (this.invoiceEntity.TaxBreakup != null ? this.invoiceEntity.TaxBreakup.Count * 40 : 40);
            // The overflow page is forced only once per document, and only for the summary.
            // Returning here skips both the summary and the footer text for this call; the new
            // page's own SetBody pass prints them.
            if (printNetAmount && (this.currentY + tableHeight) > this.invoiceHeight && !this.taxBreakupPrinted)
            {
                // Set before the recursive call, so the nested SetReportFooter takes the normal
                // path instead of adding another page.
                this.taxBreakupPrinted = true;
                this.AddPage();
                // The new page runs the headers and an item-less SetBody, whose footers then print
                // the summary on this fresh page.
                this.PrintDocument_PrintPage();
                return;
            }

            if (printNetAmount)
            {
                // Summary labels start 80 units left of the amount column and values 5 units left
                // of it, so the summary lines up under the item amounts.
                int ranking = this.amountMargin - (80);

                // Full-width rule between the page totals and the summary.
                g.DrawLine(XPens.Black, this.currentX, this.currentY, this.rightMargin, this.currentY);

                this.currentY += this.invoiceBoldFontHeight + AddY;
                this.currentY++;
                if (!string.IsNullOrEmpty(this.invoiceEntity.Narration))
                {
                    // Narration is drawn across the full frame width in a zero-height rectangle,
                    // and the cursor then moves a fixed 24 units whatever the text's length.
                    int sizeOfHeight = 24;
                    XRect rect = new XRect { X = this.leftMargin, Y = this.currentY, Height = 0, Width = this.invoiceWidth };
                    g.DrawString(this.invoiceEntity.Narration, this.smallFont, this.blackBrush, rect);
                    this.currentY += sizeOfHeight;
                }

                // Basic Amount, Round Off and Net Amount always print. Tax, discount, charges and
                // freight rows print only when non-zero; tax also needs PrintTaxSummary and
                // charges PrintChargesTotal.
                g.DrawString(" Basic Amount           ", this.invoiceFont, this.blackBrush, ranking, this.currentY);
                g.DrawString(this.invoiceEntity.BasicTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin - 5, this.currentY);
                this.currentY += this.invoiceFontHeight + AddY;
                if (this.invoiceEntity.ItemTaxTotal != decimal.Zero && this.config.PrintTaxSummary)
                {
                    g.DrawString(" Total Tax           ", this.invoiceFont, this.blackBrush, ranking, this.currentY);
                    g.DrawString(this.invoiceEntity.ItemTaxTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin - 5, this.currentY);
                    this.currentY += this.invoiceFontHeight + AddY;
                }

                if (this.invoiceEntity.BillDiscount != decimal.Zero)
                {
                    g.DrawString(" Total Discount           ", this.invoiceFont, this.blackBrush, ranking, this.currentY);
                    g.DrawString(this.invoiceEntity.BillDiscount.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin - 5, this.currentY);
                    this.currentY += this.invoiceFontHeight + AddY;
                }

                if (this.config.PrintChargesTotal)
                {
                    if (this.invoiceEntity.FixChargeTotal != decimal.Zero || this.invoiceEntity.ChargePerQtyTotal != decimal.Zero)
                    {
                        g.DrawString(" Total Charges On Item  ", this.invoiceFont, this.blackBrush, ranking, this.currentY);
                        // Both charge totals are combined into one row.
                        g.DrawString((this.invoiceEntity.ChargePerQtyTotal + this.invoiceEntity.FixChargeTotal).ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin - 5, this.currentY);
                        this.currentY += this.invoiceFontHeight + AddY;
                    } 
                }

                if (this.invoiceEntity.TotalOfExpences != decimal.Zero)
                {
                    g.DrawString(" Freight/Other              ", this.invoiceFont, this.blackBrush, ranking, this.currentY);
                    g.DrawString(this.invoiceEntity.TotalOfExpences.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin - 5, this.currentY);
                    this.currentY += this.invoiceFontHeight + AddY;
                }

                g.DrawString(" Round Off                  ", this.invoiceFont, this.blackBrush, ranking, this.currentY);
                g.DrawString(this.invoiceEntity.RoundOff.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin - 5, this.currentY);
                this.currentY += this.invoiceFontHeight + AddY;

                g.DrawString(" Net Amount              ", this.invoiceBoldFont, this.blackBrush, ranking, this.currentY);
                g.DrawString(this.invoiceEntity.BillTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.amountMargin - 5, this.currentY);
                this.currentY += this.invoiceFontHeight + AddY;
                // Short rule under the net amount, from 10 units left of the amount column to the
                // right edge.
                g.DrawLine(XPens.Black, this.amountMargin - 10, this.currentY, this.rightMargin, this.currentY);

                this.currentY++;

                // The tax table is drawn below the summary and left of the amount column: y1 is
                // its top, x2 its right edge and y3 its running cursor, while currentY stays put
                // until the table is done.
                int y1 = this.currentY;
                int x2 = this.amountMargin;
                int y3 = y1;
                int currentYStore = this.currentY;
                if (this.invoiceEntity.TaxBreakup != null && this.invoiceEntity.TaxBreakup.Count > 0 && this.config.PrintTaxSummary)
                {
                    int x3 = 0;
                    int x4 = 0;
                    int x5 = 0;
                    int x6 = 0;
                    int x7 = 0;
                    int x8 = 0;
                    int x9 = 0;

                    g.DrawLine(XPens.Black, this.currentX, y3, x2, y3);

                    y3 += this.invoiceFontHeight + AddY;
                    y3++;

                    g.DrawString("Tax Breakup", this.invoiceFixedFont, this.blackBrush, this.leftMargin, y3);

                    if (this.config.IsTaxTypeGST)
                    {
                        if (!this.invoiceEntity.IsInterstate)
                        {
                            // Intrastate GST columns are offset from a third of x2. Example: x2 =
                            // 500 gives 166, so assess value at 171, CGST% at 241, SGST% at 286,
                            // CGST at 331 and SGST at 401.
                            x6 = (x2 / 3) + 5;
                            x3 = (x2 / 3) + 75;
                            x4 = (x2 / 3) + 120;

                            g.DrawString("Assess Vlu", this.invoiceFixedFont, this.blackBrush, x6, y3);
                            g.DrawString("CGST%", this.invoiceFixedFont, this.blackBrush, x3, y3);
                            g.DrawString("SGST%", this.invoiceFixedFont, this.blackBrush, x4, y3);

                            x7 = x3 + 90;
                            x8 = x4 + 115;

                            g.DrawString("CGST", this.invoiceFixedFont, this.blackBrush, x7, y3);
                            g.DrawString("SGST", this.invoiceFixedFont, this.blackBrush, x8, y3);
                        }
                        else
                        {
                            // Interstate uses a single IGST pair: with x2 = 500 the assess value
                            // is at 171, IGST% at 251 and IGST at 326.
                            x6 = (x2 / 3) + 5;
                            x5 = (x2 / 3) + 85;

                            g.DrawString("Assess Vlu", this.invoiceFixedFont, this.blackBrush, x6, y3);
                            g.DrawString("IGST%", this.invoiceFixedFont, this.blackBrush, x5, y3);

                            x9 = (x2 / 3) + 160;
                            g.DrawString("IGST", this.invoiceFixedFont, this.blackBrush, x9, y3);
                        }
                    }
                    else
                    {
                        // Without GST the table has two columns from the middle of x2: with x2 =
                        // 500 the headings sit at 255 and 350, and the row values at 252 and 352.
                        g.DrawString("Tax%", this.invoiceFont, this.blackBrush, (x2 / 2) + 5, y3);
                        g.DrawString("Tax Amount", this.invoiceFont, this.blackBrush, (x2 / 2) + 100, y3);
                    }

                    y3 += this.invoiceFontHeight + AddY;
                    g.DrawLine(XPens.Black, this.currentX, y3, x2, y3);

                    y3 += this.invoiceFontHeight + AddY;

                    y3++;
                    decimal assessedAmountTotal = 0;
                    decimal taxableAmountTotal = 0;
                    decimal cgstTaxableAmountTotal = 0;
                    decimal sgstTaxableAmountTotal = 0;
                    decimal igstTaxableAmountTotal = 0;

                    // One row per tax rate; the first cell is the rate's display text at the left
                    // margin, and zero assess, rate or amount values are left blank where a zero
                    // check exists.
                    foreach (TaxBreakup taxBreakup in this.invoiceEntity.TaxBreakup)
                    {
                        g.DrawString(taxBreakup.StrTaxPercentage, this.invoiceFont, this.blackBrush, this.leftMargin, y3);
                        if (this.config.IsTaxTypeGST)
                        {
                            assessedAmountTotal += taxBreakup.TaxAssessAmount;

                            if (!this.invoiceEntity.IsInterstate)
                            {
                                // Intrastate tax is split evenly: a row with TaxAmount 90 at 18%
                                // shows 9.00 and 9.00 as rates and 45.00 and 45.00 as amounts, and
                                // each running total receives 45.
                                cgstTaxableAmountTotal += taxBreakup.TaxAmount / 2;
                                sgstTaxableAmountTotal += taxBreakup.TaxAmount / 2;

                                // A DontBreak row shows its whole TaxAmount under the CGST heading
                                // and leaves the other cells empty, while the CGST and SGST totals
                                // above still each take half of it.
                                if (taxBreakup.DontBreak)
                                {
                                    g.DrawString(taxBreakup.TaxAmount.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x7, y3);
                                }
                                else
                                {
                                    if (taxBreakup.TaxAssessAmount != decimal.Zero)
                                    {
                                        g.DrawString(taxBreakup.TaxAssessAmount.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x6, y3);
                                    }

                                    if (taxBreakup.TaxPercentage != decimal.Zero)
                                    {
                                        g.DrawString((taxBreakup.TaxPercentage / 2).ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, x3, y3);
                                        g.DrawString((taxBreakup.TaxPercentage / 2).ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, x4, y3);
                                    }

                                    if (taxBreakup.TaxAmount != decimal.Zero)
                                    {
                                        g.DrawString((taxBreakup.TaxAmount / 2).ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x7, y3);
                                        g.DrawString((taxBreakup.TaxAmount / 2).ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x8, y3);
                                    }
                                }
                            }
                            else
                            {
                                igstTaxableAmountTotal += taxBreakup.TaxAmount;
                                if (taxBreakup.TaxAssessAmount != decimal.Zero)
                                {
                                    g.DrawString(taxBreakup.TaxAssessAmount.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x6, y3);
                                }

                                if (taxBreakup.TaxPercentage != decimal.Zero)
                                {
                                    g.DrawString(taxBreakup.TaxPercentage.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, x5, y3);
                                }

                                g.DrawString(taxBreakup.TaxAmount.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x9, y3);
                            }
                        }
                        else
                        {
                            taxableAmountTotal += taxBreakup.TaxAmount;
                            g.DrawString(taxBreakup.TaxPercentage.ToString(this.config.AmountFormat), this.invoiceFont, this.blackBrush, (x2 / 2) + 2, y3);
                            g.DrawString(taxBreakup.TaxAmount.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, (x2 / 2) + 102, y3);
                        }

                        y3 += this.invoiceBoldFontHeight + AddY;
                    }

                    g.DrawLine(XPens.Black, this.currentX, y3, x2, y3);

                    // The Total row sits 11 units below the rule closing the rate rows.
                    y3 += 11;

                    g.DrawString("Total ", this.invoiceBoldFont, this.blackBrush, this.leftMargin, y3);
                    if (this.config.IsTaxTypeGST)
                    {
                        g.DrawString(assessedAmountTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x6, y3);
                        if (!this.invoiceEntity.IsInterstate)
                        {
                            g.DrawString(cgstTaxableAmountTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x7, y3);
                            g.DrawString(sgstTaxableAmountTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x8, y3);
                        }
                        else
                        {
                            g.DrawString(igstTaxableAmountTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, x9, y3);
                        }

                        // Two bold rows after the totals, then the bottom rule; the column
                        // verticals run from y1, the table's top, down to it.
                        y3 += this.invoiceBoldFontHeight + AddY;
                        y3 += this.invoiceBoldFontHeight + AddY;

                        g.DrawLine(XPens.Black, this.currentX, y3, x2, y3);

                        y3++;
                        if (!this.invoiceEntity.IsInterstate)
                        {
                            g.DrawLine(XPens.Black, x3, y1, x3, y3);
                            g.DrawLine(XPens.Black, x4, y1, x4, y3);
                            g.DrawLine(XPens.Black, x7, y1, x7, y3);
                            g.DrawLine(XPens.Black, x8, y1, x8, y3);
                        }
                        else
                        {
                            g.DrawLine(XPens.Black, x5, y1, x5, y3);
                            g.DrawLine(XPens.Black, x9, y1, x9, y3);
                        }
                    }
                    else
                    {
                        g.DrawString(taxableAmountTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, (x2 / 2) + 102, y3);
                        y3 += this.invoiceBoldFontHeight + AddY;
                        y3 += this.invoiceBoldFontHeight + AddY;

                        g.DrawLine(XPens.Black, this.currentX, y3, x2, y3);
                        y3++;
                        // Non-GST verticals: the middle of x2, the rate/amount split 100 units
                        // right of it, and the table's right edge 2 units inside x2.
                        g.DrawLine(XPens.Black, x2 / 2, y1, x2 / 2, y3);
                        g.DrawLine(XPens.Black, x2 - 2, y1, x2 - 2, y3);
                        g.DrawLine(XPens.Black, (x2 / 2) + 100, y1, (x2 / 2) + 100, y3);
                    }

                    // Hands the table's bottom back to currentY, so the sections below start under
                    // the table.
                    if (y3 > y1)
                    {
                        this.currentY = y3;
                    }
                }
                else
                {
                    // Without a table, the combined TaxAmount prints as one or two text lines at
                    // the table's top: halved into CGST and SGST for intrastate GST, as IGST for
                    // interstate, or as a single Tax Value.
                    decimal taxableAmountTotal = 0;
                    if (this.invoiceEntity.TaxBreakup != null)
                    {
                        foreach (TaxBreakup taxBreakup in this.invoiceEntity.TaxBreakup)
                        {
                            taxableAmountTotal += taxBreakup.TaxAmount;
                        }
                    }

                    if (this.config.IsTaxTypeGST)
                    {
                        if (!this.invoiceEntity.IsInterstate)
                        {
                            g.DrawString("CGST Value: " + (taxableAmountTotal / 2).ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.leftMargin, y3);
                            y3 += this.invoiceBoldFontHeight + AddY;
                            g.DrawString("SGST Value: " + (taxableAmountTotal / 2).ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.leftMargin, y3);
                            y3 += this.invoiceBoldFontHeight + AddY;
                        }
                        else
                        {
                            g.DrawString("IGST Value: " + taxableAmountTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.leftMargin, y3);
                        }
                    }
                    else
                    {
                        g.DrawString("Tax Value: " + taxableAmountTotal.ToString(this.config.AmountFormat), this.invoiceBoldFont, this.blackBrush, this.leftMargin, y3);
                    }
                }

                // The amount in words is framed by rules above and below and right-aligned against
                // the frame.
                if (!string.IsNullOrEmpty(this.invoiceEntity.AmountInWord))
                {
                    this.currentY++;
                    this.currentY++;
                    g.DrawLine(XPens.Black, this.currentX, this.currentY, this.rightMargin, this.currentY);
                    this.currentY++;
                    this.currentY += this.invoiceBoldFontHeight + AddY;
                    string printingString = string.Format("Amount : {0}", this.invoiceEntity.AmountInWord);
                    g.DrawString(printingString, this.smallBoldFont, this.blackBrush, this.GetX(printingString, this.invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right), this.currentY);
                    this.currentY += this.invoiceFontHeight + AddY;
                    g.DrawLine(XPens.Black, this.currentX, this.currentY, this.rightMargin, this.currentY);
                    this.currentY++;
                }

                // One bold row of space before the bank details and the signature row.
                this.currentY += 1 * this.invoiceBoldFontHeight;
                if (!string.IsNullOrEmpty(this.invoiceEntity.BusinessBankAccountNumber) && !string.IsNullOrEmpty(this.invoiceEntity.BusinessBankName))
                {
                    // Bank details need both account number and bank name. They use their own y,
                    // yBank, so currentY is unchanged and the "for" line on the right starts on
                    // the same row as the bank caption.
                    int yBank = this.currentY;
                    string strTermsHeader = "Company's Bank Details";
                    g.DrawString(strTermsHeader, this.smallBoldFont, this.blackBrush, this.GetX(strTermsHeader, this.smallBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), yBank);
                    yBank += this.smallBoldFontHeight + AddY;
                    g.DrawString("Company's Bank Name            : " + this.invoiceEntity.BusinessBankName, this.smallBoldFont, this.blackBrush, this.GetX(this.invoiceEntity.BusinessBankName, this.smallBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), yBank);
                    yBank += this.smallBoldFontHeight + AddY;
                    g.DrawString("Company's Account Number    : " + this.invoiceEntity.BusinessBankAccountNumber, this.smallBoldFont, this.blackBrush, this.GetX(this.invoiceEntity.BusinessBankAccountNumber, this.smallBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), yBank);
                    yBank += this.smallBoldFontHeight + AddY;
                    g.DrawString("Company's Bank IFSC                : " + this.invoiceEntity.BusinessBankIFSC, this.smallBoldFont, this.blackBrush, this.GetX(this.invoiceEntity.BusinessBankIFSC, this.smallBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Left), yBank);
                }

                // PadRight(30) adds trailing spaces after the name until the whole string is 30
                // characters, so right alignment measures those spaces too and the visible text
                // sits further left; it is moved a further 10 units left.
                string forStringText = "for " + this.invoiceEntity.BusinessName.PadRight(30);
                int margin = this.GetX(forStringText, this.invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right);
                g.DrawString(forStringText, this.invoiceBoldFont, this.blackBrush, margin - 10, this.currentY);
                this.currentY += this.invoiceBoldFontHeight + AddY;
                string drawStr = "Pre Authenticated by";
                // yMargin holds an x: GetX with Left alignment returns invoiceWidth / 2, less 15,
                // so the Pre Authenticated and Approved By lines start just left of the middle.
                int yMargin = this.GetX(drawStr, this.smallFont, this.invoiceWidth / 2, InvoicePrintConfigEntity.AlignmentEnum.Left) - 15;

                // The signature block prints only when invoiceWidth exceeds 700; since the
                // constructor already took 230 off wide layouts, the configured width must be
                // above 930.
                if (this.invoiceWidth > 700)
                {
                    if (!string.IsNullOrEmpty(this.config.PreAuthorizedByName))
                    {
                        g.DrawString(string.Format("{0}: {1}", drawStr, this.config.PreAuthorizedByName), this.smallFont, this.blackBrush, yMargin, this.currentY);
                    }

                    this.currentY += this.invoiceBoldFontHeight + AddY;
                    this.currentY += this.smallFontHeight + AddY;

                    // Three signature rows, each one small row apart: title, name and designation.
                    int approvedByY = this.currentY;
                    int authorizedByY = this.currentY + this.smallFontHeight + AddY;
                    int designationY = authorizedByY + this.smallFontHeight + AddY;

                    if (!string.IsNullOrEmpty(this.config.ApprovedByName))
                    {
                        string approvedByTitle = "Approved By";
                        g.DrawString(approvedByTitle, this.smallFont, this.blackBrush, yMargin, approvedByY);
                        g.DrawString("Name: " + this.config.ApprovedByName, this.smallFont, this.blackBrush, yMargin, authorizedByY);
                        if (!string.IsNullOrEmpty(this.config.ApprovedByDesignation))
                        {
                            g.DrawString("Designation:" + this.config.ApprovedByDesignation, this.smallFont, this.blackBrush, yMargin, designationY);
                        } 
                    }

                    if (!string.IsNullOrEmpty(this.config.AuthorizedByName))
                    {
                        string authorizedByTitle = "  Authorized By";
                        // Authorized By is right aligned using the width of the title plus the
                        // name in the bold font, while the text itself is drawn in the small font.
                        int margin4 = this.GetX(authorizedByTitle + this.config.AuthorizedByName, this.invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right);
                        g.DrawString(authorizedByTitle, this.smallFont, this.blackBrush, margin4, approvedByY);
                        g.DrawString("Name: " + this.config.AuthorizedByName, this.smallFont, this.blackBrush, margin4, authorizedByY);
                        if (!string.IsNullOrEmpty(this.config.AuthorizedByDesignation))
                        {
                            g.DrawString("Designation:" + this.config.AuthorizedByDesignation, this.smallFont, this.blackBrush, margin4, designationY);
                        }
                    }
                    else
                    {
                        // Without an authorizer name only the "Authorized Signatory" caption
                        // prints, on the title row.
                        string authorizedByTitle = "  Authorized Signatory";
                        int margin4 = this.GetX(authorizedByTitle, this.invoiceBoldFont, this.leftMargin, InvoicePrintConfigEntity.AlignmentEnum.Right);
                        g.DrawString(authorizedByTitle, this.smallFont, this.blackBrush, margin4, approvedByY);
                    }

                    // The cursor moves below the designation row whether or not any designation
                    // was drawn.
                    this.currentY = designationY + this.smallFontHeight;
                }

                this.currentY += this.smallFontHeight + AddY;
            }

            // Footer text prints on every page whose footer reaches this point, summary or not, in
            // a half-width rectangle under its own rule; PrintDocument_PrintPage holds back 5 body
            // lines for it.
            if (!string.IsNullOrEmpty(this.invoiceEntity.FooterText))
            {
                this.currentY += 11;
                g.DrawLine(XPens.Black, this.currentX, this.currentY, this.rightMargin, this.currentY);

                this.currentY++;

                this.currentY += this.smallFontHeight + AddY;
                XRect rect = new XRect { X = this.leftMargin, Y = this.currentY, Height = 0, Width = this.invoiceWidth / 2 };
                g.DrawString(this.invoiceEntity.FooterText, this.smallFont, this.blackBrush, rect);
                this.currentY += (int)rect.Height / 2;
            }

            // Only the call that printed the summary ends the document: it resets the item index
            // to 0 and disposes the graphics of the last page. No caller draws anything after this
            // call returns.
            if (printNetAmount)
            {
                this.lineItemCurrentPosition = 0;
                g.Dispose();
            }
        }
    }
}
