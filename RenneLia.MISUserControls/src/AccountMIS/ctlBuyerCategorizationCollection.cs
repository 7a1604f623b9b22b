/*
 * Lays out six buyer-category panels, Diamond through Never, inside a panel that fills the
 * control. The constructor builds each panel, keeps it in its own field and in a list, then calls
 * SetLayout, which places the panels in list order as two rows of three, so the list order decides
 * where each category appears.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.CustomControls;
using BrightIdeasSoftware;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.Enums;
using RenneLia.Common;

namespace RenneLia.MISUserControls.AccountMIS
{
    public partial class ctlBuyerCategorizationCollection : UserControlBase
    {
        #region Data Members
        /// <summary>
        /// Same instances as the named fields below, in the order SetLayout places them.
        /// </summary>
        private List<ctlBuyerCategorization> lstBuyerCategorization;
        private ctlBuyerCategorization goldBuyerCategorizationControl;
        private ctlBuyerCategorization diamondBuyerCategorizationControl;
        private ctlBuyerCategorization silverBuyerCategorizationControl;
        private ctlBuyerCategorization bronzeBuyerCategorizationControl;
        private ctlBuyerCategorization occasionalBuyerCategorizationControl;
        private ctlBuyerCategorization neverBuyerCategorizationControl;

        #endregion

        public ctlBuyerCategorizationCollection()
        {
            // Must run first: it creates pnlMain, which SetLayout adds the panels to.
            InitializeComponent();
            lstBuyerCategorization = new List<ctlBuyerCategorization>();
            diamondBuyerCategorizationControl = new ctlBuyerCategorization(BuyerCategoryEnum.Diamond) { Visible = true };
            lstBuyerCategorization.Add(diamondBuyerCategorizationControl);
            goldBuyerCategorizationControl = new ctlBuyerCategorization(BuyerCategoryEnum.Gold) { Visible = true }; ;
            lstBuyerCategorization.Add(goldBuyerCategorizationControl);
            silverBuyerCategorizationControl = new ctlBuyerCategorization(BuyerCategoryEnum.Silver) { Visible = true }; ;
            lstBuyerCategorization.Add(silverBuyerCategorizationControl);
            bronzeBuyerCategorizationControl = new ctlBuyerCategorization(BuyerCategoryEnum.Bronze) { Visible = true }; ;
            lstBuyerCategorization.Add(bronzeBuyerCategorizationControl);
            occasionalBuyerCategorizationControl = new ctlBuyerCategorization(BuyerCategoryEnum.Occasional) { Visible = true }; ;
            lstBuyerCategorization.Add(occasionalBuyerCategorizationControl);
            neverBuyerCategorizationControl = new ctlBuyerCategorization(BuyerCategoryEnum.Never) { Visible = true }; ;
            lstBuyerCategorization.Add(neverBuyerCategorizationControl);
            SetLayout();
        }

        #region Private Methods

        /// <summary>
        /// Places panels left to right with a 100-pixel margin and 100-pixel gaps, wrapping only at
        /// the fourth panel (index 3). With panels 200 wide and 120 high, row one sits at Top 100
        /// with Left 100, 400 and 700; the fourth resets to Left 100, Top 270 (120 + 150), leaving
        /// 50 pixels between rows.
        /// </summary>
        private void SetLayout()
        {
            var height=100;
            var width=100;
            var i = 0;
            foreach (var control in lstBuyerCategorization)
            {
                pnlMain.Controls.Add(control);
                if (i == 3)
                {
                    width = 100;
                    height= control.Height +150;
                }
                control.Left = width;
                control.Top = height;
                width= width + control.Width + 100;
                i++;
            }
        }

        #endregion
    }
}
