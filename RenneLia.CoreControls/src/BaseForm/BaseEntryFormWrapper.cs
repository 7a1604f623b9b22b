// The master/voucher entry window: a title bar with the shortcut actions (F3 search, F4 list,
// F5 print, F6 clear, F7 delete, Ctrl+N calculator, Alt+Shift+D duplicate), a footer, and the
// virtual actions the derived forms fill in.
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CoreControls;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CustomControls;
using RenneLia.EventArguments;

namespace RenneLia.BaseForm
{
    public class BaseEntryFormWrapper : BaseWindow
    {
        private readonly NormalPanel pnlHeader;
        private readonly BoldLabel lblTitle;
        private readonly BoldLabel lblSearch;
        private readonly BoldLabel lblList;
        private readonly BoldLabel lblPrint;
        private readonly BoldLabel lblSend;
        private readonly BoldLabel lblClear;
        private readonly BoldLabel lblDelete;
        private readonly BoldLabel lblCalculator;
        private NormalPanel pnlCalculator;
        private ctlCalculator calculatorControl;
        private Control previousActiveControl;

        public BoldLabel lblHelp;
        public NormalPanel normalPanelFooter;
        protected SearchSingleEntry searchSingleEntry1;

        public event EventHandler<F2KeyDownEventArgs> AfterF2Selected;
        public event EventHandler<PrintEventArgs> EmailClickEvent;
        public event EventHandler<PrintEventArgs> EmailSMSWhatsAppOptionSelectedEvent;
        public event EventHandler<EventArgs> OnCloning;
        public event EventHandler<PrintEventArgs> SMSClickEvent;
        public event EventHandler<PrintEventArgs> WhatsAppClickEvent;

        public BaseEntryFormWrapper()
        {
            pnlHeader = new NormalPanel { Dock = DockStyle.Top, Height = 24, BackColor = SystemColors.Info, BorderStyle = BorderStyle.FixedSingle };
            lblTitle = new BoldLabel { AutoSize = true, Location = new Point(2, 2) };
            lblHelp = ShortcutLabel("F1 - Help", (s, e) => ShowHelp(string.Empty));
            lblCalculator = ShortcutLabel("Ctrl+N: Calc", (s, e) => ShowCalculator());
            lblDelete = ShortcutLabel("F7 - Delete", (s, e) => DeleteConfirm());
            lblClear = ShortcutLabel("F6 - Clear", (s, e) => ClearInput());
            lblPrint = ShortcutLabel("F5 - Print", (s, e) => Print());
            lblSend = ShortcutLabel("Send", (s, e) => ShowSendOptions());
            lblList = ShortcutLabel("F4 - List", (s, e) => List());
            lblSearch = ShortcutLabel("F3 - Search", (s, e) => ShowSearch());
            pnlHeader.Controls.Add(lblTitle);
            normalPanelFooter = new NormalPanel { Dock = DockStyle.Bottom, Height = 34, BackColor = SystemColors.Window, BorderStyle = BorderStyle.FixedSingle };
            normalPanelFooter.Controls.Add(new PictureBox { Dock = DockStyle.Right, Width = 51, Image = GistResource.Gist, SizeMode = PictureBoxSizeMode.Zoom });
            Controls.Add(pnlHeader);
            Controls.Add(normalPanelFooter);
            KeyPreview = true;
            Load += BaseEntryFormWrapper_Load;
            Enter += (s, e) => EnableActions();
            KeyDown += BaseEntryFormWrapper_KeyDown;
        }

        private BoldLabel ShortcutLabel(string text, EventHandler click)
        {
            BoldLabel label = new BoldLabel { Text = text, AutoSize = true, Dock = DockStyle.Right, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand };
            label.Click += click;
            pnlHeader.Controls.Add(label);
            return label;
        }

        #region Properties

        public bool CanClear { get; set; }
        public bool CanDelete { get; set; }
        public bool CanList { get; set; }
        public bool CanPrint { get; set; }
        public bool CanSearch { get; set; }

