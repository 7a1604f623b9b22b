// The input box of every entry screen: a text box (DevAgeTextBox, so grid editors can host it) that
// knows its kind of value (text, decimal, date, Dr/Cr, Yes/No ...), validates and formats it, and
// drops down a lookup list the user picks from.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevAge.Windows.Forms;
using RenneLia.BaseForm;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.Enums;
using RenneLia.EventArguments;

namespace RenneLia.CustomControls
{
    public partial class ctlGistTextBox : DevAgeTextBox
    {
        /// <summary>
        /// The text box that takes the input; this control itself.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxInput;

        /// <summary>
        /// A grey caption added as a child of the box. UpdateCue shows it only while the box is
        /// empty and unfocused, and a mouse-down on it focuses the box, so the caption never blocks
        /// typing.
        /// </summary>
        private readonly Label cueLabel;
        private ToolTip toolTip;
        /// <summary>
        /// A list created on the form the first time ShowList runs without a ListviewControl. It is
        /// then kept and moved under the box each time it opens.
        /// </summary>
        private GistListViewWithActionBar ownList;
        /// <summary>
        /// The unfiltered rows of the lookup. FillList copies the rows that match the typed text
        /// into the visible list, so this set stays whole for the next filter. Null means the box
        /// has no rows of its own.
        /// </summary>
        private List<ListViewItem> listItems;
        /// <summary>
        /// The text at Enter. Leave compares the formatted text with it to fill IsValueChanged.
        /// </summary>
        private string textOnEnter;
        /// <summary>
        /// Set once a key reaches the box, and cleared on Leave and after a pick. Only while it is
        /// set do text changes clear SelectedId and open a filtered list, so text set from code
        /// leaves both alone.
        /// </summary>
        private bool typing;
        private string label;
        private bool showLabel;

        public event EventHandler Load;
        public event EventHandler<ListAfterSelectEventArgs> AfterSelect;
        public event EventHandler<TextValueAfterValidateEventArgs> AfterValueChanged;
        public event EventHandler<TextBoxOnFocusEventArgs> OnFocus;
        public event EventHandler<PreviewKeyDownEventArgs> OnKeyPreview;
        /// <summary>
        /// Raised from the Leave handler after formatting, for every leave, whether the value is
        /// valid or not.
        /// </summary>
        public new event EventHandler<TextBoxOnLeaveEventArgs> OnLeave;
        public event EventHandler<TextValueChangedEventArgs> TextBoxValueChanged;
        /// <summary>
        /// Raised at the end of ShowList, once the list is filled, shown and has a row selected.
        /// </summary>
        internal event EventHandler<ListAfterShowEventArgs> ListAfterShow;

        public ctlGistTextBox()
        {
            // textBoxInput refers to this very control, so calls made through it act on this box.
            textBoxInput = this;
            cueLabel = new Label { AutoSize = true, ForeColor = Color.Gray, Location = new Point(1, 0), Visible = false, Cursor = Cursors.IBeam };
            // On mouse-down: a quick click under Mono may raise no Click on the label.
            cueLabel.MouseDown += (s, e) => Focus();
            Controls.Add(cueLabel);
            Enter += GistTextBox_Enter;
            Leave += GistTextBox_Leave;
            PreviewKeyDown += (s, e) => OnKeyPreview?.Invoke(this, e);
        }

        #region Properties

