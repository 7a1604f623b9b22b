/*
 * Describes one sales invoice line listed under a salesperson in an ObjectListView grid:
 * salesperson, invoice number and date, product, account and amount. The columns are generated
 * from the OLVColumn attributes in DisplayIndex order 1 to 6.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class SalesManReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "SalesManName ", Title = "Sales Man Name", Width = 300, TextAlign = HorizontalAlignment.Left)]
        public string SalesManName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceNumber", Title = "Invoice Number", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "InvoiceDate", Title = "Invoice Date", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "ProductName", Title = "Product Name", Width = 320, TextAlign = HorizontalAlignment.Left)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "AccountName", Title = "Account Name", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Amount", Title = "Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        /// <summary>
        /// SalesLineItemId and SalesId have no OLVColumn attribute, so no column is generated; they
        /// keep the row linked to its sales line and invoice.
        /// </summary>
        public Guid SalesLineItemId { get; set; }
        public Guid SalesId { get; set; }
    }
}
