using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace RenneLia.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: each piece of work runs on its own STA thread
    /// with a message loop; modal message boxes are answered and the program's own yes/no prompts
    /// are answered Yes.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    PostToThisThread();
                    action();
                }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            HoldFinalizers();
            thread.Start();
            bool finished = thread.Join(TimeSpan.FromMinutes(3));
            FreeClosedWindows();
            if (!finished)
                throw new TimeoutException("The window did not finish its work.");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Frees the closed windows' fonts now: Mono's finalizer freeing them while the next window
        /// draws corrupts libgdiplus's heap. Lets a held finalizer thread go first.
        /// </summary>
        private static void FreeClosedWindows()
        {
            lock (finalizerGate)
            {
                finalizersHeld = false;
                Monitor.PulseAll(finalizerGate);
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private static readonly object finalizerGate = new object();
        private static bool finalizersHeld;
        private static bool finalizerWaiting;

        /// <summary>
        /// Keeps Mono's one finalizer thread waiting in a finalizer of the tests' own until
        /// FreeClosedWindows, so that no font is freed while a window makes or measures fonts.
        /// </summary>
        private static void HoldFinalizers()
        {
            lock (finalizerGate)
                finalizersHeld = true;
            while (true)
            {
                MakeFinalizerHold();
                GC.Collect(0);
                lock (finalizerGate)
                {
                    if (finalizerWaiting || Monitor.Wait(finalizerGate, 1000) && finalizerWaiting)
                        return;
                }
            }
        }

        /// <summary>
        /// Makes three, as Mono's stack scan may keep the last one made alive for a while.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MakeFinalizerHold()
        {
            for (int i = 0; i < 3; i++)
                new FinalizerHold();
        }

        private sealed class FinalizerHold
        {
            ~FinalizerHold()
            {
                lock (finalizerGate)
                {
                    finalizerWaiting = true;
                    Monitor.PulseAll(finalizerGate);
                    while (finalizersHeld)
                        Monitor.Wait(finalizerGate);
                    finalizerWaiting = false;
                }
            }
        }

        /// <summary>
        /// Mono hands every background worker's completion to one control made on the first window
        /// thread of the process; each test's window thread takes it over, or the completions of its
        /// windows' workers would wait on a thread that has ended.
        /// </summary>
        private static void PostToThisThread()
        {
            FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invokeControl != null)
            {
                Control control = new Control();
                control.CreateControl();
                invokeControl.SetValue(null, control);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Pumps messages until the condition holds, closing message boxes (OK) and answering the
        /// program's yes/no prompts with Yes on the way.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 120)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answer.Tick += (s, e) => AnswerOpenDialogs();
                answer.Start();
                while (!condition())
                {
                    if (DateTime.Now > until)
                        throw new TimeoutException("The window did not reach the expected state.");
                    AnswerOpenDialogs();
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
        }

        private static void AnswerOpenDialogs()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal && form.GetType().Name.Contains("MessageBox"))
                {
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                    return;
                }
                foreach (Control control in form.Controls)
                {
                    if (control is RenneLia.CoreControls.MsgBox.ctlMessageYesNo prompt && prompt.Visible)
                    {
                        foreach (Control button in prompt.Controls)
                        {
                            if (button is Button yes && yes.Text.Replace("&", string.Empty) == "Yes")
                            {
                                yes.PerformClick();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tab window the program's screens open in, shown as Program.Main makes it.
        /// </summary>
        public static void OpenTabWindow()
        {
            UI.UIGlobalVariables.Window = new TabWindow();
            UI.clsUIGlobalVariables.Window = UI.UIGlobalVariables.Window;
            UI.UIGlobalVariables.Window.Show();
        }

        /// <summary>
        /// Runs the work with the tab window open, and closes it after.
        /// </summary>
        public static void InTabWindow(Action work)
        {
            Run(() =>
            {
                OpenTabWindow();
                try
                {
                    work();
                }
                finally
                {
                    UI.UIGlobalVariables.Window.Close();
                }
            });
        }

        /// <summary>
        /// A key as the message loop hands it to the focused control: PreviewKeyDown, then KeyDown.
        /// </summary>
        public static void Press(Control box, Keys key)
        {
            typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new PreviewKeyDownEventArgs(key) });
            box.GetType().GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(KeyEventArgs) }, null).Invoke(box, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        /// <summary>
        /// Each character as a key press: the box's KeyPress handling, then the character in place
        /// of the selection unless the box refused it.
        /// </summary>
        public static void TypeInto(System.Windows.Forms.TextBox box, string text)
        {
            MethodInfo keyPress = box.GetType().GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(KeyPressEventArgs) }, null);
            foreach (char character in text)
            {
                var e = new KeyPressEventArgs(character);
                keyPress.Invoke(box, new object[] { e });
                if (!e.Handled)
                    box.SelectedText = character.ToString();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The message the window shows in its message panel; null when none is shown.
        /// </summary>
        public static string MessageShown(Form form)
        {
            var shown = Field<Control>(form, "lblMessageText");
            return shown != null && shown.Parent != null && shown.Parent.Visible ? shown.Text : null;
        }
    }
}
