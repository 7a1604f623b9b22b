using System;
using System.Windows.Forms;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.MISUserControls.AccountMIS;

namespace RenneLia.Forms.ReportForms.FinancialReports.BillingReports
{
    /// <summary>
    /// The buyers sorted into categories (Diamond down to Never): one ctlBuyerCategorization per
    /// category, each with its own settings link and detail list.
    /// </summary>
    public class frmBuyerCategorization : BaseReportForm
    {
        private readonly FlowLayoutPanel pnlCategories;

        public frmBuyerCategorization()
        {
            DateFilter = Enums.DateFilterTypeEnum.None;
            CanPrint = false;
            HideShortKeyActions = true;
            Text = "Buyer Categorization";
            Title = "Buyer Categorization";
            WindowState = FormWindowState.Maximized;
            pnlCategories = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(pnlCategories);
            Controls.SetChildIndex(pnlCategories, 0);
            RefreshReport();
        }

        /// <summary>
        /// Builds one panel per category; each panel loads its own summary when created.
        /// </summary>
        public override void RefreshReport()
        {
            pnlCategories.Controls.Clear();
            foreach (Enums.BuyerCategoryEnum category in new[] { Enums.BuyerCategoryEnum.Diamond, Enums.BuyerCategoryEnum.Gold, Enums.BuyerCategoryEnum.Silver, Enums.BuyerCategoryEnum.Bronze, Enums.BuyerCategoryEnum.Occasional, Enums.BuyerCategoryEnum.LessActive, Enums.BuyerCategoryEnum.Never })
            {
                pnlCategories.Controls.Add(new ctlBuyerCategorization(category));
            }
            base.RefreshReport();
        }
    }
}
