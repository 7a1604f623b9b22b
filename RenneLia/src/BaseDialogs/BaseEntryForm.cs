/*
 * Provides a base data-entry window in which toolbar labels and F3–F7 keys call empty virtual
 * hooks (Search, List, Print, ClearInput, Delete) that derived forms override. Voice input either
 * opens a window by name or dictates into the focused text box. Both toggle-able overlay panels,
 * global search and the calculator, are created on first use and share previousActiveControl and
 * DonotCloseOnEscape, so focus and Escape handling return when they hide. Record loading runs on a
 * BackgroundWorker whose work and completion events are forwarded to the virtual
 * DoLoadAsyncRecords and LoadAsyncRecords_Completed.
 */
using RenneLia.Core.CustomControls.Classes;
using RenneLia.CoreControls;
using RenneLia.CoreControls.MsgBox;
using RenneLia.EventArguments;
using RenneLia.Common;
using RenneLia.Common.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.Controls;

namespace RenneLia.BaseDialogs
{
    public partial class BaseEntryForm : RenneLia.BaseWindow
    {
        /// <summary>
        /// Raised by Shift+Alt+D only when at least one handler is attached; the window caption is
        /// changed first.
        /// </summary>
        public event EventHandler<EventArgs> OnCloning;

        public BaseEntryForm()
        {
            InitializeComponent();
            ApplyHeaderAndFooterLayout();
            base.ShowSpeechRecogniser = true;
            base.OnSpeaking += BaseEntryForm_OnSpeaking;
            base.OnSpeakingON += BaseEntryForm_OnSpeakingON;
            imgSearch.Image = GistResource.Search;
            imgGistLogo.Image = GistResource.Gist;
        }

        /// <summary>
        /// Builds one "open ..." voice command per WindowManager.WindowInstances member, with
        /// underscores turned into spaces and the member's numeric value kept as a string in
        /// AttachedText, so the handler below can turn it back into the enum. For example, a member
        /// A_B with value 3 gives the text "open A B" and the attached text "3".
        /// </summary>
        void BaseEntryForm_OnSpeakingON(object sender, EventArgs e)
        {
            List<SpeechWordEntity> openWindowlist = new List<SpeechWordEntity>();
            foreach (WindowManager.WindowInstances item in Enum.GetValues(typeof(WindowManager.WindowInstances)).Cast<WindowManager.WindowInstances>())
            {
                openWindowlist.Add(new SpeechWordEntity()
                {
                    IsGistOpenCommand = true,
                    Text = string.Format("open {0}", item.ToString().Replace("_", " ")),
                    AttachedText = Convert.ToString((short)item)
                });
            }

            LoadSpeechGrammarAndCommands(openWindowlist);
        }

        /// <summary>
        /// A recognised command carries a SpeechWordEntity and opens the window whose number was
        /// stored by the handler above. Free speech instead goes to the focused ctlGistTextBox: it
        /// is looked up on the form itself, or one level down inside child UserControls, and the
        /// first match wins.
        /// </summary>
        void BaseEntryForm_OnSpeaking(object sender, RenneLia.EventArguments.SpeechCommandEventArgs e)
        {
            if (e.SpeechWordEntity != null)
            {
                WindowManager.OpenWindow((WindowManager.WindowInstances)Int16.Parse(e.SpeechWordEntity.AttachedText), true, false, null, false);
                return;
            }

            RenneLia.CustomControls.ctlGistTextBox txt = null;

            if (base.ActiveControl is RenneLia.CustomControls.ctlGistTextBox)
                txt = base.ActiveControl as RenneLia.CustomControls.ctlGistTextBox;
            else if (base.ActiveControl != null && base.ActiveControl.HasChildren)
            {
                foreach (Control item in base.ActiveControl.Controls)
                {
                    if (item is UserControl)
                    {
                        txt = (item as UserControl).ActiveControl as RenneLia.CustomControls.ctlGistTextBox;

                        if (txt != null)
                            break;
                    }
                }
            }

            if (txt != null)
                txt.Text = txt.Text.Trim() + " " + e.SpeechText.Trim();

        }

        #region LoadAsync

        /// <summary>
        /// If the worker is still running, a call is dropped rather than queued.
        /// </summary>
        protected void LoadAsync()
        {
            if (!backgroundWorkerLoadRecord.IsBusy)
            {
                backgroundWorkerLoadRecord.RunWorkerAsync();
            }
        }

        #endregion



        /// <summary>
        /// When true, F3–F7 do nothing, and the toolbar labels are hidden each time the form is
        /// entered.
        /// </summary>
        public bool HideShortKeyActions { get; set; }

        public bool CloseAfterSave { get; set; }

        /// <summary>
        /// Reads and writes the header label directly, so there is no separate backing field.
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
        public bool CanPrint { get; set; }

        #region virtual functions
        protected virtual void AfterSave() { }

