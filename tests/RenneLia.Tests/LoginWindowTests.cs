using System.Windows.Forms;
using RenneLia.Common.Resources;
using RenneLia.CustomControls;
using RenneLia.Login;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The UI core under a program form: the login window (a BaseWindow, which lists the companies
    /// of the database) shows its messages, a wait indicator, a yes/no question and checks a decimal.
    /// </summary>
    [Collection("program database")]
    public class LoginWindowTests
    {
        [Fact]
        public void TheLoginWindowShowsMessagesWaitsAsksAndValidatesADecimal()
        {
            Ui.Run(() =>
            {
                using (frmLogin form = new frmLogin())
                {
                    form.Show();
                    Ui.Field<Button>(form, "btnLogin").PerformClick();
                    Assert.Equal(GistResource.LoginErrMessage, Ui.MessageShown(form));

                    form.ShowWait();
                    Assert.True(Ui.Field<Panel>(form, "pnlWait").Visible);
                    form.HideWait();
                    Assert.False(Ui.Field<Panel>(form, "pnlWait").Visible);

                    DialogResult? answer = null;
                    form.ShowConfirmationMessage(null, "Login", "Continue?").MessageClose += (s, e) => answer = e.Result;
                    Ui.WaitFor(() => answer.HasValue);
                    Assert.Equal(DialogResult.Yes, answer);

                    ctlGistTextBox amount = Ui.Field<ctlGistTextBox>(form, "txtLoginName");
                    amount.IsNumericOnlyField = true;
                    amount.Text = "1234.5";
                    Assert.True(form.ValidateInput(amount));
                    amount.Text = "12a";
                    Assert.False(form.ValidateInput(amount));
                    Assert.Contains("number", Ui.MessageShown(form));
                }
            });
        }
    }
}