        public decimal ActualValue { get; set; }
        public bool AddEndOfList { get; set; }
        public int ColumnIndex { get; set; }
        public string ColumnName { get; set; }
        public bool ControlInGrid { get; set; }
        public int DealPart1 { get; set; }
        public int DealPart2 { get; set; }
        /// <summary>
        /// With a shared ListviewControl that already holds items, ShowList leaves those items in
        /// place instead of refilling from listItems. The box's own list is refilled either way.
        /// </summary>
        public bool DoNotClearListViewItems { get; set; }
        public ctlGistTextBoxEnums.F2TypeEnum F2TypeEnum { get; set; }
        public bool IsAllowNegativeValue { get; set; }
        public bool IsBooleanValue { get; set; }
        public bool IsDate { get; set; }
        public bool IsDeal { get; set; }
        public bool IsDrCr { get; set; }
        public bool IsEmailField { get; set; }
        public bool IsExpDate { get; set; }
        /// <summary>
        /// OnCreateControl gives such a box the focus once it is created, unless it sits in a grid.
        /// </summary>
        public bool IsFirstObject { get; set; }
        public bool IsNotValidateFinancialYear { get; set; }
        public bool IsNumericOnlyField { get; set; }
        public bool IsSpecialCharsNotAllowed { get; set; }
        public bool IsURLField { get; set; }
        /// <summary>
        /// Written by each IsValid call: true when the last check passed or validation was off.
        /// </summary>
        public bool IsValidControl { get; set; }
        /// <summary>
        /// Keeps the list open after a pick and when the focus leaves the box.
        /// </summary>
        public bool KeepListVisible { get; set; }
        public List<ListDataSourceHeader> ListDataHeaders { get; set; }
        public string ListDataIdField { get; set; }
        public GistListViewWithActionBar ListviewControl { get; set; }
        public int ListviewControlHeight { get; set; }
        public int ListviewControlWidth { get; set; }
        public bool ListviewOnFocus { get; set; }
        /// <summary>
        /// Where Enter sends the focus when that control can take it; otherwise the form's next tab
        /// stop gets it.
        /// </summary>
        public Control NextFocusControl { get; set; }
        public bool NoProperCasing { get; set; }
        public GistGrid ParentGrid { get; set; }
        public bool PutCursorToEndOnfocus { get; set; }
        /// <summary>
        /// Text that replaces a space typed over the whole text. This includes an empty box, since
        /// the selection length and the text length are then both 0.
        /// </summary>
        public string ReplacementValueOfSpaceKey { get; set; }
        public bool RequiredField { get; set; }
        public int RowIndex { get; set; }
        public bool SearchByCode { get; set; }
        public string SearchCode { get; set; }
        public object SelectedId { get; set; }
        public bool ShowListviewActualSize { get; set; }
        /// <summary>
        /// Enter still formats and validates the value but leaves the focus where it is.
        /// </summary>
        public bool StopEnterKey { get; set; }
        public bool SupressValidation { get; set; }
        public string ToolTipOnFocus { get; set; }
        /// <summary>
        /// The accepted entries, compared ignoring case; null or an empty list allows any value.
        /// </summary>
        public List<string> ValidValue { get; set; }

        /// <summary>
        /// The field's caption: shown greyed inside the empty box when ShowLabel is set, and used in
        /// validation messages.
        /// </summary>
        public string Label
        {
            get { return label; }
            // Setting the caption also refreshes the cue, so an empty box shows the new text at
            // once.
            set { label = value; cueLabel.Text = value; UpdateCue(); }
        }

        public bool ShowLabel
        {
            get { return showLabel; }
            set { showLabel = value; UpdateCue(); }
        }

        /// <summary>
        /// Rows for the lookup list; ListDataHeaders names the columns, the primary (or
        /// ListDataIdField) column gives each row's key.
        /// </summary>
        public List<ListDataSourceValue> ListDataRows
        {
            get { return listDataRows; }
            set
            {
                listDataRows = value;
                // Items are built only for a non-null value; setting null keeps the old listItems.
                if (value != null)
                    ItemsFromRows();
            }
        }
        private List<ListDataSourceValue> listDataRows;

        /// <summary>
        /// The list's items from ListDataRows; again when the list opens, as callers add the rows
        /// (and headers) after setting them.
        /// </summary>
        private void ItemsFromRows()
        {
            // The key column is the first header, in list order, that is either marked primary or
            // named by ListDataIdField. When no header fits, every row's Tag stays null.
            ListDataSourceHeader idHeader = ListDataHeaders?.FirstOrDefault(h => h.IsPrimaryField || h.ColumnName == ListDataIdField);
            List<ListDataSourceHeader> shown = DisplayedHeaders();
            listItems = new List<ListViewItem>();
            foreach (ListDataSourceValue row in listDataRows)
            {
                // A missing Values, header name or key reads as an empty cell rather than failing.
                Func<string, string> cell = name => row.Values != null && name != null && row.Values.ContainsKey(name) ? row.Values[name] : string.Empty;
                // The first displayed column becomes the item text, which the filter and the text
                // search use; the other columns become sub-items in header order.
                ListViewItem item = new ListViewItem(shown.Count > 0 ? cell(shown[0].ColumnName) : string.Empty);
                foreach (ListDataSourceHeader header in shown.Skip(1))
                    item.SubItems.Add(cell(header.ColumnName));
                // The key is read even when its column is hidden. It is the cell text, so
                // SelectedId later holds a string.
                item.Tag = idHeader != null ? cell(idHeader.ColumnName) : null;
                listItems.Add(item);
            }
        }

        public decimal TextBoxDecimal
        {
            // Empty or unparsable text reads as 0.
            get { decimal value; return TryParseDecimal(Text, out value) ? value : 0; }
            set
            {
                // A zero is written only into a numeric-only box. Anywhere else it leaves the
                // current text untouched, so a blank optional field stays blank instead of showing
                // 0.
                if (value != 0 || IsNumericOnlyField)
                    Text = FormatDecimal(value);
            }
        }

        public short TextBoxShort
        {
            // Text that is not a whole number, or lies outside the short range, reads as 0.
            get { short value; return short.TryParse(Text.Trim(), out value) ? value : (short)0; }
            set { Text = value.ToString(); }
        }

