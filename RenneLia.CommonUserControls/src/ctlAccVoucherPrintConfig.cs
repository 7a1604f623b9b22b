/*
 * Loads and saves the print settings of one account voucher type, which are kept in two parts: a
 * print-on-save choice keyed by the parent voucher type, and a page setup keyed by the voucher
 * type id. BindDetails must run before any save, because it records both keys, fills the radios,
 * check boxes and texts from what is stored, and keeps the stored page setup entity in a field.
 * btnSave_Click reads the inputs back, writes both parts in one AddUpdatePrintConfiguration call,
 * keeps the written entity and raises SaveAccountEvent. Close only raises ControlCloseEvent with
 * Cancel and saves nothing.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// Print settings of an account voucher type (receipt, payment, journal ...): when to print,
    /// the paper size and the header and footer texts. The inventory columns of
    /// ctlInvVoucherPrintConfig have no place here; a stored configuration keeps them as they are.
    /// </summary>
    public partial class ctlAccVoucherPrintConfig : UserControlBase
    {
        /// <summary>
        /// Built once in the constructor for the current user, business and year, and shared by the
        /// load in BindDetails and the save in btnSave_Click.
        /// </summary>
        readonly PrintConfigurationOperationsBAL printConfigurationOperationsBAL;
        /// <summary>
        /// Key of the print-on-save choice; BindDetails sets it and btnSave_Click sends it as
        /// ParentVoucherTypeId.
        /// </summary>
        VoucherTypeEnum parentVoucherType;
        /// <summary>
        /// Key of the page setup; BindDetails sets it and btnSave_Click writes it to the entity's
        /// VoucherTypeId.
        /// </summary>
        short voucherTypeId;
        /// <summary>
        /// The stored configuration of the bound voucher type, or null before the first save.
        /// </summary>
        PrintVoucherConfigurationEntity voucherPrintConfigEntity;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        /// <summary>
        /// Raised only after AddUpdatePrintConfiguration returns, with DialogAnswer Yes and the
        /// control's Id.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        public ctlAccVoucherPrintConfig()
        {
            InitializeComponent();
            // These defaults stay on screen wherever BindDetails finds nothing stored: Ask Before
            // Print, A4, and print date on.
            rbConfirmPrint.Checked = true;
            rbA4Size.Checked = true;
            chkPrintDateTime.Checked = true;
            printConfigurationOperationsBAL = new PrintConfigurationOperationsBAL(GlobalVariables.UserId,
                GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Shows the settings stored for the voucher type.
        /// </summary>
        public void BindDetails(VoucherTypeEnum parentVoucherType, short voucherTypeId)
        {
            this.parentVoucherType = parentVoucherType;
            this.voucherTypeId = voucherTypeId;
            // The choice is read by the parent type cast to short, so every voucher type bound
            // with the same parent shows and overwrites the same value.
            var printConfigEntity = printConfigurationOperationsBAL.GetPrintConfiguration((short)parentVoucherType);
            if (printConfigEntity != null)
            {
                // Any stored value other than DoNotPrint or PrintDirectly, PrintAfterConfirmation
                // included, shows as Ask Before Print.
                if (printConfigEntity.PrintConfirmationType == (short)PrintConfirmationEnum.DoNotPrint) rbNone.Checked = true;
                else if (printConfigEntity.PrintConfirmationType == (short)PrintConfirmationEnum.PrintDirectly) rbDirectPrint.Checked = true;
                else rbConfirmPrint.Checked = true;
            }
            // The whole entity is kept, not only its values, so that a save updates it in place
            // and carries over the fields this screen does not show. When it is null, the
            // constructor defaults stay.
            voucherPrintConfigEntity = printConfigurationOperationsBAL.GetVoucherPrintConfiguration(voucherTypeId);
            if (voucherPrintConfigEntity != null)
            {
                txtHeaderNote.Text = voucherPrintConfigEntity.HeaderExtraNote;
                txtFooterText.Text = voucherPrintConfigEntity.FooterNote;
                txtSlogan.Text = voucherPrintConfigEntity.HeaderSloganText;
                chkPrintDateTime.Checked = voucherPrintConfigEntity.ShowPrintDate;
                chkPrintPageNumber.Checked = voucherPrintConfigEntity.PrintPageNumber;
                chkPrintOnLetterHead.Checked = voucherPrintConfigEntity.PrintOnLetterHead;
                // A null PageSize is read as A4; a stored value matching none of the three cases
                // below also falls to default and shows A4.
                switch ((PaperSizeEnum)(voucherPrintConfigEntity.PageSize ?? (short)PaperSizeEnum.A4Size))
                {
                    case PaperSizeEnum.HalfSizeLandScape:
                        rbHalfPage.Checked = true;
                        break;
                    case PaperSizeEnum.A5Size:
                        rbPaperSizeA5.Checked = true;
                        break;
                    case PaperSizeEnum.RollPaper:
                        rbRollPaper.Checked = true;
                        break;
                    default:
                        rbA4Size.Checked = true;
                        break;
                }
            }
            // If the voucher type is not found, the designer title "Configure Print" stays.
            var voucherTypeEntity = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucherType(voucherTypeId);
            if (voucherTypeEntity != null)
            {
                lblTitle.Text = string.Format("Configure Print :: {0}", voucherTypeEntity.VoucherTypeName);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in order, and Ask Before Print is the fallback. If rbNone is checked
            // the result is DoNotPrint; if only rbConfirmPrint is checked, both tests fail and
            // PrintAfterConfirmation is stored.
            short confirmationType = rbNone.Checked ? (short)PrintConfirmationEnum.DoNotPrint
                : rbDirectPrint.Checked ? (short)PrintConfirmationEnum.PrintDirectly : (short)PrintConfirmationEnum.PrintAfterConfirmation;
            // Same pattern for paper size: A4 is stored whenever none of the other three radios is
            // checked.
            var pageSize = rbHalfPage.Checked ? PaperSizeEnum.HalfSizeLandScape
                : rbPaperSizeA5.Checked ? PaperSizeEnum.A5Size
                : rbRollPaper.Checked ? PaperSizeEnum.RollPaper : PaperSizeEnum.A4Size;
            var printConfigEntity = new PrintConfigurationEntity
            {
                BusinessId = GlobalVariables.BusinessId,
                DefaultReportFileName = string.Empty,
                ParentVoucherTypeId = (short)parentVoucherType,
                PrintConfirmationType = confirmationType
            };
            // A first save starts from the defaults of the inventory print screen.
            var entity = voucherPrintConfigEntity ?? new PrintVoucherConfigurationEntity
            {
                BodyLines = 10,
                ReportFileName = string.Empty,
                HeaderAlignment = 2,
                BodyFontName = "Calibri",
                OtherSmallFontName = "Calibri",
                TitleFontName = "Calibri",
                BodyFontSize = 10,
                TitleFontSize = 12,
                OtherSmallFontSize = 8,
                PritSerial = true
            };
            // Keys and business are set even on a stored entity, so the write always targets the
            // bound voucher type.
            entity.VoucherTypeId = voucherTypeId;
            entity.BusinessId = GlobalVariables.BusinessId;
            entity.HeaderExtraNote = txtHeaderNote.Text;
            entity.FooterNote = txtFooterText.Text;
            entity.HeaderSloganText = txtSlogan.Text;
            entity.ShowPrintDate = chkPrintDateTime.Checked;
            entity.PrintPageNumber = chkPrintPageNumber.Checked;
            entity.PrintOnLetterHead = chkPrintOnLetterHead.Checked;
            entity.PageSize = (short)pageSize;
            // The stored logo and QR image are kept: no new image is sent.
            entity.LogoFileContent = null;
            entity.QRCode = null;
            printConfigurationOperationsBAL.AddUpdatePrintConfiguration(printConfigEntity, entity, false, false);
            // After this assignment, a second save in the same session reuses this entity instead
            // of building the defaults again.
            voucherPrintConfigEntity = entity;
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { DialogAnswer = DialogResult.Yes, Id = Id });
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing leaves any unsaved edits in the inputs; they are not written.
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
