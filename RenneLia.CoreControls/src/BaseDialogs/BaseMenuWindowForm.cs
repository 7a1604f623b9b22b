// The base of the menu and login windows: the company load notice and a message box whose
// answer comes to MessageBox_MessageClose.
using System;
using System.ComponentModel;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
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

        private bool loadingCompany;

        /// <summary>
        /// A window that waits for CompanyLoadCompleted loads the selected company and year in the
        /// background when it opens; the event carries the worker's result, and its Error when the
        /// database could not be read.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (CompanyLoadCompleted == null)
                return;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                if (string.IsNullOrEmpty(RegistryOperations.GetConnectionString()))
                    return;
                CompanySqlHelperBAL company = new CompanySqlHelperBAL();
                Tuple<Guid, string, short, DateTime> selected = company.GetSelectedCompanies();
                if (selected != null)
                    args.Result = Tuple.Create(selected, company.GetSelectedYear(selected.Item1));
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                var loaded = args.Error == null ? args.Result as Tuple<Tuple<Guid, string, short, DateTime>, Tuple<Guid, DateTime, DateTime, bool>> : null;
                if (loaded != null && loaded.Item2 != null)
                {
                    loadingCompany = true;
                    GlobalVariables.BusinessCreatedOn = loaded.Item1.Item4;
                    ResetGlobalVariableForBusinessAndYear(loaded.Item1.Item1, loaded.Item1.Item3, loaded.Item1.Item2, loaded.Item2.Item1, loaded.Item2.Item2, loaded.Item2.Item3, loaded.Item2.Item4);
                    loadingCompany = false;
                }
                CompanyLoadCompleted?.Invoke(this, args);
            };
            worker.RunWorkerAsync();
        }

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
            if (!loadingCompany)
                CompanyLoadCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}
