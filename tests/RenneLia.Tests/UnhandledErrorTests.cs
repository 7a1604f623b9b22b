/*
 * Checks that an exception thrown while the state master window saves a state whose code is
 * already taken reaches Program.ReportError through Application.ThreadException. It then checks
 * that the error is shown in the program's message box, that the window and its typed text stay as
 * they were, and that nothing is written. The first test presses Save by sending raw mouse
 * messages to the button. The second posts an Alt+S system character and lets Program.Run's loop
 * dispatch it. In both, a Forms timer polls for the box, records its label text and answers it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CustomControls;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// An error that leaves a screen's event handler ends at the start's handler, as Windows Forms
    /// reports one: the message in the program's box, the action stopped, the program still open.
    /// </summary>
    [Collection("program database")]
    public class UnhandledErrorTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test calls LogIn with a fixed date
        /// on the fixture that the "program database" collection shares.
        /// </summary>
        public UnhandledErrorTests(ProgramDatabase database)
        {
            database.LogIn(new DateTime(2026, 11, 20));
        }

        [Fact]
        public void SavingAStateWhoseCodeIsUsedShowsTheMessageAndLeavesTheWindowOpen()
        {
            var states = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // An existing Indian state supplies a code that is known to be taken; First throws if
            // India has no states, so at least one must be seeded.
            var used = states.GetStates((short)Enums.CountryIdEnum.India).First();
            // Stays null unless the timer finds a box, so the later Assert.Contains fails if no
            // message was ever displayed.
            string shown = null;
            // With a handler on ThreadException, Windows Forms passes exceptions escaping
            // message-dispatched handlers to Program.ReportError; the handler is attached before
            // the window opens so the save's error is caught.
            Application.ThreadException += Program.ReportError;
            try
            {
                Ui.InTabWindow(() =>
                {
                    var form = (Form)WindowManager.OpenWindow(WindowManager.WindowInstances.StateMaster, true);
                    // The inner control and its text boxes are private fields reached by their
                    // designer names, so renaming them breaks these tests.
                    var state = Ui.Field<Control>(form, "stateMasterControl");
                    Ui.Field<ctlGistTextBox>(state, "txtStateName").Text = "Otherland";
                    Ui.Field<ctlGistTextBox>(state, "txtStateCode").Text = used.Code;
                    var country = Ui.Field<ctlGistTextBox>(state, "txtCountryName");
                    country.Text = "India";
                    // SelectedId gets the same country enum whose states supplied the taken code,
                    // so the code clashes within that country.
                    country.SelectedId = (short)Enums.CountryIdEnum.India;
                    // A System.Windows.Forms.Timer ticks on the UI thread from whichever message
                    // loop is running, so it still fires while the error's box runs inside the
                    // click; it polls about twenty times a second.
                    using (var answer = new Timer { Interval = 50 })
                    {
                        // The program's box is answered OK once its message is read.
                        answer.Tick += (s, e) =>
                        {
                            // The box is a ctlMessageYesNo control hosted on a form, so every open
                            // form's direct children are searched; this is null until the error
                            // has been reported.
                            var box = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<ctlMessageYesNo>()).FirstOrDefault();
                            if (box == null)
                                return;
                            // All label texts are joined so the assertion finds the message
                            // whichever label holds it.
                            shown = string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text));
                            // Setting DialogResult on the hosting form answers the box as OK
                            // would, so the click's dispatch can finish.
                            box.FindForm().DialogResult = DialogResult.OK;
                        };
                        // The timer starts before the click because the box appears during the
                        // click's dispatch and must be answered from within it.
                        answer.Start();
                        Click(Ui.Field<Button>(state, "btnSave"));
                    }
                    Assert.Contains("Duplicate state name/code", shown);
                    // The error must not close the window, and the typed name must survive, so the
                    // user can correct the code and save again.
                    Assert.False(form.IsDisposed);
                    Assert.Equal("Otherland", Ui.Field<ctlGistTextBox>(state, "txtStateName").Text);
                });
            }
            finally
            {
                // Detached in finally so a failed assertion does not leave the static handler
                // attached for later tests in the collection.
                Application.ThreadException -= Program.ReportError;
            }
            // Read back after the window work: the state with the duplicate code was never stored.
            Assert.DoesNotContain(states.GetStates((short)Enums.CountryIdEnum.India), s => s.StateName == "Otherland");
        }

        [Fact]
        public void SavingAStateWhoseCodeIsUsedWithAltSShowsTheMessageAndLeavesTheWindowOpen()
        {
            var states = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var used = states.GetStates((short)Enums.CountryIdEnum.India).First();
            string shown = null;
            // Set inside the timer, because the window is closed there and cannot be inspected
            // after Program.Run returns.
            bool open = false;
            Application.ThreadException += Program.ReportError;
            try
            {
                Ui.Run(() =>
                {
                    Ui.OpenTabWindow();
                    var form = (Form)WindowManager.OpenWindow(WindowManager.WindowInstances.StateMaster, true);
                    var state = Ui.Field<Control>(form, "stateMasterControl");
                    var name = Ui.Field<ctlGistTextBox>(state, "txtStateName");
                    name.Text = "Konkan Alt";
                    Ui.Field<ctlGistTextBox>(state, "txtStateCode").Text = used.Code;
                    var country = Ui.Field<ctlGistTextBox>(state, "txtCountryName");
                    country.Text = "India";
                    country.SelectedId = (short)Enums.CountryIdEnum.India;
                    using (var answer = new Timer { Interval = 50 })
                    {
                        // The program's box is answered OK; then the window is looked at and closed.
                        answer.Tick += (s, e) =>
                        {
                            var box = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<ctlMessageYesNo>()).FirstOrDefault();
                            // Each tick either answers the box or, once a message has been
                            // recorded and the box is gone, inspects the window and closes the one
                            // Program.Run was given.
                            if (box != null)
                            {
                                shown = string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text));
                                box.FindForm().DialogResult = DialogResult.OK;
                            }
                            else if (shown != null)
                            {
                                // True only if the form survived the error and the name box still
                                // holds the typed text.
                                open = !form.IsDisposed && name.Text == "Konkan Alt";
                                UI.UIGlobalVariables.Window.Close();
                            }
                        };
                        answer.Start();
                        // Alt+S as Mono hands it on: the system character WM_SYSCHAR to the focused box, taken by the program's loop.
                        Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                        // XplatUI and its Msg enum are internal to the Forms assembly, so
                        // reflection finds PostMessage and Enum.ToObject builds the message value;
                        // the character 's' goes in wParam.
                        typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                            .Invoke(null, new object[] { name.Handle, Enum.ToObject(msg, 0x106), (IntPtr)'s', IntPtr.Zero });
                        // The posted message only queues, so nothing happens until Program.Run's
                        // loop takes it; the timer's ticks run in the same loop.
                        Program.Run(UI.UIGlobalVariables.Window);
                    }
                });
            }
            finally
            {
                Application.ThreadException -= Program.ReportError;
            }
            // Asserted after the loop ends, on the values the timer recorded.
            Assert.Contains("Duplicate state name/code", shown);
            Assert.True(open);
            Assert.DoesNotContain(states.GetStates((short)Enums.CountryIdEnum.India), s => s.StateName == "Konkan Alt");
        }

        /// <summary>
        /// A mouse click as the message loop hands it to the button, so that what the click throws
        /// goes where the program's errors go.
        /// </summary>
        private static void Click(Control button)
        {
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            // SendMessage dispatches synchronously through the button's window procedure, so an
            // exception from the Click handler takes the Forms error path to ThreadException;
            // PerformClick would raise it straight into the test.
            var send = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // Left-button down at the button's handle: wParam 1 marks the left button as held, and
            // lParam packs x in the low word and y in the high word, so 5 | 5 << 16 = 327685 is
            // the point (5, 5) inside the button.
            send.Invoke(null, new object[] { button.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, (IntPtr)(5 | 5 << 16) });
            // The matching button-up completes the click; a button raises Click on release over
            // itself.
            send.Invoke(null, new object[] { button.Handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, (IntPtr)(5 | 5 << 16) });
        }
    }
}
