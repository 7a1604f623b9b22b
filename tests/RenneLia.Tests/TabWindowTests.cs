using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Forms.OtherForms;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The tab window hosts each screen as a tab: a screen that fills its list when the
    /// focus enters it shows its rows once its tab opens.
    /// </summary>
    [Collection("program database")]
    public class TabWindowTests
    {
        public TabWindowTests(ProgramDatabase database)
        {
            database.LogIn(new DateTime(2026, 6, 1));
        }

        [Fact]
        public void TheStateListOpenedAsATabShowsTheStates()
        {
            Ui.InTabWindow(() =>
            {
                var states = (frmStateMasterList)WindowManager.OpenWindow(WindowManager.WindowInstances.StateMasterList, true, true);
                Assert.Contains(states.ListViewObject.Items.Cast<ListViewItem>(), i => i.Text == "Maharashtra" && i.SubItems[2].Text == "India");
            });
        }
    }
}
