// The header and footer layout that BaseEntryForm's designer reads from its resources, which the
// commit left empty: the title and shortcut labels on a strip along the top, the logo at the foot.
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.BaseDialogs
{
    public partial class BaseEntryForm
    {
        private void ApplyHeaderAndFooterLayout()
        {
            normalPanel2.Dock = DockStyle.Top;
            normalPanel2.Height = 20;
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(2, 0);
            Shortcut(lblHelp, "F1 - Help");
            Shortcut(lblSearch, "F3 - Search");
            Shortcut(lblList, "F4 - List");
            Shortcut(lblPrint, "F5 - Print");
            Shortcut(lblClear, "F6 - Clear");
            Shortcut(lblDelete, "F7 - Delete");
            Shortcut(lblCalculator, "Ctrl+N: Calc");
            imgSearch.Dock = DockStyle.Right;
            imgSearch.Width = 22;
            imgSearch.SizeMode = PictureBoxSizeMode.Zoom;
            normalPanelFooter.Dock = DockStyle.Bottom;
            normalPanelFooter.Height = 34;
            imgGistLogo.Dock = DockStyle.Right;
            imgGistLogo.Width = 51;
            imgGistLogo.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private static void Shortcut(Label label, string text)
        {
            label.Text = text;
            label.AutoSize = true;
            label.Dock = DockStyle.Right;
            label.Cursor = Cursors.Hand;
        }
    }
}
