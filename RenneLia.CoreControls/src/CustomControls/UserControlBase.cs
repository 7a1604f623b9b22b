// The base of the entry controls that the windows host: save/delete/clear hooks, background
// loading, messages through the hosting BaseWindow, and account lists.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.Common.DeleteOperations;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CoreControls.UserControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.EventArguments;

namespace RenneLia.CustomControls
{
    public class UserControlBase : UserControl
    {
        private BackgroundWorker loadWorker;
        private BackgroundWorker selectListWorker;
        private ctlMessageYesNo messageBox;

        public event EventHandler<MsgBoxFormCloseEventArgs> YesNoMessageClosed;

        /// <summary>
        /// Derived designers only place and size ListViewCtl, so the base creates it (hidden).
        /// </summary>
        public UserControlBase()
        {
            ListViewCtl = new GistListViewWithActionBar { Name = "ListViewCtl", Visible = false };
            Controls.Add(ListViewCtl);
        }

        /// <summary>
        /// The record shown; null while entering a new one.
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// The shared lookup list the control places beside its inputs.
        /// </summary>
        public GistListViewWithActionBar ListViewCtl { get; set; }

        /// <summary>
        /// A message box for modal questions (MessageBox.Show inside derived controls).
        /// </summary>
        public ctlMessageYesNo MessageBox
        {
            get { return messageBox ?? (messageBox = new ctlMessageYesNo()); }
            set { messageBox = value; }
        }

        private BaseWindow Window
        {
            get { return FindForm() as BaseWindow; }
        }

        #region Hooks

        public virtual void Save()
        {
        }

        public virtual void Delete()
        {
        }

        /// <summary>
        /// After a delete: a deleted record leaves the control empty for a new entry.
        /// </summary>
        protected virtual void Delete(DeleteResult result)
        {
            if (result != null && result.Status == DeleteResult.DeleteState.DeleteSuccess)
            {
                Id = null;
                ClearInput();
            }
        }

        public virtual void ClearInput()
        {
        }

        public virtual void Print()
        {
        }

        #endregion

        #region Background loading

        public void LoadAsync()
        {
            LoadAsync(null);
        }

        /// <summary>
        /// Runs DoLoadAsyncRecords on a worker thread (argument in e.Argument), then
        /// LoadAsyncRecords_Completed on the UI thread; a call while a load runs is dropped.
        /// </summary>
        public void LoadAsync(string argument)
        {
            if (loadWorker == null)
            {
                loadWorker = new BackgroundWorker();
                loadWorker.DoWork += (s, e) => DoLoadAsyncRecords(s, e);
                loadWorker.RunWorkerCompleted += (s, e) => { if (!IsDisposed) LoadAsyncRecords_Completed(s, e); };
            }
            if (!loadWorker.IsBusy)
                loadWorker.RunWorkerAsync(argument);
        }

        protected virtual void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
        }

        protected virtual void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Loads the lists for record id (e.Argument) in the background, like LoadAsync.
        /// </summary>
        protected void LoadSelectListAsync(object id)
        {
            if (selectListWorker == null)
            {
                selectListWorker = new BackgroundWorker();
                selectListWorker.DoWork += (s, e) => DoLoadSelectListAsyncRecords(s, e);
                selectListWorker.RunWorkerCompleted += (s, e) => { if (!IsDisposed) LoadSelectListAsyncRecords_Completed(s, e); };
            }
            if (!selectListWorker.IsBusy)
                selectListWorker.RunWorkerAsync(id);
        }

        protected virtual void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
        }

        protected virtual void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #endregion

        #region Messages

        public void ShowMessage(string message)
        {
            if (Window != null)
                Window.ShowMessage(message);
            else
                System.Windows.Forms.MessageBox.Show(message);
        }

        public void ShowMessage(Control control, string title, string message, MessageBoxIcon icon)
        {
            if (Window != null)
                Window.ShowMessage(control, title, message, icon);
            else
                System.Windows.Forms.MessageBox.Show(message, title, MessageBoxButtons.OK, icon);
        }

        public void HideMessage()
        {
            if (Window != null)
                Window.HideMessage();
        }

        /// <summary>
        /// A yes/no question through the hosting window; the answer also raises YesNoMessageClosed.
        /// </summary>
        public ctlMessageYesNo ShowConfirmationMessage(Control control, string title, string message)
        {
            ctlMessageYesNo box;
            if (Window != null)
                box = Window.ShowConfirmationMessage(control, title, message);
            else
            {
                // Outside a BaseWindow the question is asked modally, once the caller has subscribed.
                box = new ctlMessageYesNo();
                Action ask = () => box.Show(message, title, MessageBoxButtons.YesNo);
                if (IsHandleCreated)
                    BeginInvoke(ask);
                else
                    ask();
            }
            box.MessageClose += (s, e) => YesNoMessageClosed?.Invoke(this, e);
            return box;
        }

        #endregion

        #region Account lists

        /// <summary>
        /// Fills listView with the accounts (name, key in Tag); withNotApplicable adds a
        /// "&lt;Not Applicable&gt;" row first.
        /// </summary>
        protected virtual void BindAccountListview(GistListViewWithActionBar listView, List<AccountSqlHelperEntity> accounts, bool withNotApplicable)
        {
            FillAccounts(listView, accounts, withNotApplicable, false);
        }

        /// <summary>
        /// Fills listView with the accounts and their city.
        /// </summary>
        protected virtual void BindAccountListviewWithCity(GistListViewWithActionBar listView, List<AccountSqlHelperEntity> accounts)
        {
            FillAccounts(listView, accounts, false, true);
        }

        private static void FillAccounts(GistListViewWithActionBar listView, List<AccountSqlHelperEntity> accounts, bool withNotApplicable, bool withCity)
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            listView.Columns.Clear();
            int cityWidth = withCity ? Math.Min(150, listView.Width / 3) : 0;
            listView.Columns.Add("Account", Math.Max(100, listView.Width - cityWidth - 25));
            if (withCity)
                listView.Columns.Add("City", cityWidth);
            if (withNotApplicable)
                listView.Items.Add(new ListViewItem(GistListViewWithActionBar.NotApplicableListItem));
            if (accounts != null)
            {
                foreach (AccountSqlHelperEntity account in accounts)
                {
                    ListViewItem item = new ListViewItem(account.AccountName) { Tag = account.AccountId };
                    if (withCity)
                        item.SubItems.Add(account.City ?? string.Empty);
                    listView.Items.Add(item);
                }
            }
            listView.EndUpdate();
        }

        #endregion
    }
}
