// The base of the product reports: an opening-balance strip over a split list (report rows above,
// details below), and a side list to pick the product, group or party to report on.
using System;
using System.Windows.Forms;
using RenneLia.Controls;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;

namespace RenneLia.CoreControls.BaseDialogs
{
    public class BaseProductReportForm : BaseReportForm
    {
        private ctlSelectList selectList;

        protected SplitContainer splitContainer1;
        protected NormalPanel panelOpeningBalance;

        public BaseProductReportForm()
        {
            panelOpeningBalance = new NormalPanel { Dock = DockStyle.Top, Height = 43 };
            // Sized before docking, so the designers' panel minimum sizes and splitter distance fit.
            splitContainer1 = new SplitContainer { Size = new System.Drawing.Size(1255, 569), Orientation = Orientation.Horizontal, Dock = DockStyle.Fill };
            ListViewObject = new ctlCustomObjectListViewControl { Dock = DockStyle.Fill };
            // The report rows are the base report's list unless a report assigns its own.
            ReportListViewControl = ListViewObject;
            splitContainer1.Panel1.Controls.Add(ListViewObject);
            Controls.Add(splitContainer1);
            Controls.Add(panelOpeningBalance);
            // Docked after the base's header and footer: the strip under the header, the list in
            // the rest.
            Controls.SetChildIndex(panelOpeningBalance, 0);
            Controls.SetChildIndex(splitContainer1, 0);
        }

        /// <summary>
        /// The report rows.
        /// </summary>
        public ctlCustomObjectListViewControl ListViewObject { get; set; }

        public void HideSplitBottomPanel()
        {
            splitContainer1.Panel2Collapsed = true;
        }

        /// <summary>
        /// Shows the list to pick from at the right of the window; the caller handles OnDoubleClick
        /// and calls HideSelectList.
        /// </summary>
        public ctlSelectList ShowSelectList(ctlSelectList.TypeOfListEnum typeOfList)
        {
            HideSelectList(null);
            selectList = new ctlSelectList(typeOfList) { Width = Math.Min(400, ClientSize.Width / 2), Height = ClientSize.Height - 80, Top = 40 };
            selectList.Left = ClientSize.Width - selectList.Width;
            Controls.Add(selectList);
            selectList.BringToFront();
            DonotCloseOnEscape = true;
            selectList.SetFocus();
            return selectList;
        }

        public void HideSelectList(Control focusControl)
        {
            if (selectList != null)
            {
                Controls.Remove(selectList);
                selectList.Dispose();
                selectList = null;
            }
            DonotCloseOnEscape = false;
            if (focusControl != null)
                focusControl.Focus();
        }

        /// <summary>
        /// Shows this report for the product over the window's date range (the report's own
        /// LoadProductLedger(productId, productName, from, to)).
        /// </summary>
        public void LoadProductLedger(Guid productId, string productName)
        {
            ((dynamic)this).LoadProductLedger(productId, productName, StartDate, EndDate);
        }
    }
}