        /// <summary>
        /// Nothing happens while Id is null. Otherwise the confirmation box is shown and its close
        /// event is hooked.
        /// </summary>
        private void DeleteConfirm()
        {
            if (Id != null)
            {
                ctlDeleteConfirm = ShowConfirmationMessage(this, GistResource.DeleteConfrimTitle, GistResource.DeleteConfirmMsg);
                ctlDeleteConfirm.MessageClose += new EventHandler<MsgBoxFormCloseEventArgs>(ctlDeleteConfirm_MessageClose);
            }
        }

        /// <summary>
        /// The handler unhooks itself before acting, so each prompt can call Delete at most once.
        /// Either Yes or OK counts as consent.
        /// </summary>
        void ctlDeleteConfirm_MessageClose(object sender, MsgBoxFormCloseEventArgs e)
        {
            ctlDeleteConfirm.MessageClose -= new EventHandler<MsgBoxFormCloseEventArgs>(ctlDeleteConfirm_MessageClose);
            if (e.Result == DialogResult.Yes || e.Result == DialogResult.OK)
            {
                Delete();
            }
        }

        protected virtual void Delete() { }

        protected virtual void Search() { }

        protected virtual void List() { }

        protected virtual void Print() { }

        protected virtual void PrintPreview() { }

        protected virtual void ClearInput() { }

        protected virtual void Help() { }



        #endregion

        public bool CanSearch { get; set; }

        public bool CanClear { get; set; }

        public bool CanList { get; set; }

        public bool CanDelete { get; set; }

        /// <summary>
        /// The search panel is built only once and only if CanSearch is already true when the form
        /// loads. It is docked at the top right by making its Left equal to the form width minus
        /// its own width.
        /// </summary>
        private void BaseSingleEntry_Load(object sender, EventArgs e)
        {           
            if (CanSearch && searchSingleEntry1 == null)
            {
                searchSingleEntry1 = new SearchSingleEntry() { Top = 0 };
                searchSingleEntry1.Left = this.Width - searchSingleEntry1.Width;
                searchSingleEntry1.Leave += searchSingleEntry1_Leave;
                searchSingleEntry1.FormClosedCompleted += SearchSingleEntry1_FormClosedCompleted;
                this.Controls.Add(searchSingleEntry1);
            }
        }
        private void SearchSingleEntry1_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            searchSingleEntry1.Visible = false;
            this.Focus();
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, Ctrl+M, or Escape while the global search is
        /// visible, both toggle that panel. Ctrl+N, or Escape while the calculator is visible,
        /// toggles the calculator. When both panels are open, Escape reaches the global search
        /// branch first.
        /// </summary>
        private void BaseSingleEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D && e.Alt && e.Shift)
            {
                if (OnCloning != null)
                {
                    this.Text = "[Duplicate] Shift+ALT+D";
                    OnCloning(this, e);
                }
            }
            else
            {
                if (e.KeyCode == Keys.F3 && CanSearch && !HideShortKeyActions)
                    Search();
                else if (e.KeyCode == Keys.F4 && CanList && !HideShortKeyActions)
                    List();
                else if (e.KeyCode == Keys.F5 && CanPrint && !HideShortKeyActions)
                    Print();
                else if (e.KeyCode == Keys.F6 && CanClear && !HideShortKeyActions)
                    ClearInput();
                else if (e.KeyCode == Keys.F7 && CanDelete && !HideShortKeyActions)
                    DeleteConfirm();
                else if (e.KeyCode == Keys.M && e.Control || (e.KeyCode == Keys.Escape && globalSearchControl != null && globalSearchControl.Visible))
                    ShowGlobalSearch();
                else if (e.KeyCode == Keys.N && e.Control || (e.KeyCode == Keys.Escape && normalPanelCalculator != null && normalPanelCalculator.Visible))
                {
                    ShowCalculator();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only one control is saved, shared by both overlays, so whichever overlay opened last
        /// decides where focus goes when an overlay hides.
        /// </summary>
        private Control previousActiveControl;

        /// <summary>
        /// A second call while the panel is visible hides it instead. The focused control is saved
        /// before the panel takes focus, so it can be given focus again later.
        /// </summary>
        private void ShowGlobalSearch()
        {
            if (globalSearchControl != null && globalSearchControl.Visible)
            {
                HideGlobalSearch();
                return;
            }

            if (globalSearchControl == null)
            {
                globalSearchControl = new RenneLia.Controls.ctlGlobalSearch();
                this.Controls.Add(globalSearchControl);
            }

            previousActiveControl = this.GetActiveControl();

            DonotCloseOnEscape = true;
            globalSearchControl.Left = this.Width - globalSearchControl.Width;
            globalSearchControl.Top = 40;
            // The height is measured from the panel's own Top, so it does not depend on where the
            // form sits on screen.
            globalSearchControl.Height = this.Height - globalSearchControl.Top - 70;
            globalSearchControl.Visible = true;
            globalSearchControl.BringToFront();

            globalSearchControl.SetFocus();
        }


        private void HideGlobalSearch()
        {
            globalSearchControl.Visible = false;
            if (previousActiveControl != null)
                previousActiveControl.Focus();
            // The flag stays set while the calculator is still showing, so Escape keeps toggling
            // that panel.
            DonotCloseOnEscape = normalPanelCalculator != null && normalPanelCalculator.Visible;
        }



        /// <summary>
        /// Toggles the panel the same way as the global search. The height is fixed at a third of
        /// the form height when the panel is created, but the width is recomputed on every show.
        /// For a 900×600 form, the panel is 300 wide and 200 high, placed at the left edge, 40
        /// pixels down.
        /// </summary>
        private void ShowCalculator()
        {
            if (normalPanelCalculator != null && normalPanelCalculator.Visible)
            {
                btnHide_Click(this, null);
                return;
            }

            if (normalPanelCalculator == null)
            {
                normalPanelCalculator = new RenneLia.CustomControls.NormalPanel();
                this.Controls.Add(normalPanelCalculator);
                normalPanelCalculator.Height = this.Height / 3;

                calculatorControl = new RenneLia.CoreControls.ctlCalculator();
                normalPanelCalculator.Controls.Add(calculatorControl);
                calculatorControl.Dock = DockStyle.Fill;
            }

            normalPanelCalculator.Width = this.Width / 3;
            normalPanelCalculator.Left = 0;           
            normalPanelCalculator.Top = 40;
            DonotCloseOnEscape = true;

            previousActiveControl = this.GetActiveControl();

            normalPanelCalculator.Visible = true;
            normalPanelCalculator.BringToFront();
            calculatorControl.SetFocus();
        }


        /// <summary>
        /// This runs on the worker thread, so an override of DoLoadAsyncRecords should pass its
        /// result through e.Result rather than touch controls. LoadAsyncRecords_Completed is the
        /// place for UI updates.
        /// </summary>
        private void backgroundWorkerLoadRecord_DoWork(object sender, DoWorkEventArgs e)
        {
            DoLoadAsyncRecords(sender, e);
        }

        private void backgroundWorkerLoadRecord_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoadAsyncRecords_Completed(sender, e);
        }

        protected virtual void DoLoadAsyncRecords(object sender, DoWorkEventArgs e) { }

        protected virtual void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e) { }

