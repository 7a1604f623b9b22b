// The yes/no (or OK) message box of the core library: shown inside a window without blocking
// (BaseWindow.ShowConfirmationMessage) or as a modal dialog through Show.
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.EventArguments;

namespace RenneLia.CoreControls.MsgBox
{
    public class ctlMessageYesNo : UserControl
    {
        private readonly BoldLabel lblTitle;
        private readonly NormalLabel lblMessage;
        private readonly NormalButton btnYes;
        private readonly NormalButton btnNo;

        /// <summary>
        /// Raised for every answer and again by Show after its dialog closes.
        /// </summary>
        public event EventHandler<MsgBoxFormCloseEventArgs> MessageClose;

        public ctlMessageYesNo()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.AliceBlue;
            lblTitle = new BoldLabel { AutoSize = true, Location = new Point(8, 8) };
            lblMessage = new NormalLabel { AutoSize = true, Location = new Point(8, 30), MaximumSize = new Size(380, 0) };
            btnYes = new NormalButton { Size = new Size(75, 25) };
            btnNo = new NormalButton { Size = new Size(75, 25) };
            // The result is read from Tag at click time, so it follows the buttons chosen by the
            // last SetContent.
            btnYes.Click += (s, e) => Answer((DialogResult)btnYes.Tag);
            btnNo.Click += (s, e) => Answer((DialogResult)btnNo.Tag);
            Controls.AddRange(new Control[] { lblTitle, lblMessage, btnYes, btnNo });
            // Lays out an empty Yes/No box so the control has a valid size before it is first
            // used.
            SetContent(string.Empty, string.Empty, MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Shows text as a modal box over the active window and returns the answer; MessageClose is
        /// raised with it too.
        /// </summary>
        public DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK);
        }

        public DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK);
        }

        public DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            DialogResult result;
            using (Form dialog = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                // Show builds a separate box for the dialog. This instance only raises
                // MessageClose once the dialog has closed. The form gives the frame, so the inner
                // box has no border.
                ctlMessageYesNo box = new ctlMessageYesNo { BorderStyle = BorderStyle.None };
                box.SetContent(caption, text, buttons);
                // The box's own layout from SetContent decides the dialog size.
                dialog.ClientSize = box.Size;
                dialog.Controls.Add(box);
                // Setting DialogResult on a modal form closes it, so a button answer ends
                // ShowDialog.
                box.MessageClose += (s, e) => dialog.DialogResult = e.Result;
                dialog.Shown += (s, e) => box.FocusDefaultButton();
                // KeyPreview lets the form see Escape before the focused button does. Escape gives
                // OK for OK, Cancel for OKCancel, and No for every other choice, including
                // YesNoCancel.
                dialog.KeyPreview = true;
                dialog.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Escape)
                        dialog.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : buttons == MessageBoxButtons.OKCancel ? DialogResult.Cancel : DialogResult.No;
                };
                // The owner is the form holding this control, or else the active form.
                result = dialog.ShowDialog(FindForm() ?? Form.ActiveForm);
            }
            // Carries the final result, including Cancel when the dialog is closed from its title
            // bar.
            MessageClose?.Invoke(this, new MsgBoxFormCloseEventArgs { MessageWindow = this, Result = result });
            return result;
        }

        /// <summary>
        /// Only YesNo and YesNoCancel show Yes and No (YesNoCancel without a Cancel button),
        /// OKCancel shows OK and Cancel, and any other value shows a single OK button.
        /// </summary>
        internal void SetContent(string title, string message, MessageBoxButtons buttons)
        {
            lblTitle.Text = title ?? string.Empty;
            lblTitle.Visible = lblTitle.Text.Length > 0;
            lblMessage.Text = message ?? string.Empty;
            // Without a title, the message moves up to 10 px from the top.
            lblMessage.Top = lblTitle.Text.Length > 0 ? 30 : 10;
            bool yesNo = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
            bool two = yesNo || buttons == MessageBoxButtons.OKCancel;
            btnYes.Text = yesNo ? "&Yes" : "&OK";
            btnYes.Tag = yesNo ? DialogResult.Yes : DialogResult.OK;
            btnNo.Text = yesNo ? "&No" : "&Cancel";
            btnNo.Tag = yesNo ? DialogResult.No : DialogResult.Cancel;
            btnNo.Visible = two;
            // At least 240 px wide. A message 300 px wide gives 320.
            int width = Math.Max(240, Math.Max(lblTitle.PreferredWidth, lblMessage.PreferredSize.Width) + 20);
            int buttonsTop = lblMessage.Top + lblMessage.PreferredSize.Height + 12;
            // Buttons are right-aligned: No 10 px from the right edge and Yes 8 px to its left. At
            // width 320, No sits at x 235 and Yes at x 152. A single button takes No's place.
            btnNo.Location = new Point(width - btnNo.Width - 10, buttonsTop);
            btnYes.Location = new Point(two ? btnNo.Left - btnYes.Width - 8 : width - btnYes.Width - 10, buttonsTop);
            Size = new Size(width, buttonsTop + btnYes.Height + 10);
        }

        internal void FocusDefaultButton()
        {
            // A hidden control cannot take focus, so the box is made visible first.
            Visible = true;
            btnYes.Focus();
        }

        /// <summary>
        /// Closes the box with result, as a click on a button does.
        /// </summary>
        internal void Answer(DialogResult result)
        {
            // Only raises the event. Closing is left to the handler, as in Show, where it sets the
            // dialog's DialogResult.
            MessageClose?.Invoke(this, new MsgBoxFormCloseEventArgs { MessageWindow = this, Result = result });
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Plain Y or N, without modifiers, answers only when the Yes/No buttons are shown.
            // Returning true keeps the key from the focused control, and any other key goes on to
            // the base class.
            if (keyData == Keys.Y && btnNo.Visible && btnYes.Text == "&Yes")
                Answer(DialogResult.Yes);
            else if (keyData == Keys.N && btnNo.Visible && btnNo.Text == "&No")
                Answer(DialogResult.No);
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }
    }
}
