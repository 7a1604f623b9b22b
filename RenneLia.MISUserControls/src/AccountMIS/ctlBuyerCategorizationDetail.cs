/*
 * Builds a fixed-size, bordered popup in code, with a top bar holding a title and a Close button
 * over an ObjectListView that fills the rest. The list columns are generated from
 * BuyerCategorizationMISEntity. A caller fills the popup through BindDetail and listens to
 * CancelEvent to hide or remove it, because the control never hides itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities.MISReportEntity;
using Enums = RenneLia.Enums;

namespace RenneLia.MISUserControls.AccountMIS
{
    /// <summary>
    /// Popup listing the buyers of one category with what they bought per product and month.
    /// Close raises CancelEvent.
    /// </summary>
    public class ctlBuyerCategorizationDetail : UserControl
    {
        private readonly BoldLabel lblTitle;
        private readonly ObjectListView listDetail;

        public event EventHandler<CancelEventArgs> CancelEvent;

        public ctlBuyerCategorizationDetail()
        {
            this.Size = new Size(760, 420);
            this.BorderStyle = BorderStyle.FixedSingle;

            var pnlTop = new NormalPanel { Dock = DockStyle.Top, Height = 34 };
            this.lblTitle = new BoldLabel { Location = new Point(8, 8), AutoSize = true };
            // The X position is taken from the width of 760 set above, so 760 - 92 = 668 leaves 12
            // px to the right of the 80-px button, and the Right anchor keeps that gap when the
            // control is resized.
            var btnClose = new CloseButton { Text = "Close", Width = 80, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(this.Width - 92, 4) };
            btnClose.Click += BtnClose_Click;
            pnlTop.Controls.Add(this.lblTitle);
            pnlTop.Controls.Add(btnClose);

            this.listDetail = new ObjectListView { Dock = DockStyle.Fill, FullRowSelect = true, GridLines = true, View = View.Details };
            Generator.GenerateColumns(this.listDetail, typeof(BuyerCategorizationMISEntity));
            // The Fill list is added before the Top panel because WinForms docks the last-added
            // control first, so the panel takes the top 34 px and the list fills what is left.
            this.Controls.Add(this.listDetail);
            this.Controls.Add(pnlTop);
        }

        public void BindDetail(Enums.BuyerCategoryEnum buyerCategoryEnum, List<BuyerCategorizationMISEntity> detail)
        {
            // An enum formats as its member name, so the title reads "<member> - Detail".
            this.lblTitle.Text = string.Format("{0} - Detail", buyerCategoryEnum);
            // A null list is replaced by an empty one, so binding null clears the view to no rows.
            this.listDetail.SetObjects(detail ?? new List<BuyerCategorizationMISEntity>());
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            if (CancelEvent != null)
            {
                // A new CancelEventArgs starts with Cancel set to false, and the control never
                // reads Cancel back after the handlers run.
                CancelEvent(this, new CancelEventArgs());
            }
        }
    }
}