        /// <summary>
        /// Closes the window after one save instead of clearing it for the next entry.
        /// </summary>
        public bool CloseAfterSave { get; set; }

        /// <summary>
        /// Hides the shortcut actions and turns their keys off.
        /// </summary>
        public bool HideShortKeyActions { get; set; }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        #endregion

        #region Actions for the derived forms

        protected virtual void AfterSave()
        {
        }

        protected virtual void ClearInput()
        {
        }

        protected virtual void Delete()
        {
        }

        protected virtual void List()
        {
        }

        protected virtual void Print()
        {
        }

        protected virtual void PrintPreview()
        {
        }

        protected virtual void Search()
        {
        }

        /// <summary>
        /// After a save, asks whether to print the voucher just saved; Yes runs Print(), or
        /// PrintPreview() when preview is true. The screens that call it keep CanPrint off (it
        /// governs the generic print label only), so it is not checked here.
        /// </summary>
        public void PrintAfterSave(RenneLia.Enums.VoucherTypeEnum parentVoucherType, short voucherTypeId, UserControl voucherControl, bool preview = false)
        {
            if (Id == null)
                return;
            ShowConfirmationMessage(voucherControl ?? (Control)this, "Print", "Do you want to print this voucher?").MessageClose += (s, e) =>
            {
                if (e.Result != DialogResult.Yes && e.Result != DialogResult.OK)
                    return;
                if (preview)
                    PrintPreview();
                else
                    Print();
            };
        }

        /// <summary>
        /// Called by a ctlGistTextBox on F2: tells the form which master list to reload.
        /// </summary>
        internal void RaiseAfterF2Selected(ctlGistTextBoxEnums.F2TypeEnum f2Type)
        {
            AfterF2Selected?.Invoke(this, new F2KeyDownEventArgs { F2TypeEnum = f2Type });
        }

        #endregion

        #region Shortcuts

        private void BaseEntryFormWrapper_Load(object sender, EventArgs e)
        {
            // The search panel is made once, for forms that can search, at the top right.
            if (CanSearch && searchSingleEntry1 == null)
            {
                searchSingleEntry1 = new SearchSingleEntry { Top = 0, Visible = false };
                searchSingleEntry1.Left = Width - searchSingleEntry1.Width;
                searchSingleEntry1.FormClosedCompleted += (s, args) => { searchSingleEntry1.Visible = false; Focus(); };
                Controls.Add(searchSingleEntry1);
            }
            EnableActions();
        }

        private void EnableActions()
        {
            foreach (Control label in new Control[] { lblSearch, lblList, lblPrint, lblClear, lblDelete })
                label.Visible = !HideShortKeyActions;
            lblSend.Visible = !HideShortKeyActions && (WhatsAppClickEvent != null || SMSClickEvent != null || EmailClickEvent != null);
            lblPrint.Enabled = CanPrint;
            lblSearch.Enabled = CanSearch;
            lblDelete.Enabled = CanDelete;
            lblList.Enabled = CanList;
            lblClear.Enabled = CanClear;
            // A closed financial year is read-only.
            Enabled = !GlobalVariables.IsClosedYear;
        }

