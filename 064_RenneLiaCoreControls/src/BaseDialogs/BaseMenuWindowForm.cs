// The base of the menu and login windows: the company load notice and a message box whose
// answer comes to MessageBox_MessageClose.
using System;
using RenneLia.CoreControls.MsgBox;
using RenneLia.EventArguments;

namespace RenneLia.BaseDialogs
{
    public class BaseMenuWindowForm : BaseWindow
    {
        public event EventHandler CompanyLoadCompleted;

        public BaseMenuWindowForm()
        {
            MessageBox = new ctlMessageYesNo();
            MessageBox.MessageClose += MessageBox_MessageClose;
        }

        public ctlMessageYesNo MessageBox { get; set; }

        public virtual void MessageBox_MessageClose(object sender, MsgBoxFormCloseEventArgs e)
        {
        }

        /// <summary>
        /// Clears the company shown in the window title (no company is selected).
        /// </summary>
        public void HideSelectedCompanyName()
        {
            int separator = Text.IndexOf(" - ", StringComparison.Ordinal);
            if (separator >= 0)
                Text = Text.Substring(0, separator);
        }

        /// <summary>
        /// A new company and year are loaded: the title names the company, CompanyLoadCompleted follows.
        /// </summary>
        internal override void OnBusinessAndYearChanged()
        {
            HideSelectedCompanyName();
            Text = string.Format("{0} - {1} ({2})", Text, RenneLia.Common.GlobalVariables.BusinessName, RenneLia.Common.GlobalVariables.FinancialYear);
            CompanyLoadCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}
