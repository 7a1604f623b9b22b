// Event data raised by the core windows and controls (RenneLia.EventArguments).
using System;
using System.Windows.Forms;
using RenneLia.Core.CustomControls.Classes;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CustomControls;
using RenneLia.Enums;

namespace RenneLia.EventArguments
{
    /// <summary>
    /// Data for a window that is closing: the window, the record it showed, the dialog result it
    /// ended with, and an Error that stays null unless the raiser sets it.
    /// </summary>
    public class WindowCloseEventArgs : EventArgs
    {
        public Exception Error { get; set; }
        public BaseWindow Form { get; set; }
        public IdValue Id { get; set; }
        public DialogResult Result { get; set; }
    }

    public class SaveEventArgs : EventArgs
    {
        /// <summary>
        /// ctlBuyerCategorySettings puts the BuyerCategorizationSettingEntity it has just saved
        /// here, so a handler must cast the value back to that type.
        /// </summary>
        public object AdditionalInfo { get; set; }
        public DialogResult DialogAnswer { get; set; }
        public Exception Error { get; set; }
        /// <summary>
        /// Typed as the general Form, unlike WindowCloseEventArgs, which takes a BaseWindow.
        /// </summary>
        public Form Form { get; set; }
        public object Id { get; set; }
        public string Text { get; set; }
    }

    public class TextBoxOnFocusEventArgs : EventArgs
    {
        public ctlGistTextBox TextBox { get; set; }
    }

    /// <summary>
    /// Carries no data of its own, so a handler learns which box was left only from the sender
    /// argument.
    /// </summary>
    public class TextBoxOnLeaveEventArgs : EventArgs
    {
    }

    public class ListAfterSelectEventArgs : EventArgs
    {
        /// <summary>
        /// ColumnId and RowId are 0 when the raiser does not set them, which is also the first
        /// valid index, so 0 alone does not mean "not set".
        /// </summary>
        public int ColumnId { get; set; }
        public Control Control { get; set; }
        public object Id { get; set; }
        public ListViewItem ListviewSelectedItem { get; set; }
        public int RowId { get; set; }
        public string Text { get; set; }
    }

    public class ListAfterShowEventArgs : EventArgs
    {
        public ctlGistTextBox TextBox { get; set; }
    }

    public class SearchEventArgs : EventArgs
    {
        public string FieldName { get; set; }
        public SearchOperators SearchOperator { get; set; }
        public object SearchValue { get; set; }
    }

    public class F2KeyDownEventArgs : EventArgs
    {
        public ctlGistTextBoxEnums.F2TypeEnum F2TypeEnum { get; set; }
    }

    public class TextValueChangedEventArgs : EventArgs
    {
        public string ColumnName { get; set; }
        public ctlGistTextBox TextBoxControl { get; set; }
    }

    public class TextValueAfterValidateEventArgs : EventArgs
    {
        public string ColumnName { get; set; }
        public bool IsValueChanged { get; set; }
        /// <summary>
        /// Defaults to 0 like the list indexes above, so a handler cannot tell an unset row from
        /// the first row.
        /// </summary>
        public int RowIndex { get; set; }
        public ctlGistTextBox TextBoxControl { get; set; }
    }

    public class SpeechCommandEventArgs : EventArgs
    {
        public string SpeechText { get; set; }
        public SpeechWordEntity SpeechWordEntity { get; set; }
    }

    public class MsgBoxFormCloseEventArgs : EventArgs
    {
        public ctlMessageYesNo MessageWindow { get; set; }
        public DialogResult Result { get; set; }
    }

    public class GridAfterDeleteRowEventArgs : EventArgs
    {
        public GridRow Row { get; set; }
    }

    public class GridOnKeyPreviewEventArgs : EventArgs
    {
        public Keys KeyCode { get; set; }
        /// <summary>
        /// Set by the raiser and kept apart from the sender argument of the event handler, so the
        /// two can name different objects.
        /// </summary>
        public object Sender { get; set; }
    }

    public class BusinessSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Guid.Empty when the raiser leaves it unset.
        /// </summary>
        public Guid BusinessId { get; set; }
    }

    public class PrintEventArgs : EventArgs
    {
        public object Id { get; set; }
    }
}

namespace RenneLia.CoreControls.EventArguments
{
    public class ReportListviewDoubleClickEventArgs : EventArgs
    {
        public BrightIdeasSoftware.OLVListItem SelectedItem { get; set; }
    }

    public class ListviewDoubleClickEventArgs : EventArgs
    {
        public ListViewItem SelectedItem { get; set; }
        public object Tag { get; set; }
    }

    public class FilterDateRangeEventArgs : EventArgs
    {
        /// <summary>
        /// Both dates are DateTime.MinValue until they are set, and this class does not check that
        /// StartDate comes before EndDate.
        /// </summary>
        public DateTime EndDate { get; set; }
        public DateTime StartDate { get; set; }
    }
}

namespace RenneLia.Core.CustomControls.Classes
{
    /// <summary>
    /// A phrase the speech recogniser listens for, and the text attached to it.
    /// </summary>
    public class SpeechWordEntity
    {
        public string AttachedText { get; set; }
        public bool IsGistOpenCommand { get; set; }
        public string Text { get; set; }
    }
}

namespace RenneLia
{
    /// <summary>
    /// The record a window or control shows: its key and its display text.
    /// </summary>
    public class IdValue
    {
        /// <summary>
        /// Typed as object, so each user of IdValue must cast Id back to the key type it stored.
        /// </summary>
        public object Id { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// An error meant for the user, shown as a message rather than logged.
    /// </summary>
    public class UIException : Exception
    {
    }
}
