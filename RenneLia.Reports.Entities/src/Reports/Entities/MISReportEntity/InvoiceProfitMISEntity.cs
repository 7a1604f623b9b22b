/*
 * Holds one invoice's profit figures for an ObjectListView report: party, date and number, then
 * purchase value, invoice basic, profit value and margin. The four money and percent columns are
 * right-aligned.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.MISReportEntity
{
    public class InvoiceProfitMISEntity
    {
        /// <summary>
        /// Row key. It has no OLVColumn attribute, so no column is declared for it.
        /// </summary>
        public Guid Id { get; set; }
        [OLVColumn(DisplayIndex = 1, Name = "PartyName", Title = "Party Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string PartyName { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }
        [OLVColumn(DisplayIndex = 3, Name = "InvoiceNumber", Title = "Invoice Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "PurchaseBasic", Title = "Purchase (Master)", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal PurchaseBasic { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "InvoiceBasic", Title = "Invoice Basic", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal InvoiceBasic { get; set; }
        /// <summary>
        /// ProfitValue is stored as given, not computed here from PurchaseBasic and InvoiceBasic.
        /// Changing one figure does not update the others.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "ProfitValue", Title = "Profit (Value)", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal ProfitValue { get; set; }
        /// <summary>
        /// Shown under a percent header. The class only stores the value and derives nothing from
        /// the other fields.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "ProfitMargin", Title = "Margin (%)", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal ProfitMargin { get; set; }
    }
}
