namespace RenneLia.CommonUserControls
{
    partial class ctlAccVoucherPrintConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.lblHeaderNote = new RenneLia.CustomControls.NormalLabel();
            this.txtHeaderNote = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblSlogan = new RenneLia.CustomControls.NormalLabel();
            this.txtSlogan = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblFooterText = new RenneLia.CustomControls.NormalLabel();
            this.txtFooterText = new RenneLia.CustomControls.ctlGistTextBox();
            this.grpPrintConfirmation = new System.Windows.Forms.GroupBox();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbConfirmPrint = new System.Windows.Forms.RadioButton();
            this.rbDirectPrint = new System.Windows.Forms.RadioButton();
            this.grpPaperSize = new System.Windows.Forms.GroupBox();
            this.rbA4Size = new System.Windows.Forms.RadioButton();
            this.rbHalfPage = new System.Windows.Forms.RadioButton();
            this.rbPaperSizeA5 = new System.Windows.Forms.RadioButton();
            this.rbRollPaper = new System.Windows.Forms.RadioButton();
            this.chkPrintDateTime = new System.Windows.Forms.CheckBox();
            this.chkPrintPageNumber = new System.Windows.Forms.CheckBox();
            this.chkPrintOnLetterHead = new System.Windows.Forms.CheckBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.grpPrintConfirmation.SuspendLayout();
            this.grpPaperSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Configure Print";
            // 
            // lblHeaderNote
            // 
            this.lblHeaderNote.Location = new System.Drawing.Point(8, 35);
            this.lblHeaderNote.Name = "lblHeaderNote";
            this.lblHeaderNote.Size = new System.Drawing.Size(120, 20);
            this.lblHeaderNote.Text = "Header Note";
            // 
            // txtHeaderNote
            // 
            this.txtHeaderNote.Location = new System.Drawing.Point(130, 32);
            this.txtHeaderNote.Name = "txtHeaderNote";
            this.txtHeaderNote.Size = new System.Drawing.Size(360, 24);
            // 
            // lblSlogan
            // 
            this.lblSlogan.Location = new System.Drawing.Point(8, 65);
            this.lblSlogan.Name = "lblSlogan";
            this.lblSlogan.Size = new System.Drawing.Size(120, 20);
            this.lblSlogan.Text = "Slogan";
            // 
            // txtSlogan
            // 
            this.txtSlogan.Location = new System.Drawing.Point(130, 62);
            this.txtSlogan.Name = "txtSlogan";
            this.txtSlogan.Size = new System.Drawing.Size(360, 24);
            // 
            // lblFooterText
            // 
            this.lblFooterText.Location = new System.Drawing.Point(8, 95);
            this.lblFooterText.Name = "lblFooterText";
            this.lblFooterText.Size = new System.Drawing.Size(120, 20);
            this.lblFooterText.Text = "Footer Note";
            // 
            // txtFooterText
            // 
            this.txtFooterText.Location = new System.Drawing.Point(130, 92);
            this.txtFooterText.Name = "txtFooterText";
            this.txtFooterText.Size = new System.Drawing.Size(360, 24);
            // 
            // grpPrintConfirmation
            // 
            this.grpPrintConfirmation.Location = new System.Drawing.Point(8, 122);
            this.grpPrintConfirmation.Name = "grpPrintConfirmation";
            this.grpPrintConfirmation.Size = new System.Drawing.Size(482, 48);
            this.grpPrintConfirmation.Text = "On Save";
            // 
            // rbNone
            // 
            this.rbNone.Location = new System.Drawing.Point(10, 20);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(115, 20);
            this.rbNone.Text = "Do Not Print";
            // 
            // rbConfirmPrint
            // 
            this.rbConfirmPrint.Location = new System.Drawing.Point(128, 20);
            this.rbConfirmPrint.Name = "rbConfirmPrint";
            this.rbConfirmPrint.Size = new System.Drawing.Size(115, 20);
            this.rbConfirmPrint.Text = "Ask Before Print";
            // 
            // rbDirectPrint
            // 
            this.rbDirectPrint.Location = new System.Drawing.Point(246, 20);
            this.rbDirectPrint.Name = "rbDirectPrint";
            this.rbDirectPrint.Size = new System.Drawing.Size(115, 20);
            this.rbDirectPrint.Text = "Print Directly";
            // 
            // grpPaperSize
            // 
            this.grpPaperSize.Location = new System.Drawing.Point(8, 178);
            this.grpPaperSize.Name = "grpPaperSize";
            this.grpPaperSize.Size = new System.Drawing.Size(482, 48);
            this.grpPaperSize.Text = "Paper Size";
            // 
            // rbA4Size
            // 
            this.rbA4Size.Location = new System.Drawing.Point(10, 20);
            this.rbA4Size.Name = "rbA4Size";
            this.rbA4Size.Size = new System.Drawing.Size(115, 20);
            this.rbA4Size.Text = "A4";
            // 
            // rbHalfPage
            // 
            this.rbHalfPage.Location = new System.Drawing.Point(128, 20);
            this.rbHalfPage.Name = "rbHalfPage";
            this.rbHalfPage.Size = new System.Drawing.Size(115, 20);
            this.rbHalfPage.Text = "Half Page";
            // 
            // rbPaperSizeA5
            // 
            this.rbPaperSizeA5.Location = new System.Drawing.Point(246, 20);
            this.rbPaperSizeA5.Name = "rbPaperSizeA5";
            this.rbPaperSizeA5.Size = new System.Drawing.Size(115, 20);
            this.rbPaperSizeA5.Text = "A5";
            // 
            // rbRollPaper
            // 
            this.rbRollPaper.Location = new System.Drawing.Point(364, 20);
            this.rbRollPaper.Name = "rbRollPaper";
            this.rbRollPaper.Size = new System.Drawing.Size(115, 20);
            this.rbRollPaper.Text = "Roll Paper";
            // 
            // chkPrintDateTime
            // 
            this.chkPrintDateTime.Location = new System.Drawing.Point(130, 234);
            this.chkPrintDateTime.Name = "chkPrintDateTime";
            this.chkPrintDateTime.Size = new System.Drawing.Size(200, 22);
            this.chkPrintDateTime.Text = "Print Date and Time";
            // 
            // chkPrintPageNumber
            // 
            this.chkPrintPageNumber.Location = new System.Drawing.Point(130, 260);
            this.chkPrintPageNumber.Name = "chkPrintPageNumber";
            this.chkPrintPageNumber.Size = new System.Drawing.Size(200, 22);
            this.chkPrintPageNumber.Text = "Print Page Number";
            // 
            // chkPrintOnLetterHead
            // 
            this.chkPrintOnLetterHead.Location = new System.Drawing.Point(130, 286);
            this.chkPrintOnLetterHead.Name = "chkPrintOnLetterHead";
            this.chkPrintOnLetterHead.Size = new System.Drawing.Size(200, 22);
            this.chkPrintOnLetterHead.Text = "Print On Letter Head";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 318);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(390, 318);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.grpPrintConfirmation.Controls.Add(this.rbNone);
            this.grpPrintConfirmation.Controls.Add(this.rbConfirmPrint);
            this.grpPrintConfirmation.Controls.Add(this.rbDirectPrint);
            this.grpPaperSize.Controls.Add(this.rbA4Size);
            this.grpPaperSize.Controls.Add(this.rbHalfPage);
            this.grpPaperSize.Controls.Add(this.rbPaperSizeA5);
            this.grpPaperSize.Controls.Add(this.rbRollPaper);
            // 
            // ctlAccVoucherPrintConfig
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkPrintOnLetterHead);
            this.Controls.Add(this.chkPrintPageNumber);
            this.Controls.Add(this.chkPrintDateTime);
            this.Controls.Add(this.grpPaperSize);
            this.Controls.Add(this.grpPrintConfirmation);
            this.Controls.Add(this.txtFooterText);
            this.Controls.Add(this.lblFooterText);
            this.Controls.Add(this.txtSlogan);
            this.Controls.Add(this.lblSlogan);
            this.Controls.Add(this.txtHeaderNote);
            this.Controls.Add(this.lblHeaderNote);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlAccVoucherPrintConfig";
            this.Size = new System.Drawing.Size(500, 356);
            this.grpPrintConfirmation.ResumeLayout(false);
            this.grpPaperSize.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblHeaderNote;
        private RenneLia.CustomControls.ctlGistTextBox txtHeaderNote;
        private RenneLia.CustomControls.NormalLabel lblSlogan;
        private RenneLia.CustomControls.ctlGistTextBox txtSlogan;
        private RenneLia.CustomControls.NormalLabel lblFooterText;
        private RenneLia.CustomControls.ctlGistTextBox txtFooterText;
        private System.Windows.Forms.GroupBox grpPrintConfirmation;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbConfirmPrint;
        private System.Windows.Forms.RadioButton rbDirectPrint;
        private System.Windows.Forms.GroupBox grpPaperSize;
        private System.Windows.Forms.RadioButton rbA4Size;
        private System.Windows.Forms.RadioButton rbHalfPage;
        private System.Windows.Forms.RadioButton rbPaperSizeA5;
        private System.Windows.Forms.RadioButton rbRollPaper;
        private System.Windows.Forms.CheckBox chkPrintDateTime;
        private System.Windows.Forms.CheckBox chkPrintPageNumber;
        private System.Windows.Forms.CheckBox chkPrintOnLetterHead;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
