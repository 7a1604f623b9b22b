using System;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.CompanyDialogs;
using RenneLia.CustomControls;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A click on the grey caption of an empty box puts the cursor in that box: on the company
    /// screen, the pin code typed after clicking its caption lands in the pin code, not in the city.
    /// </summary>
    [Collection("program database")]
    public class TextBoxClickTests
    {
        public TextBoxClickTests(ProgramDatabase database)
        {
            database.LogIn(new DateTime(2026, 9, 18));
        }

        /// <summary>
        /// A left click as the message loop hands it to the control: button down, then up.
        /// </summary>
        private static void Click(Control control)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (int message in new[] { 0x201, 0x202 })
            {
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, IntPtr.Zero, (IntPtr)((5 << 16) | 5)) });
                Application.DoEvents();
            }
        }

        [Fact]
        public void AClickOnAnEmptyBoxsCaptionPutsTheCursorInIt()
        {
            string city = null, pin = null;
            bool captionShown = false;
            Ui.InTabWindow(() =>
            {
                var form = new frmBusiness();
                form.Show();
                Application.DoEvents();
                var cityBox = Ui.Field<ctlGistTextBox>(form, "txtCity");
                var pinBox = Ui.Field<ctlGistTextBox>(form, "txtPinCode");
                cityBox.Focus();
                Ui.TypeInto(cityBox, "Pune");
                Label caption = Ui.Field<Label>(pinBox, "cueLabel");
                captionShown = caption.Visible;
                Click(caption);
                Ui.TypeInto(pinBox.Focused ? pinBox : cityBox, "411001");
                city = cityBox.Text;
                pin = pinBox.Text;
                form.Close();
            });
            Assert.True(captionShown);
            Assert.Equal("Pune", city);
            Assert.Equal("411001", pin);
        }
    }
}
