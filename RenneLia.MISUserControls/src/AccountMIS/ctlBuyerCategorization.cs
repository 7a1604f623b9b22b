/*
 * Summarizes sales for one buyer category over the current year as five clickable figures, with
 * popups for editing the category's settings and for viewing the detail rows behind the figures.
 * The enum-taking constructor creates the report and settings helpers and starts a load.
 * RefreshValues calls the base LoadAsync: the work step here fetches the setting and the summary,
 * and the completion step copies the summary into the labels. The summary field links loading to
 * ShowDetail, so detail can only open after a load has returned one. Saving settings reloads the
 * figures; cancelling leaves them as they are.
 */
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.MISUserControls.Classes;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Reports.Entities.MISReportEntity;
using System.ComponentModel;
using System.Windows.Forms;
using Enums = RenneLia.Enums;

namespace RenneLia.MISUserControls.AccountMIS
{
    public partial class ctlBuyerCategorization : UserControlBase
    {
        private ctlBuyerCategorySettings buyerCategorySettingsControl;
        private BuyerCategorizationSettingEntity buyerCategorizationSettingEntity;
        private Enums.BuyerCategoryEnum buyerCategoryEnum;
        private AccountMISReportBAL accountMISReportBAL;
        private BuyerCategorizationOperations buyerCategorizationOperations;
        /// <summary>
        /// Null until a load returns a summary; both the completion handler and ShowDetail check
        /// for null before using it.
        /// </summary>
        private BuyerCategorizationSummaryMISEntity buyerCategorizationSummaryMISEntity;
        private ctlBuyerCategorizationDetail buyerCategorizationDetail;

        public ctlBuyerCategorization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The header shows the enum member's name. The constructor ends by starting a load, so the
        /// figures fill in without further calls; until the load completes, the labels show the
        /// designer's "0".
        /// </summary>
        public ctlBuyerCategorization(Enums.BuyerCategoryEnum buyerCategoryEnum) : this()
        {
            this.buyerCategoryEnum = buyerCategoryEnum;
            this.lblLabel.Text = buyerCategoryEnum.ToString();
            accountMISReportBAL = new AccountMISReportBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
            buyerCategorizationOperations = new BuyerCategorizationOperations(buyerCategoryEnum);
            RefreshValues();
        }

        #region Operations

        private void lblView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The popup is built and subscribed once, then reused on later clicks, so its handlers
            // are never attached twice. It is added to the parent form, which must be a
            // BaseWindow.
            if (buyerCategorySettingsControl == null)
            {
                buyerCategorySettingsControl = new ctlBuyerCategorySettings(buyerCategoryEnum) { Visible = true };
                buyerCategorySettingsControl.SaveEvent += BuyerCategorySettingsControl_SaveEvent;
                buyerCategorySettingsControl.CancelEvent += BuyerCategorySettingsControl_CancelEvent;
                (ParentForm as RenneLia.BaseWindow).Controls.Add(buyerCategorySettingsControl);
            }
            buyerCategorySettingsControl.BringToFront();
            buyerCategorySettingsControl.Focus();
            (ParentForm as RenneLia.BaseWindow).ShowPopup(buyerCategorySettingsControl, null);
        }

        private void BuyerCategorySettingsControl_CancelEvent(object sender, CancelEventArgs e)
        {
            (ParentForm as RenneLia.BaseWindow).HidePopup();
        }

        /// <summary>
        /// Hides the popup first, then reloads, so the figures reflect the setting just saved.
        /// </summary>
        private void BuyerCategorySettingsControl_SaveEvent(object sender, SaveEventArgs e)
        {
            (ParentForm as RenneLia.BaseWindow).HidePopup();
            RefreshValues();
        }

        private void RefreshValues()
        {
            LoadAsync(null);
        }

        /// <summary>
        /// The setting is read first because the report query takes it as an argument, along with
        /// the global year start and end dates.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            buyerCategorizationSettingEntity = buyerCategorizationOperations.GetSetting();
            buyerCategorizationSummaryMISEntity = accountMISReportBAL.GetBuyerCategorization(Common.GlobalVariables.YearStartDate, Common.GlobalVariables.YearEndDate, buyerCategorizationSettingEntity);
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// If the fetch returned null, the labels keep their previous values. Amount and quantity
        /// use the business amount format; the three counts use plain ToString.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (buyerCategorizationSummaryMISEntity != null)
            {
                lblBuyerCount.Text = buyerCategorizationSummaryMISEntity.BuyerCount.ToString();
                lblSoldAmount.Text = buyerCategorizationSummaryMISEntity.SoldAmountTotal.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                lblSoldQuantity.Text = buyerCategorizationSummaryMISEntity.SoldQuantityTotal.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                lblTransactionCount.Text = buyerCategorizationSummaryMISEntity.TransactionCount.ToString();
                lblSoldProductCount.Text = buyerCategorizationSummaryMISEntity.SoldProductCount.ToString();
            }
            base.LoadAsyncRecords_Completed(sender, e);
        }

        private void lblBuyerCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDetail();
        }

        /// <summary>
        /// Does nothing until a summary exists. The detail control is created once, but it is
        /// rebound on every call, so it shows the latest summary after a reload.
        /// </summary>
        private void ShowDetail()
        {
            if (buyerCategorizationSummaryMISEntity == null)
                return;
            if (buyerCategorizationDetail == null)
            {
                buyerCategorizationDetail = new ctlBuyerCategorizationDetail() { Visible = true };
                buyerCategorizationDetail.CancelEvent += BuyerCategorizationDetail_CancelEvent;
                (ParentForm as RenneLia.BaseWindow).Controls.Add(buyerCategorizationDetail);
            }
            buyerCategorizationDetail.BindDetail(buyerCategoryEnum, buyerCategorizationSummaryMISEntity.BuyerCategorizationDetail);
            buyerCategorizationDetail.BringToFront();
            buyerCategorizationDetail.Focus();
            (ParentForm as RenneLia.BaseWindow).ShowPopup(buyerCategorizationDetail, null);
        }

        private void BuyerCategorizationDetail_CancelEvent(object sender, CancelEventArgs e)
        {
            (ParentForm as RenneLia.BaseWindow).HidePopup();
        }

        /// <summary>
        /// The buyer, transaction, amount, product and quantity links all open the same detail
        /// view.
        /// </summary>
        private void lblTransactionCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDetail();
        }

        private void lblSoldAmount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDetail();
        }

        private void lblSoldProductCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDetail();
        }

        private void lblSoldQuantity_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDetail();
        }
        #endregion
    }
}
