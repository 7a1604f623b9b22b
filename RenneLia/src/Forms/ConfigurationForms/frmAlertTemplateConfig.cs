/*
 * Lets the user edit the stored alert template text for one of four alert types, chosen with radio
 * buttons. Checking a radio button calls LoadTemplateBodyText. That method maps the checked button
 * to an AlertTemplateEnum value in templateEnum and loads that template into the text box through
 * AlertConfigOperations. Saving builds an AlertTemplateEntity from templateEnum and the text box
 * and passes it to SaveAlertTemplates. Closing the form reports the closure to WindowManager.
 */
namespace RenneLia.Forms.ConfigurationForms
{
    using RenneLia;
    using RenneLia.BAL.BusinessConfigBAL;
    using RenneLia.BusinessEntities;
    using RenneLia.CustomControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmAlertTemplateConfig : BaseWindow
    {
        /// <summary>
        /// Alert type of the template currently shown. It is set only by LoadTemplateBodyText and
        /// read by btnSave_Click as the template id.
        /// </summary>
        AlertTemplateEnum templateEnum;

        private IContainer components;
        private NormalPanel pnlMain;
        private NormalPanel pnlHeader;
        private NormalPanel pnlFooter;
        private CustomTextBox txtTemplateBody;
        private SaveButton btnSave;
        private CloseButton btnClose;
        private RadioButton rbPaymentReceipt;
        private RadioButton rbSales;
        private RadioButton rbRepaireCompleted;
        private RadioButton rbItemRepaireReceived;
        private HintLabel hintLabel1;

        public frmAlertTemplateConfig()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the radio buttons exist and rbSales is already
            // checked, loading the Sales template on open.
            LoadTemplateBodyText();
        }

