// The host window of every screen: inline messages and yes/no prompts, a wait and progress
// indicator, popups over the window, date and date-range pickers, input validation, Esc handling,
// and the company/year switch.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Core.CustomControls.Classes;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CustomControls;
using RenneLia.EventArguments;

namespace RenneLia
{
    public class BaseWindow : Form
    {
        private NormalPanel pnlMessage;
        private BoldLabel lblMessageTitle;
        private NormalLabel lblMessageText;
        private NormalPanel pnlWait;
        private NormalLabel lblWait;
        private NormalProgressBar progressWait;
        private Timer timerHideProgress;
        /// <summary>
        /// The control the visible message was placed next to, or null for the foot status line;
        /// HideMessage(Control) compares against it.
        /// </summary>
        private Control messageAnchor;
        /// <summary>
        /// The one popup shown at a time and the control it was placed under, so the focus can
        /// return there when it hides.
        /// </summary>
        private Control currentPopup;
        private Control popupAnchor;
        /// <summary>
        /// The yes/no prompt still waiting for an answer; Escape answers it No and a new prompt
        /// answers it Cancel.
        /// </summary>
        private ctlMessageYesNo activeConfirmation;
        private List<SpeechWordEntity> speechCommands;

        public event EventHandler<WindowCloseEventArgs> FormClosedCompleted;
        public event EventHandler<WindowCloseEventArgs> MessageYesNoClosedCompleted;
        public event EventHandler<FilterDateRangeEventArgs> OnDateRangeChange;
        public event EventHandler<SpeechCommandEventArgs> OnSpeaking;
        public event EventHandler OnSpeakingON;

        public BaseWindow()
        {
            // KeyPreview lets the window's key events see keys before the focused control does.
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterScreen;
            // Without a working date in GlobalVariables the machine's date is used; the range runs
            // from the year start, or that date when no year is set, up to it.
            DateTime today = GlobalVariables.CurrentDate == default(DateTime) ? DateTime.Today : GlobalVariables.CurrentDate;
            StartDate = GlobalVariables.YearStartDate == default(DateTime) ? today : GlobalVariables.YearStartDate;
            EndDate = today;
        }

        #region Properties

