/*
 * Loads the excise record of the business in GlobalVariables.BusinessId into the text boxes. On
 * save, it validates the panel, parses the two type fields and writes every field back in a single
 * AddUpdateBusinessExcise call. A successful save sets Id and returns DialogResult.OK, so the
 * caller can tell a save apart from a plain close. Both exit paths end in FormClosed, which
 * reports the BusinessExciseDetail window to WindowManager.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;

namespace RenneLia.ConfigurationForms
{
    /// <summary>
    /// Central excise registration of the current business (WindowInstances.BusinessExciseDetail,
    /// opened from frmBusinessConfig when excise entry is enabled), saved through
    /// BusinessOperationsBAL.
    /// </summary>
    public partial class frmBusinessExcise : RenneLia.BaseWindow
    {
        /// <summary>
        /// Created once in the constructor and shared by the load and save handlers.
        /// </summary>
        private readonly BusinessOperationsBAL businessOperationsBAL;

        public frmBusinessExcise()
        {
            InitializeComponent();
            businessOperationsBAL = new BusinessOperationsBAL();
        }

        private void frmBusinessExcise_Load(object sender, EventArgs e)
        {
            // When no record comes back (null), every box keeps its designer default and the form
            // opens blank.
            BusinessExciseEntity excise = businessOperationsBAL.GetBusinessExcise(GlobalVariables.BusinessId);
            if (excise != null)
            {
                txtUnitMailingName.Text = excise.UnitMailingName;
                txtRegistrationNo.Text = excise.RegistrationNo;
                txtRegistrationDate.TextBoxDate = excise.RegistrationDate;
                // RegistrationType always has a value, but ManufacturerType is nullable and shows
                // as an empty box when it has none.
                txtRegistrationType.Text = excise.RegistrationType.ToString();
                txtManufacturerType.Text = excise.ManufacturerType.HasValue ? excise.ManufacturerType.Value.ToString() : string.Empty;
                txtAddress1.Text = excise.Address1;
                txtAddress2.Text = excise.Address2;
                txtAddress3.Text = excise.Address3;
                txtAddress4.Text = excise.Address4;
                txtPinCode.Text = excise.PinCode;
                txtPhone.Text = excise.Phone;
                txtLTUCode.Text = excise.LTUCode;
                txtRangeCode.Text = excise.RangeCode;
                txtRangeName.Text = excise.RangeName;
                txtRangeAddress.Text = excise.RangeAddress;
                txtDivisionCode.Text = excise.DivisionCode;
                txtDivisionName.Text = excise.DivisionName;
                txtDivisionAddress.Text = excise.DivisionAddress;
                txtCommissionRateCode.Text = excise.CommissionRateCode;
                txtCommissionRateName.Text = excise.CommissionRateName;
                txtCommissionRateAddress.Text = excise.CommissionRateAddress;
            }
            // Focus moves to the first field whether or not a record was found.
            txtUnitMailingName.SetFocus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Panel-wide validation runs first, and a failure stops the save before any parsing or
            // write.
            if (!ValidateInput(pnlMain))
                return;
            short registrationType;
            // The registration type must fit a short. For example, "2" passes, while "A" or
            // "40000" fails, shows the error and refocuses the box.
            if (!short.TryParse(txtRegistrationType.Text, out registrationType))
            {
                ShowMessage(txtRegistrationType, "Excise", "Enter the registration type as a number.", MessageBoxIcon.Error);
                txtRegistrationType.SetFocus();
                return;
            }
            short manufacturerType;
            // Manufacturer type is optional. Blank or unparsable text such as "x" is saved as null
            // without any message.
            short? manufacturer = short.TryParse(txtManufacturerType.Text, out manufacturerType) ? (short?)manufacturerType : null;

            businessOperationsBAL.AddUpdateBusinessExcise(GlobalVariables.BusinessId, new BusinessExciseEntity
            {
                UnitMailingName = txtUnitMailingName.Text,
                RegistrationNo = txtRegistrationNo.Text,
                RegistrationDate = txtRegistrationDate.TextBoxDate,
                RegistrationType = registrationType,
                ManufacturerType = manufacturer,
                Address1 = txtAddress1.Text,
                Address2 = txtAddress2.Text,
                Address3 = txtAddress3.Text,
                Address4 = txtAddress4.Text,
                PinCode = txtPinCode.Text,
                Phone = txtPhone.Text,
                LTUCode = txtLTUCode.Text,
                RangeCode = txtRangeCode.Text,
                RangeName = txtRangeName.Text,
                RangeAddress = txtRangeAddress.Text,
                DivisionCode = txtDivisionCode.Text,
                DivisionName = txtDivisionName.Text,
                DivisionAddress = txtDivisionAddress.Text,
                CommissionRateCode = txtCommissionRateCode.Text,
                CommissionRateName = txtCommissionRateName.Text,
                CommissionRateAddress = txtCommissionRateAddress.Text
            });
            // Set only after the write call returns, carrying the business id and the registration
            // number just saved.
            Id = new IdValue { Id = GlobalVariables.BusinessId, Text = txtRegistrationNo.Text };
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmBusinessExcise_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after both Save and Close, because each of them ends by calling Close.
            WindowManager.WindowClosed(WindowManager.WindowInstances.BusinessExciseDetail);
        }
    }
}
