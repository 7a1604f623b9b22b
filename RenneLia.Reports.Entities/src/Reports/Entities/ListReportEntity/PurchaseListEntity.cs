/*
 * Describes one purchase voucher row for an ObjectListView grid. Each of the supplier, amount and
 * tax detail properties gets a column from its attribute. The interstate and reverse-charge flags
 * are stored as strings, so each cell shows whatever text is assigned. The last two properties
 * have no column settings and keep the ship-to state and the voucher key with the row.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class PurchaseListEntity
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string VoucherType { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "InvoiceNumber", Title = "Invoice Number", Width = 120, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// The column's Name stays AccountName, while the header reads Supplier Name.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "AccountName", Title = "Supplier Name", Width = 200, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        /// <summary>
        /// Narration starts hidden here, although the sales list row shows it by default.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "Narration", Title = "Narration", Width = 200, TextAlign = System.Windows.Forms.HorizontalAlignment.Left, IsVisible = false)]
        public string Narration { set; get; }
        /// <summary>
        /// NetAmount is the only numeric column and the only right-aligned one. Every other column,
        /// the date included, is left-aligned.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "NetAmount", Title = "Amount", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal NetAmount { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "IsInterState", Title = "Interstate", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string IsInterState { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 8, Name = "DealerType", Title = "Dealer Type", Width = 150, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string DealerType { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 9, Name = "GSTTaxNumber", Title = "GST/Tax Number", Width = 120, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GSTTaxNumber { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 10, Name = "StateName", Title = "State Name", Width = 120, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string StateName { get; set; }
        /// <summary>
        /// The column's Name is RCM, while its values come from IsReverseCharge, so a lookup by
        /// column name must use RCM.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 11, Name = "RCM", Title = "RCM", Width = 80, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string IsReverseCharge { get; set; }
        /// <summary>
        /// ShipStateName and PurchaseId have no column attribute. They stay on the row object
        /// without a column.
        /// </summary>
        public string ShipStateName { get; set; }
        public Guid PurchaseId { get; set; }
    }
}
