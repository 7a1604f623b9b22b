/*
 * Loads the current business's estimate settings into the toggle and both password boxes. On save
 * it requires a password when the option is on and a matching confirmation in every case, then
 * writes through BusinessOperationsBAL. A successful save sets Id and OK before closing. Every
 * close, by any path, tells WindowManager that the BusinessEstimate window has closed.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;

namespace RenneLia.Forms.BusinessForms
{
    /// <summary>
    /// Turns the estimate (second books) option of the current business on or off and sets the
    /// password that frmConfirmEstimatePassword asks for (WindowInstances.BusinessEstimate).
    /// </summary>
    public partial class frmBusinessEstimate : RenneLia.BaseWindow
    {
        private readonly BusinessOperationsBAL businessOperationsBAL;

        public frmBusinessEstimate()
        {
            InitializeComponent();
            businessOperationsBAL = new BusinessOperationsBAL();
        }

        private void frmBusinessEstimate_Load(object sender, EventArgs e)
        {
            lblBusinessName.Text = GlobalVariables.BusinessName;
            BusinessEstimateConfigurationEntity estimate = businessOperationsBAL.GetBusinessEstimate(GlobalVariables.BusinessId);
            txtEnableEstimate.TextBoxBoolean = estimate.EnableEstimateOption;
            // Both boxes get the stored password, so an untouched form passes the match check.
            txtPassword.Text = estimate.EstimatePassword;
            txtConfirmPassword.Text = estimate.EstimatePassword;
            txtEnableEstimate.SetFocus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateInput(pnlMain))
                return;
            // An enabled estimate option needs a password to protect the second books.
            if (txtEnableEstimate.TextBoxBoolean && string.IsNullOrEmpty(txtPassword.Text))
            {
                ShowMessage(txtPassword, "Estimate", "Enter the estimate password.", MessageBoxIcon.Error);
                txtPassword.SetFocus();
                return;
            }
            // The match check runs even when the option is off. Turning it off while leaving the
            // old password in both boxes saves that password unchanged.
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                ShowMessage(txtConfirmPassword, "Estimate", "The password and its confirmation do not match.", MessageBoxIcon.Error);
                txtConfirmPassword.SetFocus();
                return;
            }
            // The password is written whether or not the option is on.
            businessOperationsBAL.UpdateBusinessEstimate(GlobalVariables.BusinessId, txtEnableEstimate.TextBoxBoolean, txtPassword.Text);
            Id = new IdValue { Id = GlobalVariables.BusinessId, Text = GlobalVariables.BusinessName };
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // DialogResult is not set here, which keeps this close apart from a save, which sets
            // OK.
            Close();
        }

        private void frmBusinessEstimate_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.BusinessEstimate);
        }
    }
}
