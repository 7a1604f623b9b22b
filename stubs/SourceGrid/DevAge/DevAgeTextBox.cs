// Stands in for DevAge.Windows.Forms.DevAgeTextBox, the text box SourceGrid's text editor edits
// with; a plain, inheritable TextBox (ctlGistTextBox derives from it).
using System.Windows.Forms;

namespace DevAge.Windows.Forms
{
    public class DevAgeTextBox : TextBox
    {
        /// <summary>
        /// Set by a grid editor while this box edits a cell, so the grid gets the navigation keys
        /// (Tab, Enter, Escape, Up, Down) instead of the form.
        /// </summary>
        internal bool EditingInGrid { get; set; }

        protected override bool IsInputKey(Keys keyData)
        {
            if (EditingInGrid)
            {
                switch (keyData & ~Keys.Shift)
                {
                    case Keys.Tab:
                    case Keys.Enter:
                    case Keys.Escape:
                    case Keys.Up:
                    case Keys.Down:
                        return true;
                }
            }
            return base.IsInputKey(keyData);
        }
    }
}
