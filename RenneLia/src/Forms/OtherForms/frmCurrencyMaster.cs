/*
 * Wraps a ctlCurrencyMaster editor in the BaseEntryFormWrapper frame. The constructor docks the
 * control inside pnlMain and subscribes to its save and close events, so the form reacts to what
 * the user does in the control. Loading, listing and deleting go the other way: calls on the form
 * or its base overrides are forwarded into the control or to WindowManager.
 */
using RenneLia.Common.Resources;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BaseForm;
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.Common;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Enums;
using RenneLia.CommonUserControls;

namespace RenneLia.Forms.OtherForms
{
    /// <summary>
    /// Currency master form.
    /// </summary>
    public partial class frmCurrencyMaster : BaseEntryFormWrapper
    {
        /// <summary>
        /// This is the single hosted editor. It is created in the constructor, so LoadCurrency and
        /// Delete rely on it being non-null once construction has finished.
        /// </summary>
        private ctlCurrencyMaster currencyMasterControl;
        public frmCurrencyMaster()
        {
            // InitializeComponent must run first because it creates pnlMain, which the control is
            // added to below.
            InitializeComponent();            

            this.CanList = true;
            this.CanDelete = true;

            currencyMasterControl = new ctlCurrencyMaster();
            this.pnlMain.Controls.Add(currencyMasterControl);
            currencyMasterControl.Dock = DockStyle.Fill;
            currencyMasterControl.BringToFront();
            currencyMasterControl.Focus();

            // The handlers are attached once per form instance, after the control has been placed
            // in the panel.
            currencyMasterControl.SaveEvent += new EventHandler<SaveEventArgs>(CurrencyMasterControl_SaveEvent);
            currencyMasterControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(CurrencyMasterControl_ControlCloseEvent);
        }
        /// <summary>
        /// Event triggers  on clicking close button of ctlCurrencymaster.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CurrencyMasterControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Fired on clicking save button of ctlCurrencyMaster.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CurrencyMasterControl_SaveEvent(object sender, SaveEventArgs e)
        {
            // The control's answer becomes the form's DialogResult before the form either closes
            // or clears itself for another entry, depending on CloseAfterSave.
            this.DialogResult = e.DialogAnswer;
            if (CloseAfterSave == true)
            {
                this.Close();
            }
            else
            {
                this.ClearInput();
            }
        }

        /// <summary>
        /// Opens List in current
        /// </summary>
        protected override void List()
        {
            // Opens the currency list window before the base class finishes its own list handling.
            WindowManager.OpenWindow(WindowManager.WindowInstances.CurrencyMasterList, true, false, null, false);
            base.List();
        }
        /// <summary>
        /// Loads the currency
        /// </summary>
        /// <param name="currencyId"></param>
        public void LoadCurrency(short currencyId)
        {
            currencyMasterControl.LoadCurrency(currencyId);
        }

        protected override void Delete()
        {
            // The control performs the delete before the base form's Delete runs.
            currencyMasterControl.Delete();
            base.Delete();
        }
    }
}