        public DateTime? TextBoxDate
        {
            // Null unless the text matches one of the formats TryParseDate tries.
            get { DateTime value; return TryParseDate(Text, out value) ? value : (DateTime?)null; }
            set
            {
                // A null value clears the text only in a date box; other boxes keep their text.
                if (value.HasValue)
                    Text = value.Value.ToString(DateFormat);
                else if (IsDate)
                    Text = string.Empty;
            }
        }

        /// <summary>
        /// An expiry date typed as month and year (MM/yy), the first day of that month, or as a full
        /// date (a date cell's).
        /// </summary>
        public DateTime? TextBoxExpDateFormat
        {
            get
            {
                DateTime value;
                // The month-and-year forms are tried first and give day 1 of that month. Only if
                // none fits is the text read as a full date, which keeps its day. Two-digit years
                // follow the invariant calendar's century rule.
                return DateTime.TryParseExact(Text.Trim(), new[] { "MM/yy", "M/yy", "MM/yyyy", "M/yyyy", "MMyy", "MM-yy", "MM-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) || TryParseDate(Text, out value) ? value : (DateTime?)null;
            }
            set
            {
                if (value.HasValue)
                    Text = value.Value.ToString("MM/yy", CultureInfo.InvariantCulture);
                else if (IsExpDate)
                    Text = string.Empty;
            }
        }

        public AmountTypeEnum TextBoxDrCr
        {
            // Only a leading c or C means Cr; any other text, including empty text, reads as Dr.
            get { return Text.Trim().StartsWith("c", StringComparison.OrdinalIgnoreCase) ? AmountTypeEnum.Cr : AmountTypeEnum.Dr; }
            set
            {
                if (IsDrCr)
                    Text = value.ToString();
            }
        }

        public bool TextBoxBoolean
        {
            get
            {
                string text = Text.Trim().ToLowerInvariant();
                // Only these four spellings read as true; No, n, false, empty text and anything
                // else read as false.
                return text == "yes" || text == "y" || text == "true" || text == "1";
            }
            set
            {
                if (IsBooleanValue)
                    Text = value ? "Yes" : "No";
            }
        }

        private static string DateFormat
        {
            get
            {
                // The business date format, or dd/MM/yyyy when none is set. TryParseDate tries it
                // before its fixed formats, and every date is written back in it.
                string format = SettingVariables.Business != null ? SettingVariables.Business.DateFormat : null;
                return string.IsNullOrEmpty(format) ? "dd/MM/yyyy" : format;
            }
        }

        private GistListViewWithActionBar CurrentList
        {
            // A ListviewControl given by the host takes precedence over the box's own list.
            get { return ListviewControl ?? ownList; }
        }

        private bool ListVisible
        {
            get
            {
                GistListViewWithActionBar list = CurrentList;
                // A shared list may be open for another box. It counts as open here only while it
                // is visible, placed on a form and owned by this box.
                return list != null && list.Visible && list.Parent != null && list.LookupOwner == this;
            }
        }

        #endregion

        #region Focus, keys and events

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateCue();
            // Load is raised once the control is created, after the cue has been set.
            Load?.Invoke(this, EventArgs.Empty);
            // A first box outside a grid takes the focus through a queued call, so the call runs
            // after creation has finished instead of during it.
            if (IsFirstObject && !ControlInGrid)
                BeginInvoke(new Action(SetFocus));
        }

        public void SetFocus()
        {
            if (CanFocus)
                Focus();
        }

        public void ShowToolTip(string message)
        {
            if (toolTip == null)
                toolTip = new ToolTip();
            // Shown under the box for 3000 ms. One ToolTip is created on first use and reused
            // after that.
            toolTip.Show(message, this, 0, Height, 3000);
        }

        private void GistTextBox_Enter(object sender, EventArgs e)
        {
            textOnEnter = Text;
            // The cue is hidden now because Focused may not yet report the new state.
            UpdateCue(true);
            // Either the caret goes to the end, or the whole text is selected so that typing
            // replaces the value.
            if (PutCursorToEndOnfocus)
                SelectionStart = Text.Length;
            else
                SelectAll();
            if (!string.IsNullOrEmpty(ToolTipOnFocus))
                ShowToolTip(ToolTipOnFocus);
            OnFocus?.Invoke(this, new TextBoxOnFocusEventArgs { TextBox = this });
            // With ListviewOnFocus the list opens unfiltered, because typing is still false at
            // this point.
            if (ListviewOnFocus)
                ShowList();
        }

        private void GistTextBox_Leave(object sender, EventArgs e)
        {
            typing = false;
            // Clicking into the list moves the focus there; the list stays open for that choice.
            GistListViewWithActionBar list = CurrentList;
            // The check is queued so it runs after the focus change. By then list.Focused tells
            // whether the click went into the list.
            if (list != null && !KeepListVisible && IsHandleCreated)
                BeginInvoke(new Action(() => { if (!list.Focused) HideListData(); }));
            // Formatting comes before the checks and the events, so handlers and IsValueChanged
            // see the standard form. For example, a box entered as 5.00 and left as 5 reports a
            // change, because the number is written back as 5.
            FormatValue();
            UpdateCue(false);
            // OnLeave fires on every leave, before the check below decides about
            // AfterValueChanged.
            OnLeave?.Invoke(this, new TextBoxOnLeaveEventArgs());
            // Values already typed are checked on leaving; a missing required value waits for Enter or save.
            if (Text.Trim().Length == 0 || IsValid(true))
                AfterValueChanged?.Invoke(this, new TextValueAfterValidateEventArgs { ColumnName = ColumnName, RowIndex = RowIndex, TextBoxControl = this, IsValueChanged = Text != textOnEnter });
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateCue();
            if (typing)
            {
                // Typing into a box that has rows, a list control, or a Yes/No or Dr/Cr kind drops
                // the picked key, since the text no longer matches that row. It then reopens the
                // list filtered by the new text.
                if (listItems != null || CurrentList != null || IsBooleanValue || IsDrCr)
                {
                    SelectedId = null;
                    ShowList();
                }
            }
            // Raised on every change, whether typed or set from code.
            TextBoxValueChanged?.Invoke(this, new TextValueChangedEventArgs { ColumnName = ColumnName, TextBoxControl = this });
            // A message about this box goes once the value is put right, so it no longer covers the field below.
            if (ParentGrid == null && FindForm() is BaseWindow && IsValid(false))
                ((BaseWindow)FindForm()).HideMessage(this);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Enter, Up and Down are claimed as input keys so they reach OnKeyDown instead of the
            // form's dialog-key handling.
            if (keyData == Keys.Enter || keyData == Keys.Up || keyData == Keys.Down)
                return true;
            return base.IsInputKey(keyData);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes an open list first, before the window sees it.
            if (keyData == Keys.Escape && ListVisible)
            {
                // Returning true stops the Escape here, so it does not also reach the window.
                HideListData();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A space typed over the whole text puts ReplacementValueOfSpaceKey in its place with
            // the caret at the end, and the space itself is swallowed.
            if (e.KeyChar == ' ' && !string.IsNullOrEmpty(ReplacementValueOfSpaceKey) && SelectionLength == Text.Length)
            {
                Text = ReplacementValueOfSpaceKey;
                SelectionStart = Text.Length;
                e.Handled = true;
                return;
            }
            // Control characters such as Backspace always pass.
            if (!char.IsControl(e.KeyChar))
            {
                // A numeric box takes only digits, point, comma and minus. This filters keys only,
                // so pasted text is caught by validation instead.
                if (IsNumericOnlyField && !char.IsDigit(e.KeyChar) && ".,-".IndexOf(e.KeyChar) < 0)
                {
                    e.Handled = true;
                    return;
                }
                // A date box takes only digits and the separators / - . and space.
                if (IsDate && !char.IsDigit(e.KeyChar) && "/-. ".IndexOf(e.KeyChar) < 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            // Set before base, so the text change that follows this key already counts as typing.
            typing = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            GistListViewWithActionBar list = CurrentList;
            // A SourceGrid editor's KeyDown handler ends the edit on Enter and the arrows: with the
            // list open, Enter picks from it first and the arrows stay in it.
            bool listInGridEditor = ControlInGrid && ParentGrid == null && ListVisible;
            if (listInGridEditor && e.KeyCode == Keys.Enter && list.SelectedItems.Count > 0)
                SelectListItem(list.SelectedItems[0]);
            if (!listInGridEditor || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down))
                base.OnKeyDown(e);
            // A KeyDown handler that set Handled takes over the key entirely.
            if (e.Handled)
                return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    if (ListVisible && list.Items.Count > 0)
                    {
                        // No selection counts as index -1, so Down picks the first row.
                        int index = list.SelectedIndices.Count > 0 ? list.SelectedIndices[0] : -1;
                        // The step is clamped to the list. With 5 rows, Down on index 4 gives 5,
                        // which is held at 4; Up with nothing selected gives -2, which is held at
                        // 0.
                        index = Math.Max(0, Math.Min(list.Items.Count - 1, index + (e.KeyCode == Keys.Down ? 1 : -1)));
                        list.SelectedItems.Clear();
                        list.Items[index].Selected = true;
                        list.Items[index].EnsureVisible();
                        e.Handled = true;
                    }
                    break;
                case Keys.F2:
                    // F2 opens the list when there is one, then passes F2TypeEnum to a
                    // BaseEntryFormWrapper host.
                    if (listItems != null || list != null)
                        ShowList();
                    if (FindForm() is BaseEntryFormWrapper)
                        ((BaseEntryFormWrapper)FindForm()).RaiseAfterF2Selected(F2TypeEnum);
                    break;
                case Keys.Enter:
                    // The key is consumed and its character suppressed, whatever follows.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    if (ListVisible && list.SelectedItems.Count > 0)
                    {
                        SelectListItem(list.SelectedItems[0]);
                        // A handler that moved the focus itself decides where input goes next.
                        if (!Focused)
                            return;
                    }
                    // Enter formats and then validates. An invalid value keeps the focus and shows
                    // its message, and StopEnterKey keeps the focus without one.
                    FormatValue();
                    if (!IsValid(true) || StopEnterKey)
                        return;
                    // A box in a grid moves to the next cell through its grid; any other box goes
                    // to NextFocusControl or the next tab stop.
                    if (ParentGrid != null)
                        ParentGrid.MoveNextCell(this);
                    else
                        MoveNext();
                    break;
            }
        }

        private void MoveNext()
        {
            if (NextFocusControl != null && NextFocusControl.CanFocus)
            {
                NextFocusControl.Focus();
                return;
            }
            Form form = FindForm();
            // Moves forward through tab stops, into nested containers, and wraps at the end.
            if (form != null)
                form.SelectNextControl(this, true, true, true, true);
        }

        private void UpdateCue()
        {
            UpdateCue(Focused);
        }

        // Enter and Leave name the focus: under Mono, Focused still tells the old state while they run.
        private void UpdateCue(bool focused)
        {
            cueLabel.BackColor = BackColor;
            // The cue shows only when ShowLabel is set, a caption exists, the text is empty and
            // the box is unfocused.
            cueLabel.Visible = showLabel && !string.IsNullOrEmpty(label) && Text.Length == 0 && !focused;
        }

        #endregion

        #region Validation and formatting

        public bool IsValid()
        {
            return IsValid(true);
        }

        /// <summary>
        /// Checks the value against the box's rules; the first broken rule is shown when asked.
        /// </summary>
        public bool IsValid(bool showMessage)
        {
            // A suppressed, disabled or read-only box always passes and is marked valid.
            if (SupressValidation || !Enabled || ReadOnly)
                return IsValidControl = true;
            // Messages name the field by its Label, or as "This field" when it has none.
            string error = GetValidationError(Text.Trim(), string.IsNullOrEmpty(label) ? "This field" : label);
            IsValidControl = error == null;
            // Only the first broken rule is reported. With showMessage false the check runs
            // quietly, as OnTextChanged uses it.
            if (error != null && showMessage)
            {
                // The message goes to the grid for a grid cell, to the BaseWindow when the box is
                // hosted in one, and otherwise to a tooltip under the box.
                if (ParentGrid != null)
                    ParentGrid.CellValidationMessage(this, error);
                else if (FindForm() is BaseWindow)
                    ((BaseWindow)FindForm()).ShowMessage(this, string.IsNullOrEmpty(label) ? "Invalid input" : label, error, MessageBoxIcon.Warning);
                else
                    ShowToolTip(error);
            }
            return error == null;
        }

        private string GetValidationError(string text, string name)
        {
            // An empty box is checked only against RequiredField; every other rule applies only to
            // entered text.
            if (text.Length == 0)
                return RequiredField ? string.Format("{0} is required.", name) : null;
            if (IsNumericOnlyField)
            {
                decimal value;
                if (!TryParseDecimal(text, out value))
                    return string.Format("{0} must be a number.", name);
                if (value < 0 && !IsAllowNegativeValue)
                    return string.Format("{0} can not be negative.", name);
            }
            if (IsDate)
            {
                DateTime date;
                if (!TryParseDate(text, out date))
                    return GistResource.InvalidDateValue;
                // The financial-year bound applies only when the year's end is after its start, so
                // an unset year skips it. It compares dates without their time.
                if (!IsNotValidateFinancialYear && GlobalVariables.YearEndDate > GlobalVariables.YearStartDate
                    && (date < GlobalVariables.YearStartDate.Date || date > GlobalVariables.YearEndDate.Date))
                    return string.Format("{0} must be within the financial year {1} to {2}.", name, GlobalVariables.YearStartDate.ToString(DateFormat), GlobalVariables.YearEndDate.ToString(DateFormat));
            }
            // This reads Text again through TextBoxExpDateFormat, so a full date also passes.
            if (IsExpDate && !TextBoxExpDateFormat.HasValue)
                return string.Format("{0} must be a month and year (MM/yy).", name);
            // Accepts d, dr, c or cr in any case; FormatValue then writes Dr or Cr.
            if (IsDrCr && !Regex.IsMatch(text, "^(dr?|cr?)$", RegexOptions.IgnoreCase))
                return string.Format("{0} must be Dr or Cr.", name);
            if (IsBooleanValue && !Regex.IsMatch(text, "^(y|yes|n|no|true|false)$", RegexOptions.IgnoreCase))
                return string.Format("{0} must be Yes or No.", name);
            // A deal is a count, optionally plus a free count: 10, 10+1 and 10 + 1 all pass.
            if (IsDeal && !Regex.IsMatch(text, @"^\d+(\s*\+\s*\d+)?$"))
                return string.Format("{0} must be a deal like 10+1.", name);
            // Only the shape is checked: text without spaces or @ on both sides of a single @,
            // with a dot after it.
            if (IsEmailField && !Regex.IsMatch(text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                return string.Format("{0} must be an e-mail address.", name);
            Uri uri;
            if (IsURLField && !Uri.TryCreate(text.Contains("://") ? text : "http://" + text, UriKind.Absolute, out uri))
                return string.Format("{0} must be a web address.", name);
            // Anything other than letters, digits and white space counts as special, so a hyphen
            // or a full stop fails.
            if (IsSpecialCharsNotAllowed && Regex.IsMatch(text, @"[^\p{L}\p{N}\s]"))
                return string.Format("{0} can not contain special characters.", name);
            // Compared ignoring case; the message lists every allowed value.
            if (ValidValue != null && ValidValue.Count > 0 && !ValidValue.Any(v => string.Equals(v, text, StringComparison.OrdinalIgnoreCase)))
                return string.Format("{0} must be one of: {1}.", name, string.Join(", ", ValidValue));
            return null;
        }

        /// <summary>
        /// Writes a typed value back in its standard form (number, date, Dr/Cr, Yes/No, proper case).
        /// </summary>
        private void FormatValue()
        {
            string text = Text.Trim();
            // Empty text is left as it is.
            if (text.Length == 0)
                return;
            decimal number;
            DateTime date;
            // The first kind whose text parses decides the written form. Text that does not parse
            // stays as typed, for IsValid to report.
            if (IsNumericOnlyField && TryParseDecimal(text, out number))
                Text = FormatDecimal(number);
            else if (IsDate && TryParseDate(text, out date))
                Text = date.ToString(DateFormat);
            else if (IsExpDate && TextBoxExpDateFormat.HasValue)
                Text = TextBoxExpDateFormat.Value.ToString("MM/yy", CultureInfo.InvariantCulture);
            else if (IsDrCr && Regex.IsMatch(text, "^(dr?|cr?)$", RegexOptions.IgnoreCase))
                Text = TextBoxDrCr.ToString();
            else if (IsBooleanValue && Regex.IsMatch(text, "^(y|yes|n|no|true|false)$", RegexOptions.IgnoreCase))
                Text = TextBoxBoolean ? "Yes" : "No";
            else if (IsDeal && Regex.IsMatch(text, @"^\d+(\s*\+\s*\d+)?$"))
            {
                // A deal keeps its text and fills DealPart1 and DealPart2: 10+1 gives 10 and 1,
                // and 10 alone gives 10 and 0.
                string[] parts = text.Split('+');
                DealPart1 = int.Parse(parts[0].Trim());
                DealPart2 = parts.Length > 1 ? int.Parse(parts[1].Trim()) : 0;
            }
            else if (!NoProperCasing && PasswordChar == '\0' && !IsEmailField && !IsURLField && !IsNumericOnlyField && !IsDate && listItems == null && CurrentList == null)
            {
                // Proper case: the first letter of each word is raised, the rest is kept as typed.
                string proper = Regex.Replace(text, @"\b\p{Ll}", m => m.Value.ToUpper());
                // Written only when it differs, so an unchanged value raises no further
                // TextChanged. For example, dark BLUE shirt becomes Dark BLUE Shirt.
                if (proper != Text)
                    Text = proper;
            }
        }

        /// <summary>
        /// A whole number given without decimals (a count, a code, a choice of ValidValue, a value
        /// set from a short or int) stays whole, as its callers parse it; others show two places or more.
        /// </summary>
        private static string FormatDecimal(decimal value)
        {
            // The scale sits in bits 16 to 23 of the fourth GetBits element, and a scale of 0
            // means the value was given without decimals. So 5 shows as 5, 5.0 as 5.00, and
            // 1.23456 as 1.2346, rounded to four places at most.
            bool whole = (decimal.GetBits(value)[3] & 0xFF0000) == 0;
            return value.ToString(whole ? "0" : "0.00##", CultureInfo.CurrentCulture);
        }

        private static bool TryParseDecimal(string text, out decimal value)
        {
            text = (text ?? string.Empty).Trim();
            // The user's culture is tried first and the invariant culture as a fallback.
            // NumberStyles.Number allows a sign, group separators and a decimal point.
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        private static bool TryParseDate(string text, out DateTime value)
        {
            text = (text ?? string.Empty).Trim();
            // The business format comes first, then fixed day-first forms with and without
            // separators and year, then forms with a month name, and finally year-month-day. All
            // are read with the invariant culture, so month names are English.
            string[] formats = { DateFormat, "d/M/yyyy", "d-M-yyyy", "d.M.yyyy", "d/M/yy", "d-M-yy", "ddMMyyyy", "ddMMyy", "d/M", "d-M", "dd-MMM-yyyy", "dd MMM yyyy", "yyyy-MM-dd" };
            // AllowWhiteSpaces makes extra spaces around or inside the text not count against a
            // match.
            return DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value);
        }

        #endregion

        #region Lookup list

        /// <summary>
        /// Sets the value as if the user picked it from the list, so AfterSelect handlers run.
        /// </summary>
        public void SelectData(Guid id, string text)
        {
            // The Guid becomes SelectedId and the text is set with no list row, so AfterSelect
            // receives a null ListviewSelectedItem.
            SelectItem(id, text, null);
        }

        public void HideListData()
        {
            GistListViewWithActionBar list = CurrentList;
            // The list is hidden only when it is open for this box, so one box never closes a
            // shared list that another box is using.
            if (ListVisible)
                list.Visible = false;
        }

        /// <summary>
        /// Selects the first list row whose text starts with the box's text (or contains it).
        /// </summary>
        public void FindListItemByText()
        {
            GistListViewWithActionBar list = CurrentList;
            if (list == null || list.Items.Count == 0)
                return;
            string text = Text.Trim();
            // A prefix match is tried first, then a match anywhere, then the first row. An empty
            // box matches the first row by prefix.
            ListViewItem found = list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text.StartsWith(text, StringComparison.OrdinalIgnoreCase))
                ?? list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                ?? list.Items[0];
            list.SelectedItems.Clear();
            found.Selected = true;
            // The row is marked Focused as well as Selected, so keyboard moves inside the list
            // start from it.
            found.Focused = true;
            found.EnsureVisible();
        }

        private void ShowList()
        {
            // Rebuilt on each open, so rows and headers added after ListDataRows was set are
            // included.
            if (listDataRows != null)
                ItemsFromRows();
            // Yes/No and Dr/Cr boxes without rows get two fixed rows, each keyed by its own text.
            if (listItems == null && (IsBooleanValue || IsDrCr))
                listItems = (IsBooleanValue ? new[] { "Yes", "No" } : new[] { "Dr", "Cr" }).Select(t => new ListViewItem(t) { Tag = t }).ToList();
            if (ListviewControl == null && listItems == null)
                return;
            Form form = FindForm();
            if (form == null)
                return;
            GistListViewWithActionBar list = ListviewControl;
            if (list == null)
            {
                if (ownList == null)
                {
                    // Added straight to the form rather than to the box's container, so it can
                    // reach beyond that container; it is placed in form coordinates.
                    ownList = new GistListViewWithActionBar { Visible = false };
                    form.Controls.Add(ownList);
                }
                list = ownList;
                // The width is ListviewControlWidth, or else the box's width but at least 250. The
                // height is ListviewControlHeight, or else 200.
                list.Size = new Size(ListviewControlWidth > 0 ? ListviewControlWidth : Math.Max(Width, 250), ListviewControlHeight > 0 ? ListviewControlHeight : 200);
                Point below = form.PointToClient(PointToScreen(new Point(0, Height)));
                // When the list would run past the form's bottom, it goes above the box instead.
                // For a box 20 high ending at 300 on a form 400 high, a list 200 high is placed at
                // 300 - 20 - 200 = 80.
                if (below.Y + list.Height > form.ClientSize.Height)
                    below.Y = Math.Max(0, below.Y - Height - list.Height);
                // X is clamped so the list stays within the form's width and never goes below 0.
                list.Location = new Point(Math.Max(0, Math.Min(below.X, form.ClientSize.Width - list.Width)), below.Y);
            }
            else if (!ShowListviewActualSize && ListviewControlWidth > 0 && ListviewControlHeight > 0)
                list.Size = new Size(ListviewControlWidth, ListviewControlHeight);
            // The handlers are attached only while no box owns the list yet. Being static, they
            // reach whichever box is the LookupOwner, so one pair serves every box that shares the
            // list.
            if (list.LookupOwner == null)
            {
                list.MouseDoubleClick += List_Choose;
                list.KeyDown += List_KeyDown;
            }
            list.LookupOwner = this;
            // Under DoNotClearListViewItems, a shared list that already has items is left alone.
            // The filter applies only while typing, so F2 and focus show every row.
            if (listItems != null && (list == ownList || !DoNotClearListViewItems || list.Items.Count == 0))
                FillList(list, typing ? Text.Trim() : string.Empty);
            list.Visible = true;
            list.BringToFront();
            FindListItemByText();
            ListAfterShow?.Invoke(this, new ListAfterShowEventArgs { TextBox = this });
        }

        private void FillList(GistListViewWithActionBar list, string filter)
        {
            list.BeginUpdate();
            list.Items.Clear();
            list.Columns.Clear();
            List<ListDataSourceHeader> shown = DisplayedHeaders();
            // Header columns are used only for ListDataRows data. Otherwise one column, captioned
            // by Label, spans the list width less 25 pixels, with at least 100.
            if (shown.Count > 0 && listDataRows != null)
                shown.ForEach(h => list.Columns.Add(h.DisplayName ?? h.ColumnName, h.ColumnWidth > 0 ? h.ColumnWidth : 150));
            else
                list.Columns.Add(label ?? string.Empty, Math.Max(list.Width - 25, 100));
            // <End of List> always sits first when AddEndOfList is set.
            if (AddEndOfList)
                list.Items.Add(new ListViewItem(GistListViewWithActionBar.EndOfListItem));
            // Each row is cloned because a ListViewItem can sit in only one list, and listItems
            // must keep the originals for the next fill.
            foreach (ListViewItem item in listItems)
            {
                // The filter is a case-insensitive match anywhere in the text; the <Not
                // Applicable> and <New> rows always stay.
                if (filter.Length == 0 || item.Text.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0
                    || item.Text.StartsWith(GistListViewWithActionBar.NotApplicableListItem) || item.Text.StartsWith(GistListViewWithActionBar.NewRecordListItem))
                    list.Items.Add((ListViewItem)item.Clone());
            }
            list.EndUpdate();
        }

        private List<ListDataSourceHeader> DisplayedHeaders()
        {
            return ListDataHeaders == null ? new List<ListDataSourceHeader>() : ListDataHeaders.Where(h => h.CanDisplay).ToList();
        }

        private static void List_Choose(object sender, EventArgs e)
        {
            GistListViewWithActionBar list = (GistListViewWithActionBar)sender;
            // The box that last opened the list receives the pick.
            ctlGistTextBox owner = list.LookupOwner;
            if (list.SelectedItems.Count > 0 && owner != null)
            {
                owner.SelectListItem(list.SelectedItems[0]);
                // Focus returns to the box only when the pick closed the list; with
                // KeepListVisible it stays in the list.
                if (!list.Visible)
                    owner.SetFocus();
            }
        }

        private static void List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter inside the list picks a row the way a double-click does, and is marked
                // handled.
                List_Choose(sender, e);
                e.Handled = true;
            }
        }

        private void SelectListItem(ListViewItem item)
        {
            // The Loading row, and rows without a key whose text ends in ..., are not picks and
            // change nothing.
            if (item.Text == GistListViewWithActionBar.LoadingListItem || item.Tag == null && item.Text.EndsWith("..."))
                return;
            // The list is closed before SelectItem runs, so AfterSelect handlers find it hidden.
            if (!KeepListVisible)
                HideListData();
            SelectItem(item.Tag, item.Text, item);
        }

        private void SelectItem(object id, string text, ListViewItem item)
        {
            // typing is cleared first, so the Text change below neither clears SelectedId nor
            // reopens the list.
            typing = false;
            Text = text;
            SelectedId = id;
            SelectionStart = Text.Length;
            // RowId and ColumnId carry the box's grid position, so grid handlers know which cell
            // made the pick.
            AfterSelect?.Invoke(this, new ListAfterSelectEventArgs { Id = id, Text = text, Control = this, ListviewSelectedItem = item, RowId = RowIndex, ColumnId = ColumnIndex });
        }

        /// <summary>
        /// Keeps the rows for the list and fills the shared list now; a box whose SelectedId is
        /// already set but has no text gets the matching row's text.
        /// </summary>
        private void BindItems<T>(IEnumerable<T> source, Func<T, object> id, Func<T, string> text, bool notApplicable, bool newRecord = false, bool endOfList = false)
        {
            // Rows from ListDataRows are dropped, so ShowList does not rebuild its items over
            // these.
            listDataRows = null;
            listItems = new List<ListViewItem>();
            // The fixed rows go first, <Not Applicable> and then <New>, followed by the source
            // rows, each keyed by its id.
            if (notApplicable)
                listItems.Add(new ListViewItem(GistListViewWithActionBar.NotApplicableListItem));
            if (newRecord)
                listItems.Add(new ListViewItem(GistListViewWithActionBar.NewRecordListItem));
            if (source != null)
                listItems.AddRange(source.Select(s => new ListViewItem(text(s) ?? string.Empty) { Tag = id(s) }));
            // The OR keeps AddEndOfList on once any call or the host has set it.
            AddEndOfList = AddEndOfList || endOfList;
            // Only a list given by the host is filled now; the box's own list is filled when it
            // opens.
            if (ListviewControl != null)
                FillList(ListviewControl, string.Empty);
            // A key set before the rows arrived gets its text here, but only in an empty box.
            if (SelectedId != null && Text.Length == 0)
            {
                // Keys are compared as strings, so a Guid key matches either a Guid or its string
                // form.
                ListViewItem match = listItems.FirstOrDefault(i => i.Tag != null && i.Tag.ToString() == SelectedId.ToString());
                if (match != null)
                    Text = match.Text;
            }
        }

        #endregion
    }
}
