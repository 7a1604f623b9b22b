/*
 * Builds a sales invoice as fixed-width plain text for a character printer, with lines framed by
 * '|' characters. GetInvoiceString drives it: it builds the header and footer blocks once, then
 * writes item rows page by page, repeating the header, column captions and footer whenever a page
 * fills. It ends with blank filler rows, a totals and tax summary, and the footer. GetItemHeader
 * also sets the caption fields whose lengths fix each column's width, so it must run before any
 * row is formatted; GetInvoiceString calls it at the start of each page. CenterText, LeftText and
 * RightText size text to invoiceSetting.Width so framed lines line up.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using RenneLia.Enums;
using RenneLia.Reports.Core;

namespace RenneLia.Reports.Rdlc.Invoices.SalesInvoice.DOSInvoice
{
    /// <summary>
    /// DOS Printer Dot Matrix
    /// </summary>
    public class DOSInvoiceGenerator
    {
        /// <summary>
        /// Column captions set by GetItemHeader. Row formatting uses their lengths as column
        /// widths, so they stay null until the first page's caption line has been built.
        /// </summary>
        private string particularsClm;
        private string batchClm;
        private string expDtClm;
        private string quantityClm;
        private string dealClm;
        private string productCodeClm;
        private string salesRateClm;
        private string amountClm;
        DOSInvoiceSetting invoiceSetting;
        RenneLia.Reports.Core.InvoiceEntity salesInvoiceEntity;

        public DOSInvoiceGenerator(DOSInvoiceSetting invoiceSetting, RenneLia.Reports.Core.InvoiceEntity salesInvoiceEntity)
        {
            this.invoiceSetting = invoiceSetting;
            this.salesInvoiceEntity = salesInvoiceEntity;
        }

        public string GetInvoiceString()
        {
            // lineCount counts rows on the current page, and itemCount counts rows across the
            // whole invoice. Page totals are reset at the start of each page, while the invoice
            // totals keep adding up to the closing summary.
            var sb = new StringBuilder();
            var sbHeader = this.GetHeaderString();
            var sbFooter = this.GetFooterText();

            sb.AppendLine(sbHeader.ToString());
            var lineCount = 0;
            decimal pageTotalQuantity = 0;
            decimal pageTotalAmount = 0;
            decimal totalQuantity = 0;
            decimal totalAmount = 0;
            int itemCount = 0;
            string productName = string.Empty;
            string batchNo = string.Empty;
            string expDate = string.Empty;
            string quantityStr = string.Empty;
            string productCode = string.Empty;
            string price = string.Empty;
            string amount = string.Empty;
            string dealStr = string.Empty;
            if (this.salesInvoiceEntity.InvoiceItems != null)
            {
                foreach (var saleItem in this.salesInvoiceEntity.InvoiceItems)
                {
                    itemCount++;
                    // A new page starts here. The header block is written again only from the
                    // second page on, because the first copy was appended before the loop.
                    if (lineCount == 0)
                    {
                        pageTotalQuantity = 0;
                        pageTotalAmount = 0;
                        if (itemCount > 1)
                        {
                            // The same header text is reused for every page, since sbHeader is
                            // built once from the entity.
                            sb.AppendLine(sbHeader.ToString());
                        }

                        sb.AppendLine(this.CenterText(this.GetItemHeader()));
                        sb.AppendLine(this.CenterText(new string('-', invoiceSetting.Width)));
                    }

                    // The trimmed name is padded to the width of the particulars caption, and a
                    // longer name is cut short so the later columns stay near their captions.
                    productName = saleItem.ProductName.Trim().PadRight(this.particularsClm.Length);
                    if (productName.Length > this.particularsClm.Length)
                    {
                        productName = productName.Substring(0, this.particularsClm.Length - 1);
                    }
                    // The expiry date is filled only when batch is also enabled. The row below
                    // adds the expiry column only in that case too, matching the item header.
                    if (invoiceSetting.IsBatchEnabled)
                    {
                        batchNo = saleItem.BatchNumber.PadRight(this.batchClm.Length);
                        if (batchNo.Length > this.batchClm.Length)
                        {
                            batchNo = batchNo.Substring(0, this.batchClm.Length - 1);
                        }

                        if (invoiceSetting.IsExpDateEnabled)
                        {
                            if (!string.IsNullOrEmpty(saleItem.StrExpDate))
                            {
                                expDate = saleItem.StrExpDate.PadRight(this.expDtClm.Length);
                                if (expDate.Length > this.expDtClm.Length)
                                {
                                    expDate = expDate.Substring(0, this.expDtClm.Length - 1);
                                }
                            }
                            else
                            {
                                expDate = string.Empty.PadRight(this.expDtClm.Length);
                            }
                        }
                    }

                    // Numeric columns are right-aligned with PadLeft and are not cut, so a value
                    // longer than its caption widens that row.
                    quantityStr = saleItem.StrQuantity.PadLeft(this.quantityClm.Length);

                    // A missing deal or product code still yields a padded blank column, keeping
                    // the '|' separators under their captions.
                    if (!string.IsNullOrEmpty(saleItem.Deal))
                    {
                        dealStr = saleItem.Deal.PadRight(this.dealClm.Length);
                    }
                    else
                    {
                        dealStr = string.Empty.PadRight(this.dealClm.Length);
                    }

                    if (!string.IsNullOrEmpty(saleItem.ProductCode))
                    {
                        productCode = saleItem.ProductCode.PadRight(this.productCodeClm.Length);
                    }
                    else
                    {
                        productCode = string.Empty.PadRight(this.productCodeClm.Length);
                    }

                    price = saleItem.StrPrice.PadLeft(this.salesRateClm.Length);
                    amount = saleItem.StrLineItemTotal.PadLeft(this.amountClm.Length);

                    // Fields are joined with '|' in the same order and under the same switches as
                    // the caption line in GetItemHeader, so each value sits under its caption.
                    sb.AppendLine(this.CenterText(productName + "|" + productCode +
                        (invoiceSetting.IsBatchEnabled ? "|" + batchNo : string.Empty) +
                        (invoiceSetting.IsBatchEnabled && invoiceSetting.IsExpDateEnabled ? "|" + expDate : string.Empty) +
                        "|" + quantityStr +
                        (invoiceSetting.IsDealEnabled ? "|" + dealStr : string.Empty) +
                        "|" + price + "|" + amount));

                    lineCount++;
                    totalQuantity += saleItem.Quantity;
                    totalAmount += saleItem.LineItemTotal;
                    pageTotalQuantity += saleItem.Quantity;
                    pageTotalAmount += saleItem.LineItemTotal;

                    // A page break happens only when the page is full and more items follow; e.g.
                    // with 20 lines per page and 40 items, it comes after item 20 but not after
                    // item 40, which leads straight into the closing summary.
                    if (lineCount == invoiceSetting.ItemLinesPerPage && itemCount != this.salesInvoiceEntity.InvoiceItems.Count)
                    {
                        sb.AppendLine(this.CenterText(new string('-', invoiceSetting.Width)));
                        sb.AppendLine(this.GetItemFooter(itemCount, pageTotalQuantity, pageTotalAmount));
                        sb.AppendLine(sbFooter.ToString());
                        sb.AppendLine(this.CenterText(new string(' ', invoiceSetting.Width)));
                        lineCount = 0;
                    }
                }
            }

            // Blank rows fill the rest of the last page so the summary block sits in the same
            // place; with 20 lines per page and 25 items, lineCount is 5 and 15 blank rows are
            // added, and with no items a full 20 are added.
            for (int i = 0; i < invoiceSetting.ItemLinesPerPage - lineCount; i++)
            {
                sb.AppendLine(this.CenterText(new string(' ', invoiceSetting.Width)));
            }

            sb.AppendLine(this.CenterText(new string('-', invoiceSetting.Width)));
            // The closing summary uses invoice-wide totals, unlike the page footers, which show
            // only the current page's quantity and amount.
            sb.AppendLine(this.LeftText(string.Format(" Count: {0}  Qty. Total: {1}", itemCount, totalQuantity.ToString(this.salesInvoiceEntity.AmountFormat))) +
                this.RightText(" Item Dis: " + this.salesInvoiceEntity.ItemDiscountTotal.ToString(this.salesInvoiceEntity.AmountFormat)));

            // With GST on, an interstate bill shows the whole tax as IGST; otherwise the tax is
            // halved into CGST and SGST, e.g. 18.50 becomes 9.25 each. With GST off, one Tax
            // figure is shown.
            if (invoiceSetting.IsGSTEnabled)
            {
                if (this.salesInvoiceEntity.IsInterstate)
                {
                    sb.AppendLine(this.LeftText(string.Format(" IGST: {0}  Bill. Dis: {1}",
                        this.salesInvoiceEntity.ItemTaxTotal.ToString(this.salesInvoiceEntity.AmountFormat),
                        this.salesInvoiceEntity.BillDiscount.ToString(this.salesInvoiceEntity.AmountFormat))) +
                        this.RightText(string.Format(" Bill Amount: {0}", this.salesInvoiceEntity.BillTotal.ToString(this.salesInvoiceEntity.AmountFormat))));
                }
                else
                {
                    sb.AppendLine(this.LeftText(string.Format(" CGST: {0} SGST: {1}  Dis: {2}",
                        (this.salesInvoiceEntity.ItemTaxTotal / 2).ToString(this.salesInvoiceEntity.AmountFormat),
                        (this.salesInvoiceEntity.ItemTaxTotal / 2).ToString(this.salesInvoiceEntity.AmountFormat),
                        this.salesInvoiceEntity.BillDiscount.ToString(this.salesInvoiceEntity.AmountFormat))) +
                        this.RightText(string.Format(" Bill Amount: {0}", this.salesInvoiceEntity.BillTotal.ToString(this.salesInvoiceEntity.AmountFormat))));
                }
            }
            else
            {
                sb.AppendLine(this.LeftText(string.Format(" Tax: {0}  Bill. Dis: {1}",
                    this.salesInvoiceEntity.ItemTaxTotal.ToString(this.salesInvoiceEntity.AmountFormat),
                    this.salesInvoiceEntity.BillDiscount.ToString(this.salesInvoiceEntity.AmountFormat))) +
                    this.RightText(string.Format(" Bill Amount: {0}", this.salesInvoiceEntity.BillTotal.ToString(this.salesInvoiceEntity.AmountFormat))));
            }
            sb.AppendLine(sbFooter.ToString());
            return sb.ToString();
        }

        private string GetItemFooter(int itemCount, decimal pageTotalQuantity, decimal pageTotalAmount)
        {
            // The count is the running item count so far, not the count for this page; e.g. the
            // footer of page two after 40 items shows 40. The quantity uses format "0", so it is
            // rounded to a whole number.
            return this.LeftText("Count: " + itemCount.ToString() + "  Qty " + pageTotalQuantity.ToString("0")) + this.RightText(" Amount: " + pageTotalAmount.ToString(this.salesInvoiceEntity.AmountFormat));
        }

        private string GetItemHeader()
        {
            // Particulars takes whatever width the other captions leave. With Width 76 and batch,
            // expiry and deal off, it is padded to 76 - (11+7+5+9+12) = 32 characters.
            int totalLen = this.invoiceSetting.Width;
            this.particularsClm = "PARTICULARS";
            // BatchCaption is padded on the left to at least 7 characters; it must not be null
            // when batch is enabled.
            this.batchClm = invoiceSetting.IsBatchEnabled ? invoiceSetting.BatchCaption.PadLeft(7) : string.Empty;
            this.expDtClm = invoiceSetting.IsExpDateEnabled ? "EXP.DT" : string.Empty;
            this.quantityClm = " QTY.";
            this.dealClm = invoiceSetting.IsDealEnabled ? "DEAL " : string.Empty;
            this.productCodeClm = "P.Code ";
            this.salesRateClm = "    RATE ";
            this.amountClm = "     AMOUNT ";
            // PadRight leaves the caption unchanged when the computed width is less than its
            // length, and throws ArgumentOutOfRangeException when the width goes negative, so
            // Width must be wide enough for the enabled columns.
            this.particularsClm = this.particularsClm.PadRight(totalLen - this.particularsClm.Length - this.productCodeClm.Length - this.batchClm.Length - this.expDtClm.Length - this.quantityClm.Length - this.dealClm.Length - this.salesRateClm.Length - this.amountClm.Length);

            return this.particularsClm + "|" + this.productCodeClm + (invoiceSetting.IsBatchEnabled ? "|" + this.batchClm : string.Empty) +
                (invoiceSetting.IsBatchEnabled && invoiceSetting.IsExpDateEnabled ? "|" + this.expDtClm : string.Empty) +
                "|" + this.quantityClm + "|" +
                (invoiceSetting.IsDealEnabled ? this.dealClm + "|" : string.Empty) + this.salesRateClm + "|" + this.amountClm;
        }

        private StringBuilder GetHeaderString()
        {
            // Builds the title line, a rule, the business and customer block laid out by the
            // chosen template, and a closing rule; any other template value gives just the title
            // and the two rules.
            var sb = new StringBuilder();
            string headerText = this.GetHeaderText().ToString();
            // The copy label, when present, is bracketed after the invoice type, e.g. an
            // InvoiceType and a copy label become "TYPE [COPY]".
            string header = this.salesInvoiceEntity.InvoiceType + (!string.IsNullOrEmpty(this.salesInvoiceEntity.HeaderDuplicateTriplicateCopy) ? " [" + this.salesInvoiceEntity.HeaderDuplicateTriplicateCopy + "]" : string.Empty);

            sb.AppendLine(CenterText(header));
            sb.AppendLine(CenterText(new string('-', invoiceSetting.Width)));

            string businessName = this.salesInvoiceEntity.BusinessName;
            switch (invoiceSetting.InvoiceTemplate)
            {
                case InvoiceTemplateEnum.CenterHeader:
                    string businessAddress = string.Format("{0}, {1}", this.salesInvoiceEntity.BusinessAddress1, this.salesInvoiceEntity.BusinessAddress2);
                    string businessContactDetails = string.Format("{0}, {1}", this.salesInvoiceEntity.BusinessPhone, this.salesInvoiceEntity.BusinessEmail);
                    string businessTaxDetails = string.Format("{0}  {1}  {2}", this.salesInvoiceEntity.BusinessTin, this.salesInvoiceEntity.BusinessPAN, this.salesInvoiceEntity.BusinessCST);
                    string businessLicenses = string.Format("{0}  {1}  {2}", this.salesInvoiceEntity.BusinessVAT, this.salesInvoiceEntity.BusinessLicense1, this.salesInvoiceEntity.BusinessLicense2);

                    sb.AppendLine(CenterText(businessName));
                    sb.AppendLine(CenterText(businessAddress));
                    if (!string.IsNullOrEmpty(businessContactDetails))
                    {
                        sb.AppendLine(CenterText(businessContactDetails));
                    }

                    // With all three tax fields empty the formatted text is only spaces, so
                    // IsNullOrWhiteSpace drops the line; the same holds for the licence line
                    // below.
                    if (!string.IsNullOrWhiteSpace(businessTaxDetails))
                    {
                        sb.AppendLine(CenterText(businessTaxDetails));
                    }

                    if (!string.IsNullOrWhiteSpace(businessLicenses))
                    {
                        sb.AppendLine(CenterText(businessLicenses));
                    }
                    if (!string.IsNullOrEmpty(headerText))
                    {
                        // Append is used, not AppendLine, because every line from GetHeaderText
                        // already ends with a line break.
                        sb.Append(headerText);
                    }

                    sb.AppendLine(CenterText(new string('-', invoiceSetting.Width)));
                    // Only this template formats the date as dd-MMM-yyyy; the left and right
                    // templates use the default DateTime text.
                    sb.AppendLine(this.LeftText(string.Format("Invoice#: {0} Date: {1}", this.salesInvoiceEntity.InvoiceNumber, this.salesInvoiceEntity.InvoiceDate.ToString("dd-MMM-yyyy"))) +
                        this.RightText(string.Format("Buyer: {0} , Ph#: {1}", this.salesInvoiceEntity.CustomerName, this.salesInvoiceEntity.Phone)));

                    sb.AppendLine(this.LeftText(string.Format("{0}, Tax: {1} {2} ", this.salesInvoiceEntity.CityState, this.salesInvoiceEntity.CustomerVATNumber, this.salesInvoiceEntity.CustomerPANNumber)) +
                        this.RightText(string.Format("Address {0}, {1}", this.salesInvoiceEntity.Address1, this.salesInvoiceEntity.Address2)));
                    sb.AppendLine(this.LeftText(string.Format("DL#: {0}  {1}", this.salesInvoiceEntity.Licence1, this.salesInvoiceEntity.Licence2)) +
                        this.RightText(string.Format("Narration {0}", this.salesInvoiceEntity.Narration)));

                    break;
                case InvoiceTemplateEnum.LeftHeader:
                    // The left template puts business details in the left half and invoice and
                    // customer details in the right half; the right template below mirrors this.
                    sb.AppendLine(this.LeftText(businessName) + this.RightText(string.Format("Invoice#: {0}  Date:{1}", this.salesInvoiceEntity.InvoiceNumber, this.salesInvoiceEntity.InvoiceDate)));
                    sb.AppendLine(this.LeftText(this.salesInvoiceEntity.BusinessAddress1) + this.RightText(string.Format("Buyer: {0}", this.salesInvoiceEntity.CustomerName)));
                    sb.AppendLine(this.LeftText(this.salesInvoiceEntity.BusinessAddress2) + this.RightText(string.Format("    {0}, {1}, {2}", this.salesInvoiceEntity.Address1, this.salesInvoiceEntity.Address2, this.salesInvoiceEntity.CityState)));
                    sb.AppendLine(this.LeftText(string.Format("{0}, {1}", this.salesInvoiceEntity.BusinessPhone, this.salesInvoiceEntity.BusinessEmail)) + this.RightText(string.Format("Tax: {0} {1}", this.salesInvoiceEntity.CustomerVATNumber, this.salesInvoiceEntity.CustomerPANNumber)));
                    sb.AppendLine(this.LeftText(string.Format("{0}  {1}  {2}", this.salesInvoiceEntity.BusinessTin, this.salesInvoiceEntity.BusinessPAN, this.salesInvoiceEntity.BusinessCST)) + this.RightText(string.Format("Ph#: {0}", this.salesInvoiceEntity.Phone)));

                    if (!string.IsNullOrEmpty(headerText))
                    {
                        sb.Append(headerText);
                    }

                    break;
                case InvoiceTemplateEnum.RightHeader:
                    sb.AppendLine(this.LeftText(string.Format("Invoice#: {0}  Date:{1}", this.salesInvoiceEntity.InvoiceNumber, this.salesInvoiceEntity.InvoiceDate)) + this.RightText(businessName));
                    sb.AppendLine(this.LeftText(string.Format("Buyer: {0}", this.salesInvoiceEntity.CustomerName)) + this.RightText(this.salesInvoiceEntity.BusinessAddress1));
                    sb.AppendLine(this.LeftText(string.Format("     {0}, {1}, {2}", this.salesInvoiceEntity.Address1, this.salesInvoiceEntity.Address2, this.salesInvoiceEntity.CityState)) + this.RightText(this.salesInvoiceEntity.BusinessAddress2));
                    sb.AppendLine(this.LeftText(string.Format("Tax: {0} {1}", this.salesInvoiceEntity.CustomerVATNumber, this.salesInvoiceEntity.CustomerPANNumber)) + this.RightText(string.Format("{0}, {1}", this.salesInvoiceEntity.BusinessPhone, this.salesInvoiceEntity.BusinessEmail)));
                    sb.AppendLine(this.LeftText(string.Format("Ph#: {0}", this.salesInvoiceEntity.Phone)) + this.RightText(string.Format("{0}  {1}  {2}", this.salesInvoiceEntity.BusinessTin, this.salesInvoiceEntity.BusinessPAN, this.salesInvoiceEntity.BusinessCST)));

                    if (!string.IsNullOrEmpty(headerText))
                    {
                        sb.Append(headerText);
                    }

                    break;
                default:
                    break;
            }

            sb.AppendLine(CenterText(new string('-', invoiceSetting.Width)));
            return sb;
        }

        private StringBuilder GetHeaderText()
        {
            // The header text is split on '\n' and each piece has '\r' removed, so both CRLF and
            // LF input work. Each line goes in the left half with a blank right half, and an empty
            // header text gives an empty builder.
            var sb = new StringBuilder();
            string headerData = string.Empty;
            string[] splittedhaeder = string.IsNullOrEmpty(this.salesInvoiceEntity.HeaderText) ? null : this.salesInvoiceEntity.HeaderText.Split('\n');
            if (splittedhaeder != null && splittedhaeder.Length > 0)
            {
                foreach (var item in splittedhaeder)
                {
                    headerData = this.LeftText(item.Replace("\r", string.Empty)) + this.RightText(" ");
                    sb.AppendLine(headerData);
                }
            }

            return sb;
        }

        private StringBuilder GetFooterText()
        {
            // The block opens and closes with a rule. The first footer line is paired on the right
            // with " E.& O.E.", the second with " FOR " and the business name, and any further
            // lines with a blank. With no footer text, a single line carries both.
            var sb = new StringBuilder();
            sb.AppendLine(CenterText(new string('-', invoiceSetting.Width)));
            int cnt = 0;
            string footerData = string.Empty;
            string[] splittedFooter = string.IsNullOrEmpty(this.salesInvoiceEntity.FooterText) ? null : this.salesInvoiceEntity.FooterText.Split('\n');
            if (splittedFooter != null && splittedFooter.Length > 0)
            {
                foreach (var item in splittedFooter)
                {
                    if (cnt == 0)
                    {
                        footerData = this.LeftText(item.Replace("\r", string.Empty)) + this.RightText(" E.& O.E.");
                    }
                    else if (cnt == 1)
                    {
                        footerData = this.LeftText(item.Replace("\r", string.Empty)) + this.RightText(" FOR " + this.salesInvoiceEntity.BusinessName);
                    }
                    else
                    {
                        footerData = this.LeftText(item.Replace("\r", string.Empty)) + this.RightText(" ");
                    }

                    sb.AppendLine(footerData);
                    cnt++;
                }
            }
            else
            {
                sb.AppendLine(this.LeftText(" E.& O.E.") + this.RightText(" FOR " + this.salesInvoiceEntity.BusinessName));
            }

            sb.AppendLine(CenterText(new string('-', invoiceSetting.Width)));
            // When IsEject is set, three unframed empty lines follow the closing rule.
            if (invoiceSetting.IsEject)
            {
                sb.AppendLine(string.Empty);
                sb.AppendLine(string.Empty);
                sb.AppendLine(string.Empty);
            }

            return sb;
        }

        /// <summary>
        /// Text longer than Width is cut to Width - 1. Left padding is Width/2 - len/2 and right
        /// padding is Width/2 - (len-1)/2; with Width 76 and a 10-character text that gives 33 + 10
        /// + 34 = 77 characters between the bars.
        /// </summary>
        private string CenterText(string text)
        {
            if (text.Length > invoiceSetting.Width)
            {
                text = text.Substring(0, invoiceSetting.Width - 1);
            }

            return string.Format("|{0}{1}{2}|", new string(' ', (invoiceSetting.Width / 2) - (text.Length / 2)), text, new string(' ', (invoiceSetting.Width / 2) - ((text.Length - 1) / 2)));
        }

        /// <summary>
        /// Fills the left half: a bar, then the text padded to Width/2, with longer text cut to
        /// Width/2 - 1. With Width 76, a LeftText plus RightText line is 1 + 38 + 38 + 2 = 79
        /// characters, the same as a CenterText line.
        /// </summary>
        private string LeftText(string text)
        {
            if (text.Length > invoiceSetting.Width / 2)
            {
                text = text.Substring(0, (invoiceSetting.Width / 2) - 1);
            }

            return string.Format("|{0}{1}", text, new string(' ', (invoiceSetting.Width / 2) - text.Length));
        }

        /// <summary>
        /// Right-aligns the text in the right half and closes it with " |", cutting longer text to
        /// Width/2 - 1 just as LeftText does.
        /// </summary>
        private string RightText(string text)
        {
            if (text.Length > invoiceSetting.Width / 2)
            {
                text = text.Substring(0, (invoiceSetting.Width / 2) - 1);
            }

            return string.Format("{0}{1} |", new string(' ', (invoiceSetting.Width / 2) - text.Length), text);
        }
    }

    /// <summary>
    /// Layout switches for the generator. The defaults are a width of 76 characters, 20 item lines
    /// per page and the centred header; every flag starts false and BatchCaption starts null.
    /// </summary>
    public class DOSInvoiceSetting
    {
        public int Width { get; set; }
        public int ItemLinesPerPage { get; set; }
        public string BatchCaption { get; set; }
        public bool IsBatchEnabled { get; set; }
        public bool IsExpDateEnabled { get; set; }
        public bool IsDealEnabled { get; set; }
        public bool IsGSTEnabled { get; set; }
        public bool IsEject { get; set; }
        public InvoiceTemplateEnum InvoiceTemplate { get; set; }

        public DOSInvoiceSetting()
        {
            this.Width = 76;
            this.ItemLinesPerPage = 20;
            this.InvoiceTemplate = InvoiceTemplateEnum.CenterHeader;
        }
    }
}
