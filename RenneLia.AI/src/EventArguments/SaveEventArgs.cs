/*
 * Carries a save outcome as a DialogResult, together with text, an optional exception and an extra
 * object.
 */
using System;
using System.Windows.Forms;

namespace RenneLia.AI.EventArguments
{
    public class SaveEventArgs : EventArgs
    {
        public object AdditionalInfo { get; set; }
        public string Text { get; set; }
        public DialogResult DialogResult { get; set; }
        public Exception Error { get; set; }
    }
}
