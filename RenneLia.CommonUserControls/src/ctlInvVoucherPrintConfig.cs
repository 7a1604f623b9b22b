/*
 * Edits the print settings of one voucher type and its parent voucher type, and writes them back
 * through the print configuration and system business layers. BindDetails must run first: it
 * stores the voucher type keys and loads the saved layout into the controls. When no layout is
 * saved, it fills defaults from the product, business and sales settings instead. It then locks
 * column checkboxes to those settings and pulls the stored dimensions for the chosen paper size.
 * The paper-size radio buttons call DisplayPaperSize again on every change. btnSave_Click reads
 * all controls back into two entities plus a paper-size update, sending image bytes only for files
 * picked since the last bind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Common.Resources;

namespace RenneLia.CommonUserControls
{
    public partial class ctlInvVoucherPrintConfig : UserControlBase
    {
        #region Class Variables

        /// <summary>
        /// Created once in the constructor with the user, business and year ids read at that
        /// moment; used both to load and to save the configuration.
        /// </summary>
        readonly PrintConfigurationOperationsBAL printConfigurationOperationsBAL;
        /// <summary>
        /// Set by BindDetails. Selects the parent-level confirmation record, is saved as
        /// ParentVoucherTypeId, and limits the letter head options to Sales.
        /// </summary>
        VoucherTypeEnum parentVoucherType;
        /// <summary>
        /// Set by BindDetails. Keys the per-voucher-type layout, the title lookup and the saved
        /// VoucherTypeId.
        /// </summary>
        short voucherTypeId;
        /// <summary>
        /// Cleared by BindDetails, set only by btnUploadLogo_Click, and passed to
        /// AddUpdatePrintConfiguration alongside the logo bytes.
        /// </summary>
        bool isLogoImageChanged; // To check to upload image only if the image is changed
        /// <summary>
        /// Cleared by BindDetails, set only by btnUploadQR_Click, and passed to
        /// AddUpdatePrintConfiguration alongside the QR bytes.
        /// </summary>
        bool isQRImageChanged; // To check to upload image only if the image is changed


        #endregion

        #region UI Events

        /// <summary>
        /// Raised by btnClose_Click with a Cancel result; without a subscriber, closing does
        /// nothing.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        /// <summary>
        /// Raised only after both saves in btnSave_Click have returned, carrying Yes and this
        /// control's Id.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="ctlInvVoucherPrintConfig" /> class.
        /// </summary>
        public ctlInvVoucherPrintConfig()
        {
            // Must come first, because every control touched below is created inside
            // InitializeComponent.
            InitializeComponent();
            // Defaults for a fresh control; BindDetails overwrites them whenever a saved layout
            // exists.
            chkPrintDateTime.Checked = true;
            chkPrintChargesTotal.Checked = true;
            chkPrintMS.Checked = true;
            txtPrintLogo.TextBoxBoolean = false;
            // The designer already checks A4, so this raises no CheckedChanged and triggers no
            // paper-size lookup here.
            rbA4Size.Checked = true;
            // Stretching makes the preview fill the box, whose size SetLogoHeightWidth ties to the
            // logo width and height spinners.
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxQR.SizeMode = PictureBoxSizeMode.StretchImage;
            
            // Index 0 selects the first designer item, so every font combo starts on Times New
            // Roman and every color combo on Black.
            cmbBodyFontName.SelectedIndex = 0;
            cmbSmallFontName.SelectedIndex = 0;
            cmbTitleFontName.SelectedIndex = 0;
            cmbBusinessNameColor.SelectedIndex = 0;
            cmbNetAmountColor.SelectedIndex = 0;
            cmbPartyNameCOlor.SelectedIndex = 0;
            cmbProductNameColor.SelectedIndex = 0;

            printConfigurationOperationsBAL = new PrintConfigurationOperationsBAL(GlobalVariables.UserId,
                GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Displays the height width for the respective paper size.
        /// </summary>
        private void DisplayPaperSize()
        {
            PaperSizeEntity paperSize;
            // A new SystemOperationsBAL is built on each call, using the current global ids.
            var systemOperationBAL = new SystemOperationsBAL(GlobalVariables.UserId,
               GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Half page is tested first, then A4, then A5. Roll paper is the fallback whenever
            // none of those three is checked.
            if (rbHalfPage.Checked) paperSize = systemOperationBAL.GetPaperSize(PaperSizeEnum.HalfSizeLandScape);
            else if (rbA4Size.Checked) paperSize = systemOperationBAL.GetPaperSize(PaperSizeEnum.A4Size);
            else if (rbPaperSizeA5.Checked) paperSize = systemOperationBAL.GetPaperSize(PaperSizeEnum.A5Size);
            else paperSize = systemOperationBAL.GetPaperSize(PaperSizeEnum.RollPaper);


            // A null record leaves width, height and margins at whatever they currently show.
            if (paperSize != null)
            {
                // Assigns only a width inside the spinner's 190 to 2000 range. For example, a
                // stored width of 150 is skipped and the previous width stays.
                if (numericUpDownWidth.Minimum <= paperSize.WinWidth &&
                    numericUpDownWidth.Maximum >= paperSize.WinWidth)
                    numericUpDownWidth.Value = paperSize.WinWidth;
                // The same guard for height, whose spinner accepts 500 to 2000.
                if (numericUpDownHeight.Minimum <= paperSize.WinHeight &&
                    numericUpDownHeight.Maximum >= paperSize.WinHeight)
                    numericUpDownHeight.Value = paperSize.WinHeight;
                // Zero means no stored margin and keeps the current value. Other values are
                // assigned without a guard, so they must fit the spinners' 10 to 20000 range.
                if (paperSize.TopMargin != 0)
                    nudTopMargin.Value = paperSize.TopMargin;
                if (paperSize.LeftMargin != 0)
                    nudLeftMargin.Value = paperSize.LeftMargin;

            }

        }
        /// <summary>
        /// Binds the details for the Volucher Type specified.
        /// </summary>
        /// <param name="parentVoucherType">Type of the parent voucher.</param>
        /// <param name="voucherTypeId">The voucher type identifier.</param>
        public void BindDetails(VoucherTypeEnum parentVoucherType, short voucherTypeId)
        {
            this.parentVoucherType = parentVoucherType;
            this.voucherTypeId = voucherTypeId;
            // Resets the flags so a new bind sends no image bytes unless a file is picked again
            // afterwards.
            isLogoImageChanged = false;
            isQRImageChanged = false;
            // Both follow the parent type here. chkPlainPaper_CheckedChanged later sets the
            // margin's Enabled from the checkbox whenever its checked state changes.
            chkPlainPaper.Enabled = parentVoucherType == VoucherTypeEnum.Sales;
            numUpDownPlainTopMargin.Enabled = parentVoucherType == VoucherTypeEnum.Sales;
            // Holds the per-voucher-type layout; null means nothing has been saved yet, which
            // selects the defaults branch below.
            var voucherPrintConfigEntity = printConfigurationOperationsBAL.GetVoucherPrintConfiguration(voucherTypeId);

            // Holds the parent-level record that stores only the print confirmation mode.
            var printConfigEntity = printConfigurationOperationsBAL.GetPrintConfiguration((short)parentVoucherType);
            
            if (printConfigEntity != null)
            {
                // Maps 1 to Do Not Print, 3 to Print Directly and 2 to Confirm Before Print; any
                // other value keeps the current selection.
                if (printConfigEntity.PrintConfirmationType == 1) rbNone.Checked = true;
                else if (printConfigEntity.PrintConfirmationType == 3) rbDirectPrint.Checked = true;
                else if (printConfigEntity.PrintConfirmationType == 2) rbConfirmPrint.Checked = true;
            }
            if (voucherPrintConfigEntity != null)
            {
                // A missing page size falls back to A4.
                var pageSize = voucherPrintConfigEntity.PageSize.HasValue ? voucherPrintConfigEntity.PageSize.Value : (short)PaperSizeEnum.A4Size;
                // The body lines spinner keeps its default maximum of 100 and a minimum of 10, so
                // the stored value must lie in that range.
                nudBodyLines.Value = voucherPrintConfigEntity.BodyLines;
                chkPlainPaper.Checked = voucherPrintConfigEntity.PrintOnLetterHead;
                chkPrintDateTime.Checked = voucherPrintConfigEntity.ShowPrintDate;
                chkPrintChargesTotal.Checked = voucherPrintConfigEntity.PrintChargesTotal;
                chkPrintMS.Checked = voucherPrintConfigEntity.PrintMSWithPartyName;
                txtFooterText.Text = voucherPrintConfigEntity.FooterNote;
                txtHeaderNote.Text = voucherPrintConfigEntity.HeaderExtraNote;
                // The letter head margin spinner accepts 0 to 800.
                numUpDownPlainTopMargin.Value = voucherPrintConfigEntity.LetterHeadTopMargin;
                // A null size keeps the current spinner value; a change fires ValueChanged, which
                // resizes the logo preview.
                if (voucherPrintConfigEntity.LogoHeight != null)
                    numericUpDownLogoHeight.Value = voucherPrintConfigEntity.LogoHeight.Value;
                if (voucherPrintConfigEntity.LogoWidth != null)
                    numericUpDownLogoWidth.Value = voucherPrintConfigEntity.LogoWidth.Value;
                txtPrintLogo.TextBoxBoolean = voucherPrintConfigEntity.PrintLogo;
                txtPrintQR.TextBoxBoolean = voucherPrintConfigEntity.PritQRCode;
                // The preview is replaced only when printing is on and bytes exist; otherwise the
                // picture box keeps whatever image it already held.
                if (voucherPrintConfigEntity.PrintLogo && voucherPrintConfigEntity.LogoFileContent != null)
                    pictureBoxLogo.Image = (Image)DataTypeConversion.ByteArrayToImage(voucherPrintConfigEntity.LogoFileContent);
                if (voucherPrintConfigEntity.PritQRCode && voucherPrintConfigEntity.QRCode != null)
                    pictureBoxQR.Image = (Image)DataTypeConversion.ByteArrayToImage(voucherPrintConfigEntity.QRCode);
                // Unknown stored values reach the default label and select A4. Checking A4, Half
                // or Roll fires their CheckedChanged handlers, which refresh the paper dimensions.
                switch ((PaperSizeEnum)pageSize)
                {
                    case PaperSizeEnum.A4Size:
                    default:
                        rbA4Size.Checked = true;
                        break;
                    case PaperSizeEnum.HalfSizeLandScape:
                        rbHalfPage.Checked = true;
                        break;
                    case PaperSizeEnum.RollPaper:
                        rbRollPaper.Checked = true;
                        break;
                    case PaperSizeEnum.A5Size:
                        rbPaperSizeA5.Checked = true;
                        break;
                }
                chkPrintAssessValue.Checked = voucherPrintConfigEntity.PrintAssessValue;
                chkPrintBatchNumber.Checked = voucherPrintConfigEntity.PrintBatchNumber;
                chkPrintDeal.Checked = voucherPrintConfigEntity.PrintDeal;
                chkPrintTax.Checked = voucherPrintConfigEntity.PrintTaxPercentage;
                chkPrintOrderAndDate.Checked = voucherPrintConfigEntity.PrintOrderNumber;
                chkPrintExpDate.Checked = voucherPrintConfigEntity.PrintExpDate;
                chkPrintHSNCode.Checked = voucherPrintConfigEntity.PrintHSNCode;
                chkPrintMRP.Checked = voucherPrintConfigEntity.PrintMRP;
                txtSlogan.Text = voucherPrintConfigEntity.HeaderSloganText;
                // The spinner ranges are 4 to 15 for small, 5 to 16 for body and 5 to 20 for title
                // sizes.
                numUpDownSmallFontSize.Value = voucherPrintConfigEntity.OtherSmallFontSize;
                numUpDownBodyFontSize.Value = voucherPrintConfigEntity.BodyFontSize;
                numUpDownTitleFontSize.Value = voucherPrintConfigEntity.TitleFontSize;
                // The combo Text is written back verbatim on save, so a stored name not among the
                // four listed still round-trips.
                cmbBodyFontName.Text = voucherPrintConfigEntity.BodyFontName;
                cmbSmallFontName.Text = voucherPrintConfigEntity.OtherSmallFontName;
                cmbTitleFontName.Text = voucherPrintConfigEntity.TitleFontName;
                cmbBusinessNameColor.Text = voucherPrintConfigEntity.BusinessNameColor;
                cmbNetAmountColor.Text = voucherPrintConfigEntity.NetAmountColor;
                cmbPartyNameCOlor.Text = voucherPrintConfigEntity.AccountNameColor;
                cmbProductNameColor.Text = voucherPrintConfigEntity.ProductNameColor;
                chkPrintPTR.Checked = voucherPrintConfigEntity.PrintPTR;
                chkPrintPageNumber.Checked = voucherPrintConfigEntity.PrintPageNumber;

               // Parses the Name=value list written by GetColumnWidthString into the width
               // spinners.
               LoadColumnWidth(voucherPrintConfigEntity.ColumnWidth);

                // Each alignment radio is set explicitly. A value outside 1 to 3 leaves all three
                // unchecked, and a later save then stores 3.
                if (voucherPrintConfigEntity.HeaderAlignment == 1)
                    rbLeftAlignHeader.Checked = true;
                else rbLeftAlignHeader.Checked = false;
                if (voucherPrintConfigEntity.HeaderAlignment == 2)
                    rbCenterAlignHeader.Checked = true;
                else rbCenterAlignHeader.Checked = false;
                if (voucherPrintConfigEntity.HeaderAlignment == 3)
                    rbRightAlignHeader.Checked = true;
                else rbRightAlignHeader.Checked = false;

            }
            else
            {
                // Without a saved layout, column checkboxes follow the product and business
                // settings, and fonts default to Calibri at sizes 8, 10 and 12.
                chkPrintAssessValue.Checked = false;
                chkPrintDiscount.Checked = false;
                chkPrintBatchNumber.Checked = SettingVariables.Product.IsBatchAllowed;
                chkPrintDeal.Checked = SettingVariables.Product.IsDealAllowed;
                chkPrintExpDate.Checked = SettingVariables.Product.IsExpiryDateAllowed;
                chkPrintHSNCode.Checked = SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.HSN;
                chkPrintMRP.Checked = SettingVariables.Business.ShowMRP;
                numUpDownSmallFontSize.Value = 8;
                numUpDownBodyFontSize.Value = 10;
                numUpDownTitleFontSize.Value = 12;
                cmbBodyFontName.Text = "Calibri";
                cmbSmallFontName.Text = "Calibri";
                cmbTitleFontName.Text = "Calibri";
            }

            // The title shows the voucher type name only when the lookup finds a record.
            var voucherTypeEntity = new SystemOperationsBAL(
                GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherType(this.voucherTypeId);

            if (voucherTypeEntity != null) lblTitle.Text = string.Format("Configure Print :: {0}", voucherTypeEntity.VoucherTypeName);

            // Enabling follows the current settings, while the checked state loaded above is kept
            // even when a box ends up disabled.
            chkPrintBatchNumber.Enabled = SettingVariables.Product.IsBatchAllowed;
            chkPrintDeal.Enabled = SettingVariables.Product.IsDealAllowed;
            chkPrintExpDate.Enabled = SettingVariables.Product.IsExpiryDateAllowed;
            chkPrintHSNCode.Enabled = SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.HSN;
            chkPrintMRP.Enabled = SettingVariables.Business.ShowMRP;
            chkPrintPTR.Enabled = SettingVariables.Product.EnablePTR;
            chkPrintChargePerQty.Enabled = SettingVariables.Sales.EnableItemChargePerQty;
            chkPrintFixCharge.Enabled = SettingVariables.Sales.EnableItemChargeFixAmount;
            // Discount is always locked and mirrors the sales setting, overriding both branches
            // above.
            chkPrintDiscount.Enabled = false;
            chkPrintDiscount.Checked = SettingVariables.Sales.ShowDiscountColumn;
            // Syncs the preview size even when no spinner value changed during the bind.
            SetLogoHeightWidth();
            // Runs last, so width, height and margins end on the stored values for the selected
            // paper size.
            DisplayPaperSize();
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Defaults to Do Not Print if no radio is checked.
            short confirmationType = (short)PrintConfirmationEnum.DoNotPrint;
            if (rbNone.Checked) confirmationType = (short)PrintConfirmationEnum.DoNotPrint;
            else if (rbDirectPrint.Checked) confirmationType = (short)PrintConfirmationEnum.PrintDirectly;
            else if (rbConfirmPrint.Checked) confirmationType = (short)PrintConfirmationEnum.PrintAfterConfirmation;

            // Only one radio in the group can be checked, so this ordering gives the same answer
            // as DisplayPaperSize's ordering.
            var pageSize =
                rbA4Size.Checked
                    ? PaperSizeEnum.A4Size
                    : rbHalfPage.Checked
                        ? PaperSizeEnum.HalfSizeLandScape
                        : rbPaperSizeA5.Checked ? PaperSizeEnum.A5Size : PaperSizeEnum.RollPaper;

            // Sends bytes only if printing is Y, a file was picked since the last bind, and the
            // box holds an image that is not its placeholder; otherwise null is sent.
            byte[] logoImageContent = txtPrintLogo.TextBoxBoolean && isLogoImageChanged && pictureBoxLogo.Image != null && pictureBoxLogo.Image != pictureBoxLogo.InitialImage
                           ? RenneLia.Common.DataTypeConversion.ImageToByteArray(pictureBoxLogo.Image) : null;
            // The same rule for the QR image, using its own flag and Y/N box.
            byte[] QRImageContent = txtPrintQR.TextBoxBoolean && isQRImageChanged && pictureBoxQR.Image != null && pictureBoxQR.Image != pictureBoxQR.InitialImage
                         ? RenneLia.Common.DataTypeConversion.ImageToByteArray(pictureBoxQR.Image) : null;

            var systemOperationBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                             GlobalVariables.YearId);

            // The parent-level record carries only the business, the parent voucher type and the
            // confirmation mode.
            var printConfigEntity = new PrintConfigurationEntity
            {
                BusinessId = GlobalVariables.BusinessId,
                DefaultReportFileName = string.Empty,
                ParentVoucherTypeId = (short)parentVoucherType,
                PrintConfirmationType = confirmationType
            };

            // The reverse of BindDetails. Alignment maps left to 1, center to 2, and anything else
            // to 3. Font sizes go through their text form, for example 10 becomes "10" and then
            // 10. PritSerial is always true.
            var voucherPrintConfigEntity = new PrintVoucherConfigurationEntity
            {
                BodyLines = (short)nudBodyLines.Value,
                HeaderExtraNote = txtHeaderNote.Text,
                FooterNote = txtFooterText.Text,
                ShowPrintDate = chkPrintDateTime.Checked,
                PrintChargesTotal = chkPrintChargesTotal.Checked,
                PrintMSWithPartyName = chkPrintMS.Checked,
                VoucherTypeId = voucherTypeId,
                BusinessId = GlobalVariables.BusinessId,
                ReportFileName = string.Empty,
                PrintLogo = txtPrintLogo.TextBoxBoolean,
                LogoHeight = (int)numericUpDownLogoHeight.Value,
                LogoWidth = (int)numericUpDownLogoWidth.Value,
                LogoFileContent = logoImageContent,
                QRCode = QRImageContent,
                PritQRCode = txtPrintQR.TextBoxBoolean,
                PrintAssessValue = chkPrintAssessValue.Checked,
                HeaderSloganText = txtSlogan.Text,
                PrintBatchNumber = chkPrintBatchNumber.Checked,
                PrintDeal = chkPrintDeal.Checked,
                PrintExpDate = chkPrintExpDate.Checked,
                PrintHSNCode = chkPrintHSNCode.Checked,
                PrintMRP = chkPrintMRP.Checked,
                PrintTaxPercentage = chkPrintTax.Checked,
                PrintOrderNumber = chkPrintOrderAndDate.Checked,
                HeaderAlignment = (short)(rbLeftAlignHeader.Checked ? 1 : rbCenterAlignHeader.Checked ? 2 : 3),
                BodyFontName = cmbBodyFontName.Text,
                OtherSmallFontName = cmbSmallFontName.Text,
                TitleFontName = cmbTitleFontName.Text,
                BodyFontSize = (short.Parse(Convert.ToString(numUpDownBodyFontSize.Value))),
                TitleFontSize = (short.Parse(Convert.ToString(numUpDownTitleFontSize.Value))),
                OtherSmallFontSize = (short.Parse(Convert.ToString(numUpDownSmallFontSize.Value))),
                PrintOnLetterHead = chkPlainPaper.Checked,
                LetterHeadTopMargin = (int)numUpDownPlainTopMargin.Value,
                AccountNameColor = cmbPartyNameCOlor.Text,
                ProductNameColor = cmbProductNameColor.Text,
                NetAmountColor = cmbNetAmountColor.Text,
                BusinessNameColor = cmbBusinessNameColor.Text,
                PrintPTR = chkPrintPTR.Checked,
                PrintPageNumber = chkPrintPageNumber.Checked,
                ColumnWidth = GetColumnWidthString(),
                PritSerial = true,
                PageSize = (short)pageSize
            };

            // The change flags travel with the image arrays, which are null when no new file was
            // chosen.
            printConfigurationOperationsBAL.AddUpdatePrintConfiguration(printConfigEntity,
             voucherPrintConfigEntity, isLogoImageChanged, isQRImageChanged);
            // The dimensions are saved against the paper size alone, with no voucher type, and the
            // left and top margins come from the spinners.
            systemOperationBAL.UpdatePaperWidthHeightMargin(pageSize, numericUpDownWidth.Value,
                 numericUpDownHeight.Value, (int)nudLeftMargin.Value, 20, (int)nudTopMargin.Value);
            if (SaveAccountEvent != null)
            {
                this.SaveAccountEvent(sender, new SaveEventArgs
                {
                    DialogAnswer = DialogResult.Yes,
                    Id = this.Id
                });
            }
        }


        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Reports Cancel to the host; this handler itself changes nothing.
            if (ControlCloseEvent != null)
                ControlCloseEvent(sender, new WindowCloseEventArgs { Result = DialogResult.Cancel });
        }

        /// <summary>
        /// Handles the Load event of the ctlVoucherPrintConfiguration control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ctlVoucherPrintConfiguration_Load(object sender, EventArgs e)
        {
            // Places the cursor in the header note when the control loads.
            txtHeaderNote.Focus();
        }

        private void normalLabel2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires both when a radio is checked and when it is unchecked, so switching A4 to Roll
        /// runs DisplayPaperSize twice.
        /// </summary>
        private void rbA4Size_CheckedChanged(object sender, EventArgs e)
        {
            DisplayPaperSize();
        }

        private void rbHalfPage_CheckedChanged(object sender, EventArgs e)
        {
            DisplayPaperSize();
        }

        private void btnUploadLogo_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the path, preview and flag untouched.
            if (openFileDialogLogo.ShowDialog() == DialogResult.OK)
            {
                txtLogoPath.Text = openFileDialogLogo.FileName;
                // Picking a file switches logo printing to Y, so the save sends the new bytes.
                txtPrintLogo.TextBoxBoolean = true;
                // The preview loads from the file path; btnSave_Click later converts the displayed
                // image to bytes.
                this.pictureBoxLogo.ImageLocation = openFileDialogLogo.FileName;
                // Marks the logo as new so btnSave_Click includes its bytes.
                isLogoImageChanged = true;
            }
        }

        private void numericUpDownLogoWidth_ValueChanged(object sender, EventArgs e)
        {
            SetLogoHeightWidth();
        }

        private void numericUpDownLogoHeight_ValueChanged(object sender, EventArgs e)
        {
            SetLogoHeightWidth();
        }
        /// <summary>
        /// Makes the preview box match the spinners, 50 to 300 wide and 50 to 200 high; the stretch
        /// mode scales the image to fit.
        /// </summary>
        private void SetLogoHeightWidth()
        {
            this.pictureBoxLogo.Width = (int)numericUpDownLogoWidth.Value;
            this.pictureBoxLogo.Height = (int)numericUpDownLogoHeight.Value;
        }

        private void rbRollPaper_CheckedChanged(object sender, EventArgs e)
        {
            DisplayPaperSize();
        }

        private void chkPlainPaper_CheckedChanged(object sender, EventArgs e)
        {
            // The letter head margin is editable only while printing on letter head is checked.
            numUpDownPlainTopMargin.Enabled = chkPlainPaper.Checked;
        }

        private void ctlVoucherPrintConfiguration_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes 15 keys in a fixed order. With the designer values it starts
        /// "ProductName=305;Quantity=70;Price=60;Discount=53" and ends "Amount=100".
        /// LoadColumnWidth reads the same keys back.
        /// </summary>
        private string GetColumnWidthString()
        {
            return string.Format("ProductName={0};Quantity={1};Price={2};Discount={3};BatchNumber={4};ExpDate={5};Deal={6};PTR={7};HSNCode={8};AssessValue={9};TaxPercentage={10};MRP={11};FixCharge={12};ChargePerQty={13};Amount={14}",
                                    nudProductName.Value.ToString(), nudQuantity.Value.ToString(), nudPrice.Value.ToString(),
                                    nudDiscount.Value.ToString(), nudBatchNo.Value.ToString(), nudExpDate.Value.ToString(),
                                                 nudDeal.Value.ToString(), nudPTR.Value.ToString(), nudHSNCode.Value.ToString(),
                                                 nudAssessvalue.Value.ToString(), nudTaxPercentage.Value.ToString(), nudMRP.Value.ToString(),
                                                 nudFixCharges.Value.ToString(),nudChargePerQty.Value.ToString(),nudAmount.Value.ToString());
        }

        private void LoadColumnWidth(string widthString)
        {
            // An empty or null string leaves all width spinners unchanged.
            if (string.IsNullOrEmpty(widthString)) return;
            var headerPrintSplit = widthString.Split(';');
            foreach (var headerSplit in headerPrintSplit)
            {
                // An entry like "Price=60" splits into two parts; an entry without '=', such as a
                // trailing empty piece, is skipped.
                var column = headerSplit.Split('=');
                if (column.Length <= 1) continue;
                // Unknown keys are ignored, and keys absent from the string leave their spinners
                // unchanged.
                switch (column[0])
                {
                    case "ProductName":
                        // int.Parse needs a plain integer, and every width spinner accepts only 5
                        // to 20000.
                        nudProductName.Value = int.Parse(column[1]);
                        break;
                    case "Quantity":
                        nudQuantity.Value = int.Parse(column[1]);
                        break;
                    case "Price":
                        nudPrice.Value = int.Parse(column[1]);
                        break;
                    case "Discount":
                        nudDiscount.Value = int.Parse(column[1]);
                        break;
                    case "BatchNumber":
                        nudBatchNo.Value = int.Parse(column[1]);
                        break;
                    case "ExpDate":
                        nudExpDate.Value = int.Parse(column[1]);
                        break;
                    case "Deal":
                        nudDeal.Value = int.Parse(column[1]);
                        break;
                    case "PTR":
                        nudPTR.Value = int.Parse(column[1]);
                        break;
                    case "HSNCode":
                        nudHSNCode.Value = int.Parse(column[1]);
                        break;
                    case "AssessValue":
                        nudAssessvalue.Value = int.Parse(column[1]);
                        break;
                    case "TaxPercentage":
                        nudTaxPercentage.Value = int.Parse(column[1]);
                        break;
                    case "MRP":
                        nudMRP.Value = int.Parse(column[1]);
                        break;
                    case "FixCharge":
                        nudFixCharges.Value = int.Parse(column[1]);
                        break;
                    case "ChargePerQty":
                        nudChargePerQty.Value = int.Parse(column[1]);
                        break;
                    case "Amount":
                        nudAmount.Value = int.Parse(column[1]);
                        break;
                }
            }
        }



        #endregion

        private void btnUploadQR_Click(object sender, EventArgs e)
        {
            // Mirrors the logo upload: picking a file shows it, switches QR printing to Y and
            // marks the QR as new, while a cancel changes nothing.
            if (openFileDialogQR.ShowDialog() == DialogResult.OK)
            {
                txtQRPath.Text = openFileDialogQR.FileName;
                txtPrintQR.TextBoxBoolean = true;
                this.pictureBoxQR.ImageLocation = openFileDialogQR.FileName;
                isQRImageChanged = true;
            }
        }
    }
}
