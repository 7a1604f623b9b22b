/*
 * Shared base for invoice engines: it holds four solid brushes and per-column widths read from a
 * print configuration. The parameterless constructor creates the brushes. The configuration
 * constructor chains to it first, then stores the configuration and parses its ColumnWidth text
 * into the width properties. GetColorBrush maps a colour name to one of the brushes, and any
 * column not named in the width string keeps a width of 0.
 */
using RenneLia.Reports.Core;
using System;

namespace RenneLia.Reports.Rdlc.Invoices.InvoiceEngines
{
    public class InvoiceEngineBase
    {
        private InvoicePrintConfigEntity invoicePrintConfigEntity;
        /// <summary>
        /// Created once per instance and handed out by GetColorBrush, so every caller of the same
        /// engine draws with the same brush objects.
        /// </summary>
        internal System.Drawing.SolidBrush blackBrush;
        internal System.Drawing.SolidBrush redBrush;
        internal System.Drawing.SolidBrush greenBrush;
        internal System.Drawing.SolidBrush blueBrush;

        internal int ProductNameWidth { get; set; }
        internal int QuantityWidth { get; set; }
        internal int PriceWidth { get; set; }
        internal int DiscountWidth { get; set; }
        internal int BatchNoWidth { get; set; }
        internal int ExpDateWidth { get; set; }
        internal int DealWidth { get; set; }
        internal int PTRWidth { get; set; }
        internal int HSNCodeWidth { get; set; }
        internal int AssessValueWidth { get; set; }
        internal int TaxPercentageWidth { get; set; }
        internal int MRPWidth { get; set; }
        internal int FixChargesWidth { get; set; }
        internal int ChargesPerQtyWidth { get; set; }
        internal int AmountWidth { get; set; }

        public InvoiceEngineBase()
        {
            this.blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            this.redBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            this.greenBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Green);
            this.blueBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
        }

        /// <summary>
        /// The configuration must not be null, because its ColumnWidth is read at once; a null or
        /// empty ColumnWidth leaves every width at 0.
        /// </summary>
        public InvoiceEngineBase(InvoicePrintConfigEntity invoicePrintConfigurationEntity)
            : this()
        {
            this.invoicePrintConfigEntity = invoicePrintConfigurationEntity;
            this.LoadColumnWidth(invoicePrintConfigurationEntity.ColumnWidth);
        }

        /// <summary>
        /// The name is trimmed and upper-cased before matching, so " red " and "Red" both give the
        /// red brush; a null, empty or unknown name such as "Purple" gives the black brush.
        /// </summary>
        internal System.Drawing.SolidBrush GetColorBrush(string color)
        {
            color = string.IsNullOrEmpty(color) ? "Black" : color;
            color = color.Trim().ToUpper();
            System.Drawing.SolidBrush gs = this.blackBrush;
            switch (color)
            {
                case "RED":
                    gs = this.redBrush;
                    break;
                case "BLUE":
                    gs = this.blueBrush;
                    break;
                case "GREEN":
                    gs = this.greenBrush;
                    break;
                case "BLACK":
                    gs = this.blackBrush;
                    break;
                default:
                    gs = this.blackBrush;
                    break;
            }

            return gs;
        }

        /// <summary>
        /// Expects "Key=value" pairs separated by ';', e.g. "ProductName=40;Quantity=8" sets
        /// ProductNameWidth to 40 and QuantityWidth to 8 and leaves the others unchanged.
        /// </summary>
        private void LoadColumnWidth(string widthString)
        {
            if (string.IsNullOrEmpty(widthString))
            {
                return;
            }

            var columns = widthString.Split(';');
            foreach (var item in columns)
            {
                // An entry with no '=' (such as the empty piece after a trailing ';') has one part
                // and is skipped; only the second part is read, so "Amount=10=5" sets 10.
                var pair = item.Split('=');
                if (pair.Length > 1)
                {
                    // Keys match case-sensitively and untrimmed, so " Price=9" or "price=9" is
                    // ignored. Some keys differ from their property names: "BatchNumber",
                    // "FixCharge" and "ChargePerQty" fill BatchNoWidth, FixChargesWidth and
                    // ChargesPerQtyWidth.
                    switch (pair[0])
                    {
                        case "ProductName":
                            // int.Parse throws FormatException on a non-numeric value and
                            // OverflowException on one outside int range; parsing then stops, and
                            // widths set by earlier entries stay set.
                            this.ProductNameWidth = int.Parse(pair[1]);
                            break;
                        case "Quantity":
                            this.QuantityWidth = int.Parse(pair[1]);
                            break;
                        case "Price":
                            this.PriceWidth = int.Parse(pair[1]);
                            break;
                        case "Discount":
                            this.DiscountWidth = int.Parse(pair[1]);
                            break;
                        case "BatchNumber":
                            this.BatchNoWidth = int.Parse(pair[1]);
                            break;
                        case "ExpDate":
                            this.ExpDateWidth = int.Parse(pair[1]);
                            break;
                        case "Deal":
                            this.DealWidth = int.Parse(pair[1]);
                            break;
                        case "PTR":
                            this.PTRWidth = int.Parse(pair[1]);
                            break;
                        case "HSNCode":
                            this.HSNCodeWidth = int.Parse(pair[1]);
                            break;
                        case "AssessValue":
                            this.AssessValueWidth = int.Parse(pair[1]);
                            break;
                        case "TaxPercentage":
                            this.TaxPercentageWidth = int.Parse(pair[1]);
                            break;
                        case "MRP":
                            this.MRPWidth = int.Parse(pair[1]);
                            break;
                        case "FixCharge":
                            this.FixChargesWidth = int.Parse(pair[1]);
                            break;
                        case "ChargePerQty":
                            this.ChargesPerQtyWidth = int.Parse(pair[1]);
                            break;
                        case "Amount":
                            this.AmountWidth = int.Parse(pair[1]);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
