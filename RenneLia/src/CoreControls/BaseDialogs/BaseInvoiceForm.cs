// The base of the invoice preview windows: a button panel at the top over a main panel holding
// the report viewer.
using System.Windows.Forms;
using RenneLia.CustomControls;

namespace RenneLia.CoreControls.DialogControls
{
    public class BaseInvoiceForm : RenneLia.BaseWindow
    {
        protected NormalPanel pnlMain;
        protected NormalPanel normalPanel2;

        public BaseInvoiceForm()
        {
            normalPanel2 = new NormalPanel { Dock = DockStyle.Top, Height = 35 };
            pnlMain = new NormalPanel { Dock = DockStyle.Fill };
            Controls.Add(pnlMain);
            Controls.Add(normalPanel2);
            DonotConfirmForClose = true;
        }
    }
}
