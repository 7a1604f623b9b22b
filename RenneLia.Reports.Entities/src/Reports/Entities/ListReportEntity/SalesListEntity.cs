/*
 * Describes one sales voucher row for an ObjectListView grid. Each of the buyer, amount and tax
 * detail properties gets a column from its attribute. It mirrors the purchase list row with three
 * differences: Narration starts visible, there is no reverse-charge column, and a SequenceNumber
 * is kept beside the row key.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class SalesListEntity
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string VoucherType { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "InvoiceNumber", Title = "Invoice Number", Width = 120, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// The header reads Buyer Name, while the property and the column Name stay AccountName.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "AccountName", Title = "Buyer Name", Width = 200, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "Narration", Title = "Narration", Width = 200, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string Narration { set; get; }
        /// <summary>
        /// NetAmount is the only right-aligned column. Everything else, the invoice date included,
        /// is left-aligned.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "NetAmount", Title = "Amount", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal NetAmount { get; set; }
        /// <summary>
        /// IsInterState is stored as a string, so the cell shows whatever text is assigned rather
        /// than a boolean value.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "IsInterState", Title = "Is Interstate", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string IsInterState { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 8, Name = "DealerType", Title = "Dealer Type", Width = 150, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string DealerType { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 9, Name = "GSTTaxNumber", Title = "GST/Tax Number", Width = 120, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GSTTaxNumber { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 10, Name = "StateName", Title = "State Name", Width = 120, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string StateName { get; set; }
        /// <summary>
        /// ShipStateName, SalesId and SequenceNumber have no column attribute. They stay on the row
        /// object without a column.
        /// </summary>
        public string ShipStateName { get; set; }
        public Guid SalesId { get; set; }
        /// <summary>
        /// SequenceNumber is a long, separate from the Guid SalesId key, so each row carries both a
        /// numeric value and its key.
        /// </summary>
        public long SequenceNumber { get; set; }
    }
}
