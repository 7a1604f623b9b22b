/*
 * Places a ctlMultipleAccountUpdate control through the designer, hides short-key actions, and
 * reports its closing to WindowManager as MultipleAccount.
 */
using RenneLia.AccountControls;
using RenneLia;
using System.Windows.Forms;
using RenneLia.BaseDialogs;

namespace RenneLia.AccountForms
{
    public partial class frmMultipleAccount : BaseEntryForm
    {
        public frmMultipleAccount()
        {
            InitializeComponent();
            HideShortKeyActions = true;
        }

        private void frmMultipleAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.MultipleAccount);
        }
    }
}
