using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CustomControls;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.Forms.InventoryForms.SalesForm
{
    /// <summary>
    /// The tax of the invoice being entered, one row per tax rate: the assessable value, the tax
    /// split into CGST and SGST (or IGST for an interstate sale), and the lines behind it below.
    /// </summary>
    public class frmVoucherTaxSummary : BaseProductReportForm
    {
        private readonly BoldLabel lblTotals;
        private readonly RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl lineListControl;
        private List<VoucherTaxRateSummary> lstSummary = new List<VoucherTaxRateSummary>();

        public frmVoucherTaxSummary()
        {
            DateFilter = Enums.DateFilterTypeEnum.None;
            Text = "Tax Summary";
            Title = "Tax Summary";
            lblTotals = new BoldLabel { AutoSize = true, Location = new System.Drawing.Point(4, 4) };
            panelOpeningBalance.Controls.Add(lblTotals);
            lineListControl = new RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl { Dock = DockStyle.Fill };
            splitContainer1.Panel2.Controls.Add(lineListControl);
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
        }

        /// <summary>
        /// Shows the summary of the lines; a null list shows an empty summary.
        /// </summary>
        public void LoadTaxSummary(List<VoucherTaxSummaryEntity> taxSummaryList, bool isInterstate)
        {
            var lines = taxSummaryList ?? new List<VoucherTaxSummaryEntity>();
            lstSummary = Summarise(lines, isInterstate);
            Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(VoucherTaxRateSummary));
            ReportListViewControl.OLVListControl.ShowGroups = false;
            ReportListViewControl.OLVListControl.SetObjects(lstSummary);
            Generator.GenerateColumns(lineListControl.OLVListControl, typeof(VoucherTaxSummaryEntity));
            lineListControl.OLVListControl.ShowGroups = false;
            lineListControl.OLVListControl.SetObjects(lines);
            lblTotals.Text = string.Format("Assessable : {0}    Tax : {1}    Amount : {2}", lstSummary.Sum(s => s.TaxAssessValue).ToString("0.00"), lstSummary.Sum(s => s.TaxAmount).ToString("0.00"), lstSummary.Sum(s => s.Amount).ToString("0.00"));
        }

        /// <summary>
        /// One row per tax rate with the sums of its lines; the tax goes to IGST for an interstate
        /// sale, or half to CGST and half to SGST otherwise.
        /// </summary>
        internal static List<VoucherTaxRateSummary> Summarise(List<VoucherTaxSummaryEntity> lines, bool isInterstate)
        {
            return lines.GroupBy(g => g.TaxPercentage).OrderBy(o => o.Key).Select(s =>
            {
                decimal tax = s.Sum(m => m.TaxAmount);
                decimal half = Math.Round(tax / 2, 2, MidpointRounding.AwayFromZero);
                return new VoucherTaxRateSummary
                {
                    TaxPercentage = s.Key,
                    Items = s.Count(),
                    Quantity = s.Sum(m => m.Quantity),
                    Discount = s.Sum(m => m.Discount),
                    TaxAssessValue = s.Sum(m => m.TaxAssessValue),
                    IGST = isInterstate ? tax : 0,
                    CGST = isInterstate ? 0 : half,
                    SGST = isInterstate ? 0 : tax - half,
                    TaxAmount = tax,
                    Amount = s.Sum(m => m.Amount)
                };
            }).ToList();
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        /// <summary>
        /// The lines of one tax rate.
        /// </summary>
        public class VoucherTaxRateSummary
        {
            public decimal TaxPercentage { get; set; }
            public int Items { get; set; }
            public decimal Quantity { get; set; }
            public decimal Discount { get; set; }
            public decimal TaxAssessValue { get; set; }
            public decimal CGST { get; set; }
            public decimal SGST { get; set; }
            public decimal IGST { get; set; }
            public decimal TaxAmount { get; set; }
            public decimal Amount { get; set; }
        }
    }
}
