/*
 * Holds one sales return row for an ObjectListView list, with ten declared columns in DisplayIndex
 * order from voucher type through state name. The buyer is held in the AccountName property under
 * a Buyer Name header. The return's key and a ship-to state name stay on the object without
 * columns.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class SalesReturnListEntity
    {
        /// <summary>
        /// Return key. It has no OLVColumn attribute, so no column is declared for it.
        /// </summary>
        public Guid SalesReturnId { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "InvoiceNumber", Title = "Invoice Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// The property is named AccountName, but its header reads Buyer Name. The purchase return
        /// row uses the same property under a Supplier Name header.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "AccountName", Title = "Buyer Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "Narration", Title = "Narration", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string Narration { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "NetAmount", Title = "Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal NetAmount { get; set; }

        /// <summary>
        /// The interstate flag and the dealer type, tax number and state fields after it are plain
        /// strings, shown as supplied.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "IsInterState", Title = "Is Interstate", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string IsInterState { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "DealerType", Title = "Dealer Type", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string DealerType { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "GSTTaxNumber", Title = "GST/Tax Number", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string GSTTaxNumber { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "StateName", Title = "State Name", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string StateName { get; set; }

        /// <summary>
        /// The ship-to state has no OLVColumn attribute, so only StateName gets a column.
        /// </summary>
        public string ShipStateName { get; set; }
    }
}
