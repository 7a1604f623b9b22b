/*
 * One transaction row of a cost-center report, shown in an ObjectListView whose columns come from
 * the OLVColumn attributes. Amounts are right-aligned and text is left-aligned.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.OtherReportEntity
{
    public class CostCenterReportEntity
    {
        /// <summary>
        /// IsVisible = false still creates this column, but it starts hidden, so the cost center
        /// name is held yet not shown at first.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "CostCenter", Title = "Cost Center", Width = 300, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string CostCenterName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "ReferenceDate", Title = "Ref. Date", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public DateTime ReferenceDate { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "ReferenceNumber", Title = "Ref. Number", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string ReferenceNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "Debit", Title = "Debit", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal Debit { get; set; }
        
        [OLVColumn(DisplayIndex = 5, Name = "Credit", Title = "Credit", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal Credit { get; set; }

        /// <summary>
        /// None of these four identifiers has a column attribute, so none is displayed. They tie
        /// the row to its transaction, its cost center and its voucher.
        /// </summary>
        public Guid TransactionId { get; set; }
        public Guid CostCenterId { get; set; }
        public Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
    }
}