        private void LoadTemplateBodyText()
        {
            // Sales is the fallback when no radio button is checked, so templateEnum always holds
            // a defined type before the lookup.
            templateEnum = AlertTemplateEnum.Sales;
            if (rbSales.Checked)
            {
                templateEnum = AlertTemplateEnum.Sales;
            }
            else if (rbPaymentReceipt.Checked)
            {
                templateEnum = AlertTemplateEnum.PaymentReceipt;
            }
            else if (rbItemRepaireReceived.Checked)
            {
                templateEnum = AlertTemplateEnum.ItemRepaireReceived;
            }
            else if (rbRepaireCompleted.Checked)
            {
                templateEnum = AlertTemplateEnum.RepairCompleted;
            }
            // A new AlertConfigOperations is created on each load, and the enum value cast to
            // short is used as the template id.
            AlertConfigOperations _alertConfigOperations = new AlertConfigOperations();
            AlertTemplateEntity entity = _alertConfigOperations.GetAlertTemplate((short)templateEnum);
            // On a null entity the text box keeps whatever was shown before, so switching to a
            // type with no saved template leaves the previous type's text in place.
            if (entity != null)
            {
                // HideMessage is called only when a template was found for the chosen type.
                HideMessage();
                txtTemplateBody.Text = entity.TemplateBody;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each radio change fires CheckedChanged twice, once on the button losing the check and
        /// once on the gaining one, so the template loads twice per switch.
        /// </summary>
        private void rbSales_CheckedChanged(object sender, EventArgs e)
        {
            LoadTemplateBodyText();
        }
        private void rbPaymentReceipt_CheckedChanged(object sender, EventArgs e)
        {
            LoadTemplateBodyText();
        }
        private void rbItemRepaireReceived_CheckedChanged(object sender, EventArgs e)
        {
            LoadTemplateBodyText();
        }

        private void rbRepaireCompleted_CheckedChanged(object sender, EventArgs e)
        {
            LoadTemplateBodyText();
        }

        private void frmAlertTemplateConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the window manager know this instance is gone, so the screen can be opened
            // again.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Alert_Template_Configuration);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty body is never saved and gives no message; the 500-character limit comes
            // from the text box MaxLength.
            if (string.IsNullOrEmpty(txtTemplateBody.Text))
                return;
            AlertTemplateEntity alert = new AlertTemplateEntity();
            AlertConfigOperations operations = new AlertConfigOperations();
            // Saves under the type loaded last, so templateEnum must stay in step with the checked
            // radio button.
            alert.TemplateId = (short)templateEnum;
            alert.TemplateBody = txtTemplateBody.Text;
            // The boolean result of SaveAlertTemplates decides whether the success message shows;
            // a false result leaves the screen unchanged with no message.
            if (operations.SaveAlertTemplates(alert))
            {
                ShowMessage("Save successful.");
            }
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets BaseWindow release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the header with the four radio buttons at the top and the footer with buttons and
        /// hint at the bottom, with the multiline body filling the rest. rbSales is checked here
        /// before its CheckedChanged handler is attached, so no event fires during setup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAlertTemplateConfig));
            this.pnlMain = new NormalPanel();
            this.txtTemplateBody = new CustomTextBox();
            this.pnlFooter = new NormalPanel();
            this.btnClose = new CloseButton();
            this.btnSave = new SaveButton();
            this.pnlHeader = new NormalPanel();
            this.rbRepaireCompleted = new RadioButton();
            this.rbItemRepaireReceived = new RadioButton();
            this.rbPaymentReceipt = new RadioButton();
            this.rbSales = new RadioButton();
            this.hintLabel1 = new HintLabel();
            this.pnlMain.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtTemplateBody);
            this.pnlMain.Controls.Add(this.pnlFooter);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 21);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1178, 411);
            this.pnlMain.TabIndex = 0;
            // 
            // txtTemplateBody
            // 
            this.txtTemplateBody.BorderStyle = BorderStyle.FixedSingle;
            this.txtTemplateBody.Dock = DockStyle.Fill;
            this.txtTemplateBody.Font = new Font("Arial Narrow", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTemplateBody.Location = new Point(0, 48);
            this.txtTemplateBody.MaxLength = 500;
            this.txtTemplateBody.Multiline = true;
            this.txtTemplateBody.Name = "txtTemplateBody";
            this.txtTemplateBody.Size = new Size(1178, 315);
            this.txtTemplateBody.TabIndex = 1;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.hintLabel1);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 363);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(1178, 48);
            this.pnlFooter.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(697, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(97, 35);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Image = (Image)resources.GetObject("btnSave.Image");
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(581, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(97, 35);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.rbRepaireCompleted);
            this.pnlHeader.Controls.Add(this.rbItemRepaireReceived);
            this.pnlHeader.Controls.Add(this.rbPaymentReceipt);
            this.pnlHeader.Controls.Add(this.rbSales);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1178, 48);
            this.pnlHeader.TabIndex = 0;
            // 
            // rbRepaireCompleted
            // 
            this.rbRepaireCompleted.AutoSize = true;
            this.rbRepaireCompleted.Location = new Point(461, 14);
            this.rbRepaireCompleted.Name = "rbRepaireCompleted";
            this.rbRepaireCompleted.Size = new Size(115, 17);
            this.rbRepaireCompleted.TabIndex = 3;
            this.rbRepaireCompleted.Tag = "5";
            this.rbRepaireCompleted.Text = "Repaire Completed";
            this.rbRepaireCompleted.UseVisualStyleBackColor = true;
            this.rbRepaireCompleted.CheckedChanged += new EventHandler(this.rbRepaireCompleted_CheckedChanged);
            // 
            // rbItemRepaireReceived
            // 
            this.rbItemRepaireReceived.AutoSize = true;
            this.rbItemRepaireReceived.Location = new Point(297, 14);
            this.rbItemRepaireReceived.Name = "rbItemRepaireReceived";
            this.rbItemRepaireReceived.Size = new Size(123, 17);
            this.rbItemRepaireReceived.TabIndex = 2;
            this.rbItemRepaireReceived.Tag = "4";
            this.rbItemRepaireReceived.Text = "Received to Repaire";
            this.rbItemRepaireReceived.UseVisualStyleBackColor = true;
            this.rbItemRepaireReceived.CheckedChanged += new EventHandler(this.rbItemRepaireReceived_CheckedChanged);
            // 
            // rbPaymentReceipt
            // 
            this.rbPaymentReceipt.AutoSize = true;
            this.rbPaymentReceipt.Location = new Point(129, 14);
            this.rbPaymentReceipt.Name = "rbPaymentReceipt";
            this.rbPaymentReceipt.Size = new Size(108, 17);
            this.rbPaymentReceipt.TabIndex = 1;
            this.rbPaymentReceipt.Tag = "2";
            this.rbPaymentReceipt.Text = "Payment/Receipt";
            this.rbPaymentReceipt.UseVisualStyleBackColor = true;
            this.rbPaymentReceipt.CheckedChanged += new EventHandler(this.rbPaymentReceipt_CheckedChanged);
            // 
            // rbSales
            // 
            this.rbSales.AutoSize = true;
            this.rbSales.Checked = true;
            this.rbSales.Location = new Point(12, 14);
            this.rbSales.Name = "rbSales";
            this.rbSales.Size = new Size(51, 17);
            this.rbSales.TabIndex = 0;
            this.rbSales.TabStop = true;
            this.rbSales.Tag = "1";
            this.rbSales.Text = "Sales";
            this.rbSales.UseVisualStyleBackColor = true;
            this.rbSales.CheckedChanged += new EventHandler(this.rbSales_CheckedChanged);
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new Point(3, 17);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new Size(307, 13);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "maximum of 500 characters are supported in template body text.";
            // 
            // frmAlertTemplateConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1178, 432);
            this.Controls.Add(this.pnlMain);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmAlertTemplateConfig";
            this.Text = "Alert Template Text";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmAlertTemplateConfig_FormClosed);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