        /// <summary>
        /// DoNotHidePopup keeps a popup open when the focus leaves it; DonotCloseOnEscape stops
        /// Escape from closing the window once nothing else is open.
        /// </summary>
        public bool DoNotHidePopup { get; set; }
        public bool DonotCloseOnEscape { get; set; }
        /// <summary>
        /// DonotConfirmForClose makes Escape close at once without the yes/no prompt.
        /// </summary>
        public bool DonotConfirmForClose { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public IdValue Id { get; set; }
        public bool IsBusyToLoadCompany { get; set; }
        public bool IsConnectionStringFound { get; set; }
        public bool ShowSpeechRecogniser { get; set; }

        #endregion

        #region Messages

        /// <summary>
        /// A status line at the foot of the window.
        /// </summary>
        public void ShowMessage(string message)
        {
            // A null anchor puts the message at the bottom left as a status line.
            ShowMessageCore(null, string.Empty, message, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A message shown next to the control it is about (or at the top when control is null or the
        /// window itself); Esc or a click hides it.
        /// </summary>
        public void ShowMessage(Control control, string title, string message, MessageBoxIcon icon)
        {
            // The window itself is passed when control is null, so only the one-argument overload
            // gives the status line.
            ShowMessageCore(control ?? this, title, message, icon);
        }

        private void ShowMessageCore(Control anchor, string title, string message, MessageBoxIcon icon)
        {
            // The panel and its labels are built once, on the first message, and reused
            // afterwards.
            if (pnlMessage == null)
            {
                pnlMessage = new NormalPanel { BorderStyle = BorderStyle.FixedSingle, Visible = false };
                lblMessageTitle = new BoldLabel { AutoSize = false };
                lblMessageText = new NormalLabel { AutoSize = false };
                pnlMessage.Controls.Add(lblMessageTitle);
                pnlMessage.Controls.Add(lblMessageText);
                EventHandler hide = (s, e) => HideMessage();
                pnlMessage.Click += hide;
                lblMessageTitle.Click += hide;
                lblMessageText.Click += hide;
                Controls.Add(pnlMessage);
            }
            // Error shows pink, Warning yellow, Question blue and every other icon green.
            pnlMessage.BackColor = icon == MessageBoxIcon.Error ? Color.MistyRose
                : icon == MessageBoxIcon.Warning ? Color.LightYellow
                : icon == MessageBoxIcon.Question ? Color.AliceBlue : Color.Honeydew;
            // The panel is 20 pixels narrower than the window but kept between 200 and 520: a
            // 300-wide window gives 280, a 1000-wide one 520, a 150-wide one 200.
            int maxWidth = Math.Max(200, Math.Min(520, ClientSize.Width - 20));
            lblMessageTitle.Text = title ?? string.Empty;
            bool hasTitle = !string.IsNullOrEmpty(title);
            lblMessageTitle.Visible = hasTitle;
            lblMessageText.Text = message ?? string.Empty;
            Size titleSize = hasTitle ? TextRenderer.MeasureText(lblMessageTitle.Text, lblMessageTitle.Font) : Size.Empty;
            // The text wraps at 16 pixels less than that width, and its measured height sets the
            // label's height.
            Size textSize = TextRenderer.MeasureText(lblMessageText.Text, lblMessageText.Font, new Size(maxWidth - 16, 0), TextFormatFlags.WordBreak);
            lblMessageTitle.Bounds = new Rectangle(6, 6, titleSize.Width + 4, titleSize.Height);
            lblMessageText.Bounds = new Rectangle(6, hasTitle ? titleSize.Height + 10 : 6, Math.Min(maxWidth - 12, textSize.Width + 4), textSize.Height + 2);
            // The panel fits the wider of title and text plus margins, capped at the maximum
            // width, and ends 8 pixels below the text.
            pnlMessage.Size = new Size(Math.Min(maxWidth, Math.Max(titleSize.Width, textSize.Width) + 18), lblMessageText.Bottom + 8);
            messageAnchor = anchor;
            pnlMessage.Location = anchor == null
                ? new Point(4, Math.Max(0, ClientSize.Height - pnlMessage.Height - 4))
                : PlaceNear(anchor, pnlMessage.Size);
            pnlMessage.Visible = true;
            pnlMessage.BringToFront();
            // Refresh paints the panel at once, before the caller's work on the same thread
            // carries on.
            pnlMessage.Refresh();
        }

        public void HideMessage()
        {
            if (pnlMessage != null)
                pnlMessage.Visible = false;
        }

        /// <summary>
        /// Hides the message shown next to control, once that control is put right.
        /// </summary>
        internal void HideMessage(Control control)
        {
            // A message shown next to any other control stays up.
            if (messageAnchor == control)
                HideMessage();
        }

        /// <summary>
        /// Asks a yes/no question next to control without blocking; the answer comes through the
        /// returned control's MessageClose and through MessageYesNoClosedCompleted (sent by control).
        /// </summary>
        public ctlMessageYesNo ShowConfirmationMessage(Control control, string title, string message)
        {
            // Only one prompt is live; one still open is answered Cancel before the new one is
            // shown.
            if (activeConfirmation != null)
                activeConfirmation.Answer(DialogResult.Cancel);
            // The control focused now gets the focus back once the prompt is answered.
            Control focusBack = GetActiveControl();
            ctlMessageYesNo box = new ctlMessageYesNo();
            box.SetContent(title, message, MessageBoxButtons.YesNo);
            Controls.Add(box);
            box.Location = PlaceNear(control ?? this, box.Size);
            box.BringToFront();
            activeConfirmation = box;
            box.MessageClose += (s, e) =>
            {
                // An older box closing late does not clear the newer prompt.
                if (activeConfirmation == box)
                    activeConfirmation = null;
                box.Visible = false;
                // Removal and disposal wait until the box's own close event has finished running.
                BeginInvoke(new Action(() => { Controls.Remove(box); box.Dispose(); }));
                if (focusBack != null && focusBack.CanFocus)
                    focusBack.Focus();
                // The sender is the control the prompt was about, so a handler can tell which
                // question was answered.
                MessageYesNoClosedCompleted?.Invoke(control ?? this, new WindowCloseEventArgs { Form = this, Id = Id, Result = e.Result });
            };
            box.FocusDefaultButton();
            return box;
        }

        public void ShowHelp(string topic)
        {
            ShowMessage(this, "Help", string.IsNullOrEmpty(topic)
                ? "Enter - next field, F2 - new entry for the field, Esc - close the list or the window."
                : topic, MessageBoxIcon.Information);
        }

        #endregion

        #region Wait and progress

        public void ShowWait()
        {
            ShowWaitPanel("Please wait...", -1);
        }

        public void HideWait()
        {
            if (pnlWait != null)
                pnlWait.Visible = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows message and value (0-100) of a long task; at 100 the indicator goes away shortly after.
        /// </summary>
        public virtual void SetProgress(string message, int value)
        {
            // The value is clamped to 0-100: 150 shows 100 and schedules the hide, -5 shows an
            // empty bar; only ShowWait's -1 reaches the marquee.
            ShowWaitPanel(message, Math.Max(0, Math.Min(100, value)));
            if (value >= 100)
            {
                if (timerHideProgress == null)
                {
                    // One timer, made on first use, hides the indicator a second after it reached
                    // 100.
                    timerHideProgress = new Timer { Interval = 1000 };
                    timerHideProgress.Tick += (s, e) => { timerHideProgress.Stop(); HideWait(); };
                }
                timerHideProgress.Start();
            }
        }

        private void ShowWaitPanel(string message, int value)
        {
            if (pnlWait == null)
            {
                pnlWait = new NormalPanel { BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Info, Size = new Size(260, 64), Visible = false };
                lblWait = new NormalLabel { AutoSize = false, Location = new Point(8, 8), Size = new Size(242, 20), TextAlign = ContentAlignment.MiddleCenter };
                progressWait = new NormalProgressBar { Location = new Point(8, 34), Size = new Size(242, 18) };
                pnlWait.Controls.Add(lblWait);
                pnlWait.Controls.Add(progressWait);
                Controls.Add(pnlWait);
            }
            // Any new wait or progress stops a pending hide, so the indicator stays up for the
            // next step.
            if (timerHideProgress != null)
                timerHideProgress.Stop();
            lblWait.Text = message;
            // A negative value means no known progress: a moving marquee and, below, the wait
            // cursor.
            progressWait.Style = value < 0 ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
            if (value >= 0)
                progressWait.Value = value;
            // Centred in the window, never placed past its top-left corner.
            pnlWait.Location = new Point(Math.Max(0, (ClientSize.Width - pnlWait.Width) / 2), Math.Max(0, (ClientSize.Height - pnlWait.Height) / 2));
            pnlWait.Visible = true;
            pnlWait.BringToFront();
            Cursor = value < 0 ? Cursors.WaitCursor : Cursors.Default;
            pnlWait.Refresh();
        }

        #endregion

        #region Popups

        /// <summary>
        /// Hosts popupControl over the window below anchorControl (centred without one); it hides
        /// when it loses the focus unless DoNotHidePopup is set, or on Esc or HidePopup.
        /// </summary>
        public void ShowPopup(Control popupControl, Control anchorControl = null)
        {
            // Only one popup is open at a time; showing another hides the current one first, while
            // showing the same one again just moves it.
            if (currentPopup != null && currentPopup != popupControl)
                HidePopup();
            // A control is added and given the Leave handler only the first time, since HidePopup
            // only hides it and it stays a child of the window.
            if (popupControl.Parent != this)
            {
                Controls.Add(popupControl);
                popupControl.Leave += Popup_Leave;
            }
            popupControl.Location = anchorControl != null
                ? PlaceNear(anchorControl, popupControl.Size)
                : new Point(Math.Max(0, (ClientSize.Width - popupControl.Width) / 2), Math.Max(0, (ClientSize.Height - popupControl.Height) / 2));
            currentPopup = popupControl;
            popupAnchor = anchorControl;
            popupControl.Visible = true;
            popupControl.BringToFront();
            popupControl.Focus();
            // Moves the focus on to the popup's first tab stop.
            popupControl.SelectNextControl(null, true, true, true, false);
        }

        public void HidePopup()
        {
            if (currentPopup == null)
                return;
            currentPopup.Visible = false;
            currentPopup = null;
            // The focus returns to the anchor, so typing carries on in the field the popup was
            // opened from.
            if (popupAnchor != null && popupAnchor.CanFocus)
                popupAnchor.Focus();
            popupAnchor = null;
        }

        private void Popup_Leave(object sender, EventArgs e)
        {
            // The check waits until the focus change is complete, so the popup stays when the
            // focus is still inside it, and a popup replaced meanwhile is left alone.
            BeginInvoke(new Action(() =>
            {
                if (!DoNotHidePopup && currentPopup == sender && !currentPopup.ContainsFocus)
                    HidePopup();
            }));
        }

        /// <summary>
        /// A place for a box of the given size just below anchor, kept inside the window.
        /// </summary>
        private Point PlaceNear(Control anchor, Size size)
        {
            // The window itself, or an anchor without a handle, gives a centred spot 40 pixels
            // from the top; otherwise the spot is 2 pixels under the anchor, in window
            // coordinates.
            Point point = anchor == this || !anchor.IsHandleCreated
                ? new Point((ClientSize.Width - size.Width) / 2, 40)
                : PointToClient(anchor.PointToScreen(new Point(0, anchor.Height + 2)));
            // A box that would run off the bottom goes above the anchor: anchor top 300, height
            // 20, box 100, window 380 gives 322 below, too low, so 300 - 100 - 2 = 198.
            if (point.Y + size.Height > ClientSize.Height && anchor != this && anchor.IsHandleCreated)
                point.Y = PointToClient(anchor.PointToScreen(Point.Empty)).Y - size.Height - 2;
            // The box is then pushed back inside the window on both axes; when it is larger than
            // the window, its top-left corner wins.
            return new Point(Math.Max(0, Math.Min(point.X, ClientSize.Width - size.Width)), Math.Max(0, Math.Min(point.Y, ClientSize.Height - size.Height)));
        }

        #endregion

        #region Dates

        /// <summary>
        /// Asks for one date (StartDate) and reports it through OnDateRangeChange.
        /// </summary>
        public void ShowDate()
        {
            // The picker starts at StartDate.
            DateTime[] dates = AskDates("Select Date", StartDate);
            if (dates != null)
                ApplyDateRange(dates[0], dates[0]);
        }

        /// <summary>
        /// Asks for a from/to range and reports it through OnDateRangeChange.
        /// </summary>
        public void ShowDateRange()
        {
            DateTime[] dates = AskDates("Select Date Range", StartDate, EndDate);
            if (dates == null)
                return;
            // A reversed range is refused with a warning and the current range stays.
            if (dates[0] > dates[1])
                ShowMessage(this, "Date Range", "The from date must not be after the to date.", MessageBoxIcon.Warning);
            else
                ApplyDateRange(dates[0], dates[1]);
        }

        private void ApplyDateRange(DateTime start, DateTime end)
        {
            DateTime oldStart = StartDate, oldEnd = EndDate;
            // The new range is set before the event, so handlers reading StartDate and EndDate see
            // it.
            StartDate = start;
            EndDate = end;
            try
            {
                OnDateRangeChange?.Invoke(this, new FilterDateRangeEventArgs { StartDate = start, EndDate = end });
            }
            catch (Exception ex)
            {
                // A handler throws to refuse the range; the old one stays.
                StartDate = oldStart;
                EndDate = oldEnd;
                ShowMessage(this, "Date Range", ex.Message, MessageBoxIcon.Warning);
            }
        }

        private DateTime[] AskDates(string title, params DateTime[] dates)
        {
            // The pickers use the business date format, or dd/MM/yyyy when none is set.
            string format = SettingVariables.Business != null && !string.IsNullOrEmpty(SettingVariables.Business.DateFormat) ? SettingVariables.Business.DateFormat : "dd/MM/yyyy";
            // The dialog grows by 30 pixels per date: 80 high for one date, 110 for a range.
            using (Form dialog = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ClientSize = new Size(260, 50 + 30 * dates.Length) })
            {
                DateTimePicker[] pickers = new DateTimePicker[dates.Length];
                for (int i = 0; i < dates.Length; i++)
                {
                    dialog.Controls.Add(new Label { Text = dates.Length == 1 ? "Date" : i == 0 ? "From" : "To", Location = new Point(10, 14 + 30 * i), AutoSize = true });
                    pickers[i] = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = format, Location = new Point(60, 10 + 30 * i), Width = 185 };
                    // A date earlier than the picker's MinDate, such as an unset DateTime, becomes
                    // today, since the picker does not accept it.
                    pickers[i].Value = dates[i] < pickers[i].MinDate ? DateTime.Today : dates[i];
                    dialog.Controls.Add(pickers[i]);
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(90, 14 + 30 * dates.Length) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(170, 14 + 30 * dates.Length), Width = 75 };
                dialog.Controls.Add(ok);
                dialog.Controls.Add(cancel);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                // Cancel or closing the dialog gives null, and the callers then change nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return null;
                // Times are dropped, so the dates are whole days, in the same order as passed in.
                return pickers.Select(p => p.Value.Date).ToArray();
            }
        }

        #endregion

        #region Input, keys and closing

        /// <summary>
        /// Checks every visible, enabled ctlGistTextBox in container (the whole window when null) in
        /// tab order; the first invalid one gets the focus and its message: the screens stop their save
        /// on false (most pass false for showMessage), so the message says which field is wanted.
        /// </summary>
        public bool ValidateInput(Control container = null, bool showMessage = true)
        {
            // A single ctlGistTextBox passed as container is checked on its own; otherwise boxes
            // are gathered from the container's children.
            IEnumerable<ctlGistTextBox> boxes = container is ctlGistTextBox ? new[] { (ctlGistTextBox)container } : InputBoxes(container ?? this);
            foreach (ctlGistTextBox box in boxes)
            {
                // Hidden or disabled boxes and cells of grid rows not in use are skipped;
                // IsValid(true) decides, and the first failure ends the check.
                if (box.Visible && box.Enabled && (box.ParentGrid == null || IsRowInUse(box)) && !box.IsValid(true))
                {
                    box.SetFocus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A grid cell's row is in use when its first cell (the product or account) is filled; the
        /// grid's empty new row is not checked.
        /// </summary>
        private static bool IsRowInUse(ctlGistTextBox cell)
        {
            // The row's first cell is found among the cell's siblings by ColumnIndex 0.
            return cell.Parent.Controls.OfType<ctlGistTextBox>().First(c => c.ColumnIndex == 0).Text.Trim().Length > 0;
        }

        private static IEnumerable<ctlGistTextBox> InputBoxes(Control container)
        {
            // Children are walked in TabIndex order at each level and a container's boxes come
            // where the container sits, so the order follows tabbing; nothing inside a
            // ctlGistTextBox is searched.
            foreach (Control child in container.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (child is ctlGistTextBox)
                    yield return (ctlGistTextBox)child;
                else
                    foreach (ctlGistTextBox box in InputBoxes(child))
                        yield return box;
            }
        }

        /// <summary>
        /// The innermost focused control, looking through nested user controls.
        /// </summary>
        public Control GetActiveControl()
        {
            Control control = ActiveControl;
            // User controls are ContainerControls, so the walk goes down until a control has no
            // active child.
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                control = ((ContainerControl)control).ActiveControl;
            return control;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc closes what is open on top first: a prompt, a popup, a message; then the window.
            if (keyData == Keys.Escape)
            {
                if (activeConfirmation != null)
                {
                    activeConfirmation.Answer(DialogResult.No);
                    // Returning true marks Escape handled, so the focused control does not also
                    // get it.
                    return true;
                }
                if (currentPopup != null && currentPopup.Visible)
                {
                    HidePopup();
                    return true;
                }
                if (pnlMessage != null && pnlMessage.Visible)
                {
                    HideMessage();
                    return true;
                }
                if (!DonotCloseOnEscape)
                {
                    CloseWithConfirmation();
                    return true;
                }
            }
            // With DonotCloseOnEscape and nothing open, Escape goes on to normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void CloseWithConfirmation()
        {
            if (DonotConfirmForClose)
            {
                Close();
                return;
            }
            ShowConfirmationMessage(this, "Close", "Do you want to close this window?").MessageClose += (s, e) =>
            {
                // The close waits until the prompt's handler has run; No, Cancel or a prompt
                // replaced by another leave the window open.
                if (e.Result == DialogResult.Yes || e.Result == DialogResult.OK)
                    BeginInvoke(new Action(Close));
            };
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Listeners get this window, its Id and its DialogResult once the close has completed.
            FormClosedCompleted?.Invoke(this, new WindowCloseEventArgs { Form = this, Id = Id, Result = DialogResult });
        }

        #endregion

        #region Company, year and speech

        /// <summary>
        /// Makes businessId and the given financial year the working company and year for every
        /// screen (GlobalVariables and SettingVariables.Business), and this window's date range the year.
        /// </summary>
        public void ResetGlobalVariableForBusinessAndYear(Guid businessId, int countryId, string businessName, Guid yearId, DateTime yearStartDate, DateTime yearEndDate, bool isYearClosed, object businessGroupSharing = null)
        {
            GlobalVariables.BusinessId = businessId;
            // The country id is kept as a short in GlobalVariables.
            GlobalVariables.CountryId = (short)countryId;
            GlobalVariables.BusinessName = businessName;
            GlobalVariables.YearId = yearId;
            GlobalVariables.YearStartDate = yearStartDate;
            GlobalVariables.YearEndDate = yearEndDate;
            GlobalVariables.IsClosedYear = isYearClosed;
            // The financial year reads as the start year, a dash and the end year's last two
            // digits.
            GlobalVariables.FinancialYear = string.Format("{0}-{1}", yearStartDate.Year, yearEndDate.ToString("yy"));
            // A BusinessGroupSharing passed in replaces the current one; otherwise the current one
            // is kept, and a default one is made only when there is none.
            if (businessGroupSharing is BusinessGroupSharing)
                GlobalVariables.BusinessGroupSharing = (BusinessGroupSharing)businessGroupSharing;
            else if (GlobalVariables.BusinessGroupSharing == null)
                GlobalVariables.BusinessGroupSharing = new BusinessGroupSharing();
            // The working date stays inside the selected year.
            DateTime today = GlobalVariables.CurrentDate == default(DateTime) ? DateTime.Today : GlobalVariables.CurrentDate;
            // A working date before the year becomes its first day, and one after it becomes its
            // last day.
            GlobalVariables.CurrentDate = today < yearStartDate ? yearStartDate : today > yearEndDate ? yearEndDate : today;
            SettingVariables.Business.BusinessId = businessId;
            SettingVariables.Business.CountryId = countryId;
            SettingVariables.Business.BusinessDetail.BusinessName = businessName;
            StartDate = yearStartDate;
            // This window's range becomes the year's start up to the clamped working date.
            EndDate = GlobalVariables.CurrentDate;
            // This window is told first, then every other open window.
            OnBusinessAndYearChanged();
            // Every other open window (the home screen, the menus) follows the new company and year.
            foreach (BaseWindow window in Application.OpenForms.OfType<BaseWindow>().Where(w => w != this).ToList())
                window.OnBusinessAndYearChanged();
        }

        /// <summary>
        /// An empty hook; being internal virtual, it can only be overridden by windows that see
        /// this assembly's internal members.
        /// </summary>
        internal virtual void OnBusinessAndYearChanged()
        {
        }

        /// <summary>
        /// Keeps the phrases a speech recogniser would listen for; no recogniser runs under Mono, so
        /// OnSpeaking is never raised here.
        /// </summary>
        public void LoadSpeechGrammarAndCommands(List<SpeechWordEntity> commands)
        {
            speechCommands = commands;
        }

        #endregion
    }
}
