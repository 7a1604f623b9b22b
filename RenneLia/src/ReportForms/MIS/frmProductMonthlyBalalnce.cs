/*
 * Shows one row per product with its closing quantity at the end of each month of the year. The
 * worker fetches three per-product month lists (purchases, sales and opening stock) and
 * GetMonthlyBalance merges them into running balances. The completed handler binds the merged
 * rows. Each decimal cell is formatted with its own row's QuantityFormat.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;

namespace RenneLia.MISUserControls.ProductMIS
{
    /// <summary>
    /// Each product's balance at the end of every month of the year: purchased less sold
    /// quantity, carried from April on from the opening stock (returns are not in these figures).
    /// </summary>
    public class frmProductMonthlyBalalnce : MISBaseForm
    {
        private readonly ProductMISReportBAL productMISReportBAL;
        /// <summary>
        /// Assigned by the worker and bound by the completed handler.
        /// </summary>
        private List<ProductAgingMISEntity> lstBalance;

        public frmProductMonthlyBalalnce()
        {
            Text = "Product Monthly Balance";
            WindowState = FormWindowState.Maximized;
            boldLabel1.Text = "Monthly closing quantity";
            pnlChart.Visible = false;
            productMISReportBAL = new ProductMISReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CustomObjectListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            LoadReportAsync();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // The three fetches run one after another on the worker before the merge.
            lstBalance = GetMonthlyBalance(productMISReportBAL.GetProductMonthlyPurchaseStock(), productMISReportBAL.GetProductMonthlySalesStock(), productMISReportBAL.GetProductOpeningStock());
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Per product, month by month from April to March, the running total of the opening stock
        /// and the purchased less the sold quantity.
        /// </summary>
        internal static List<ProductAgingMISEntity> GetMonthlyBalance(List<ProductAgingMISEntity> purchases, List<ProductAgingMISEntity> sales, List<ProductAgingMISEntity> openings)
        {
            // Null lists count as empty. Each product id seen in any list appears once; its
            // descriptive fields come from its first occurrence in the order purchases, sales,
            // openings. Rows are ordered by product name.
            var products = (purchases ?? new List<ProductAgingMISEntity>()).Concat(sales ?? new List<ProductAgingMISEntity>()).Concat(openings ?? new List<ProductAgingMISEntity>())
                .GroupBy(g => g.ProductId)
                .Select(s => s.First())
                .OrderBy(o => o.ProductName)
                .ToList();
            var result = new List<ProductAgingMISEntity>();
            foreach (var product in products)
            {
                // Only the first entry for a product in each list is used.
                var purchase = purchases == null ? null : purchases.FirstOrDefault(f => f.ProductId == product.ProductId);
                var sale = sales == null ? null : sales.FirstOrDefault(f => f.ProductId == product.ProductId);
                var opening = openings == null ? null : openings.FirstOrDefault(f => f.ProductId == product.ProductId);
                var months = new decimal[12];
                // Opening stock from all twelve month fields is summed into the starting balance,
                // so it counts from April whichever month holds it. With opening 10, April
                // purchases 5 and sales 3, and May sales 4, April closes at 12 and May at 8.
                decimal balance = Enumerable.Range(0, 12).Sum(index => GetMonth(opening, index));
                for (int index = 0; index < 12; index++)
                {
                    balance += GetMonth(purchase, index) - GetMonth(sale, index);
                    // Each month stores the running balance, not that month's movement.
                    months[index] = balance;
                }
                result.Add(new ProductAgingMISEntity
                {
                    ProductId = product.ProductId,
                    ProductName = product.ProductName,
                    GroupName = product.GroupName,
                    CategoryName = product.CategoryName,
                    MFDName = product.MFDName,
                    QuantityFormat = product.QuantityFormat,
                    April = months[0],
                    May = months[1],
                    June = months[2],
                    July = months[3],
                    August = months[4],
                    September = months[5],
                    October = months[6],
                    November = months[7],
                    December = months[8],
                    January = months[9],
                    February = months[10],
                    March = months[11]
                });
            }
            return result;
        }

        /// <summary>
        /// The quantity of the index-th month of the financial year (0 = April).
        /// </summary>
        private static decimal GetMonth(ProductAgingMISEntity entity, int index)
        {
            // A product missing from a list adds nothing for it.
            if (entity == null)
                return 0;
            switch (index)
            {
                case 0: return entity.April;
                case 1: return entity.May;
                case 2: return entity.June;
                case 3: return entity.July;
                case 4: return entity.August;
                case 5: return entity.September;
                case 6: return entity.October;
                case 7: return entity.November;
                case 8: return entity.December;
                case 9: return entity.January;
                case 10: return entity.February;
                // Index 11, and any index past the range, reads March.
                default: return entity.March;
            }
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled)
            {
                Generator.GenerateColumns(CustomObjectListViewControl.OLVListControl, typeof(ProductAgingMISEntity));
                CustomObjectListViewControl.OLVListControl.ShowGroups = false;
                CustomObjectListViewControl.OLVListControl.RebuildColumns();
                CustomObjectListViewControl.OLVListControl.SetObjects(lstBalance);
                CustomObjectListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            var entity = (ProductAgingMISEntity)e.Model;
            // Only decimal values are reformatted; other columns, and rows with an empty
            // QuantityFormat, keep the default text.
            object value = e.Column.GetValue(entity);
            if (value is decimal && !string.IsNullOrEmpty(entity.QuantityFormat))
            {
                e.SubItem.Text = ((decimal)value).ToString(entity.QuantityFormat);
            }
        }
    }
}