        private void BaseEntryFormWrapper_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D && e.Alt && e.Shift)
            {
                if (OnCloning != null)
                {
                    Text = "[Duplicate] Shift+ALT+D";
                    OnCloning(this, e);
                }
                return;
            }
            bool actions = !HideShortKeyActions;
            if (e.KeyCode == Keys.F3 && CanSearch && actions)
                ShowSearch();
            else if (e.KeyCode == Keys.F4 && CanList && actions)
                List();
            // F5 runs the screen's own Print (the voucher screens keep CanPrint off and print the
            // saved voucher themselves); a screen without one has the empty base Print.
            else if (e.KeyCode == Keys.F5 && actions)
                Print();
            else if (e.KeyCode == Keys.F6 && CanClear && actions)
                ClearInput();
            else if (e.KeyCode == Keys.F7 && CanDelete && actions)
                DeleteConfirm();
            else if (e.KeyCode == Keys.F1)
                ShowHelp(string.Empty);
            else if (e.KeyCode == Keys.N && e.Control)
            {
                ShowCalculator();
                e.Handled = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc closes the calculator first.
            if (keyData == Keys.Escape && pnlCalculator != null && pnlCalculator.Visible)
            {
                ShowCalculator();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ShowSearch()
        {
            if (searchSingleEntry1 != null)
                searchSingleEntry1.BringToFront();
            Search();
        }

        private void DeleteConfirm()
        {
            // Only a loaded record can be deleted; Yes (or OK) runs Delete.
            if (Id == null)
                return;
            ctlMessageYesNo confirm = ShowConfirmationMessage(this, GistResource.DeleteConfrimTitle, GistResource.DeleteConfirmMsg);
            confirm.MessageClose += (s, e) =>
            {
                if (e.Result == DialogResult.Yes || e.Result == DialogResult.OK)
                    Delete();
            };
        }

        /// <summary>
        /// Sends the saved voucher by WhatsApp, SMS or e-mail: the chosen way is reported through
        /// EmailSMSWhatsAppOptionSelectedEvent, then the number or address typed goes (as Id) to its event.
        /// </summary>
        private void ShowSendOptions()
        {
            // Sending needs only a saved voucher: the sales screen prints through its own buttons
            // and keeps CanPrint off.
            if (Id == null)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            Action<string, string, EventHandler<PrintEventArgs>> add = (text, prompt, handler) =>
            {
                if (handler != null)
                    menu.Items.Add(text, null, (s, e) => Send(text, prompt, handler));
            };
            add("WhatsApp", "Mobile number", WhatsAppClickEvent);
            add("SMS", "Mobile number", SMSClickEvent);
            add("Email", "E-mail address", EmailClickEvent);
            menu.Show(lblSend, new Point(0, lblSend.Height));
        }

        private void Send(string option, string prompt, EventHandler<PrintEventArgs> handler)
        {
            EmailSMSWhatsAppOptionSelectedEvent?.Invoke(this, new PrintEventArgs { Id = option });
            using (Form dialog = new Form { Text = option, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ClientSize = new Size(300, 70) })
            {
                System.Windows.Forms.TextBox txtRecipient = new System.Windows.Forms.TextBox { Location = new Point(110, 10), Width = 180 };
                Button ok = new Button { Text = "Send", DialogResult = DialogResult.OK, Location = new Point(215, 38) };
                dialog.Controls.AddRange(new Control[] { new Label { Text = prompt, Location = new Point(8, 13), AutoSize = true }, txtRecipient, ok });
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    handler(this, new PrintEventArgs { Id = txtRecipient.Text.Trim() });
            }
        }

        /// <summary>
        /// Ctrl+N shows the calculator in the top left third of the window; again (or Esc) hides it.
        /// </summary>
        private void ShowCalculator()
        {
            if (pnlCalculator != null && pnlCalculator.Visible)
            {
                pnlCalculator.Visible = false;
                DonotCloseOnEscape = false;
                if (previousActiveControl != null)
                    previousActiveControl.Focus();
                return;
            }
            if (pnlCalculator == null)
            {
                pnlCalculator = new NormalPanel { BorderStyle = BorderStyle.FixedSingle, Height = Math.Max(120, Height / 3) };
                calculatorControl = new ctlCalculator { Dock = DockStyle.Fill };
                pnlCalculator.Controls.Add(calculatorControl);
                Controls.Add(pnlCalculator);
            }
            pnlCalculator.Width = Math.Max(200, Width / 3);
            pnlCalculator.Location = new Point(0, 40);
            DonotCloseOnEscape = true;
            previousActiveControl = GetActiveControl();
            pnlCalculator.Visible = true;
            pnlCalculator.BringToFront();
            calculatorControl.SetFocus();
        }

        #endregion
    }
}