        /// <summary>
        /// Only the work and completion handlers are detached; the empty progress handler stays
        /// attached.
        /// </summary>
        private void BaseSingleEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            backgroundWorkerLoadRecord.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoadRecord_DoWork);
            backgroundWorkerLoadRecord.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoadRecord_RunWorkerCompleted);
        }

        private void backgroundWorkerLoadRecord_ProgressChanged(object sender, ProgressChangedEventArgs e) { }

        /// <summary>
        /// The search panel hides as soon as focus leaves it. It is kept for reuse rather than
        /// removed.
        /// </summary>
        private void searchSingleEntry1_Leave(object sender, EventArgs e)
        {
            searchSingleEntry1.Visible = false;
        }

        private void BaseSingleEntry_Paint(object sender, PaintEventArgs e)
        {
        }

        public RenneLia.CustomControls.SearchSingleEntry searchSingleEntry1;

        public ListView listView;

        private void lblSearch_Click(object sender, EventArgs e)
        {
            searchSingleEntry1.BringToFront();
            Search();
        }

        private void lblList_Click(object sender, EventArgs e)
        {
            List();
        }

        private void lblPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void lblClear_Click(object sender, EventArgs e)
        {
            ClearInput();
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            DeleteConfirm();
        }

        private void calculatorLabel_Click(object sender, EventArgs e)
        {
            ShowCalculator();
        }

        /// <summary>
        /// Shared by the calculator toggle, which passes null for the event arguments.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            if (normalPanelCalculator != null)
            {
                normalPanelCalculator.Visible = false;
                if (previousActiveControl != null)
                    previousActiveControl.Focus();

                // Escape closes the form again once the calculator hides; HideGlobalSearch
                // resets this flag as well.
                DonotCloseOnEscape = false;
            }
        }

        /// <summary>
        /// The Can* flags are read each time the form is entered, so changes made afterwards appear
        /// on the next entry. The calculator and help labels are not affected by them.
        /// </summary>
        private void BaseEntry_Enter(object sender, EventArgs e)
        {
            if (!HideShortKeyActions)
            {
                lblPrint.Enabled = CanPrint;
                lblSearch.Enabled = CanSearch;
                lblDelete.Enabled = CanDelete;
                lblList.Enabled = CanList;
                lblClear.Enabled = CanClear;
            }
            else
            {
                lblPrint.Visible = false;
                lblSearch.Visible = false;
                lblDelete.Visible = false;
                lblList.Visible = false;
                lblClear.Visible = false;
            }

            SetDisabledForClosedYear();
        }

        /// <summary>
        /// While GlobalVariables.IsClosedYear is set, the whole form is disabled, including the
        /// toolbar labels and the overlays.
        /// </summary>
        void SetDisabledForClosedYear()
        {
            this.Enabled = !GlobalVariables.IsClosedYear;
        }

        private void normalPanelFooter_Paint(object sender, PaintEventArgs e)
        {
        }


        /// <summary>
        /// Uses the same toggle as Ctrl+M.
        /// </summary>
        private void imgSearch_Click(object sender, EventArgs e)
        {
            ShowGlobalSearch();
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp("");
        }
    }
}
