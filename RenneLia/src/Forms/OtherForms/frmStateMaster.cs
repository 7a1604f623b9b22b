/*
 * Hosts one ctlStateMaster filling pnlMain and forwards the entry-form commands to it. List,
 * Delete and ClearInput act on the control first and then call the base. LoadState passes an id
 * straight through. The control's save and close events decide whether the form closes or clears.
 */
using System;
using System.Windows.Forms;
using RenneLia.BaseForm;
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.CommonUserControls;

namespace RenneLia.Forms.OtherForms
{
    /// <summary>
    /// State master form (WindowInstances.StateMaster). The hosted ctlStateMaster adds, alters
    /// and deletes the states through StateMasterBAL; this form relays its save and close events.
    /// </summary>
    public partial class frmStateMaster : BaseEntryFormWrapper
    {
        private ctlStateMaster stateMasterControl;
        public frmStateMaster()
        {
            InitializeComponent();

            this.CanList = true;
            this.CanDelete = true;

            // Created once and kept for the form's life; LoadState, ClearInput and Delete all act
            // on this instance.
            stateMasterControl = new ctlStateMaster();
            this.pnlMain.Controls.Add(stateMasterControl);
            stateMasterControl.Dock = DockStyle.Fill;
            stateMasterControl.BringToFront();
            stateMasterControl.Focus();

            stateMasterControl.SaveEvent += new EventHandler<SaveEventArgs>(StateMasterControl_SaveEvent);
            stateMasterControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(StateMasterControl_ControlCloseEvent);
        }

        void StateMasterControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.Close();
        }

        void StateMasterControl_SaveEvent(object sender, SaveEventArgs e)
        {
            // The answer is kept for the opener (frmBusiness reloads its states on close).
            this.DialogResult = e.DialogAnswer;
            // After a save the form closes only when CloseAfterSave is true; otherwise ClearInput
            // clears both the control and the base for the next entry.
            if (CloseAfterSave == true)
            {
                this.Close();
            }
            else
            {
                this.ClearInput();
            }
        }

        protected override void List()
        {
            // Opens the state list, which reopens this form through OpenWindow and calls LoadState
            // when a state is picked.
            WindowManager.OpenWindow(WindowManager.WindowInstances.StateMasterList, true, false, null, false);
            base.List();
        }

        public void LoadState(int stateId)
        {
            stateMasterControl.LoadState(stateId);
        }

        protected override void ClearInput()
        {
            stateMasterControl.ClearInput();
            base.ClearInput();
        }

        protected override void Delete()
        {
            stateMasterControl.Delete();
            base.Delete();
        }

        private void frmStateMaster_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close under StateMaster, the same value the list uses to open this form.
            WindowManager.WindowClosed(WindowManager.WindowInstances.StateMaster);
        }
    }
}
