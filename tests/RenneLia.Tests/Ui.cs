using System;
using System.Reflection;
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
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("The window did not finish its work.");
            if (error != null)
                throw new Exception(error.Message, error);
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
    }
}
