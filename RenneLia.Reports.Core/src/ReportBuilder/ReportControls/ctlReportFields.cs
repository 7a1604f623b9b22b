/*
 * A report-designer control that takes a SQL query, runs it, lets the user pick result columns and
 * previews the report built from a ReportTemplateEntity. Verify Query opens a parameters panel,
 * and when that panel raises AfterApply the query runs through TestQuery. TestQuery may open the
 * column picker, then VerifyQueryAndLoadObjects stores the query, fills the field combo and
 * rebuilds the preview through ReportEngine. The shared template must be set, by constructor or
 * ReportEntity, before any query runs, since each step writes to it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ReportBuilder.Entities;
using RenneLia.BAL.SqlHelper;
using ReportBuilder.ReportDesigner;
using ReportBuilder.Repository;
using System.Drawing.Printing;
using System.Reflection;
using RenneLia.ReportBuilder.ReportControls;

#endregion


namespace ReportBuilder.ReportControls
{
    public class ctlReportFields : UserControl
    {
        #region "Private Variables"
        /// <summary>
        /// Shared with the caller; the query, fetched data and chosen fields are written back into
        /// it.
        /// </summary>
        private ReportTemplateEntity  reportTemplateEntity;
        private List<ReportFieldEntity> selectedFields;
        frmColumnPicker columnPickerForm;
        private ReportEngine reportEngine;

        /// <summary>
        /// Created on the first Verify Query click and reused afterwards, so AfterApply is
        /// subscribed only once.
        /// </summary>
        private ctlReportParams paramsControl;

        /// <summary>
        /// Set only after an applied query finishes without throwing, and never reset in this
        /// control.
        /// </summary>
        private bool isQuerySuccess = false;
        #endregion

        #region "Designer Variables"
        private System.ComponentModel.IContainer components = null;
        private Panel pnlHeader;
        private Panel pnlBody;
        private ctlQuery ctlQuery1;
        private Label label1;
        private ComboBox cmbField;
        private PropertyGrid propertyGridField;
        private PrintPreviewControl printPreviewControl1;
        private Button btnFields;
        private Button btnVerifyQuery;
        private Button btnRefresh;
        #endregion

        #region "Constructor"
        public ctlReportFields()
        {
            InitializeComponent();
            this.ctlQuery1.Text = "SELECT * FROM ";

            this.cmbField.DisplayMember = "DisplayCaption";
            this.cmbField.ValueMember = "FieldName";
        }

        /// <summary>
        /// Loads an existing template, so its saved query replaces the default text and its fields
        /// become the current selection.
        /// </summary>
        public ctlReportFields(ReportTemplateEntity reportEntity): this()
        {
            this.reportTemplateEntity = reportEntity;
            this.ctlQuery1.Text = reportEntity.SqlQuery;
            this.selectedFields = reportEntity.ReportFields;
        }
        #endregion

        /// <summary>
        /// Needs non-empty query text and at least one applied query run; later edits to the text
        /// do not clear the flag.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(this.ctlQuery1.Text) && this.isQuerySuccess;
        }

        #region "Public properties"
        public ReportTemplateEntity ReportEntity
        {
            get
            {
                return this.reportTemplateEntity;
            }
            set
            {
                this.reportTemplateEntity = value;
            }
        }
        #endregion

        #region " Button Load Click"
        private void btnLoad_Click(object sender, EventArgs e)
        {
            
        }
        #endregion
        #region "Private Methods"

        /// <summary>
        /// Keeps the query result on the template. When at least one table comes back, the picker
        /// is built over the first table and shown at once through GetFields. The preview is
        /// rebuilt either way.
        /// </summary>
        private void TestQuery(string query)
        {
            this.reportTemplateEntity.ReportData = new SqlObjectSchemaHelperBAL().GetQueryData(query);

            if (this.reportTemplateEntity.ReportData != null && this.reportTemplateEntity.ReportData.Tables.Count > 0)
            {
                this.columnPickerForm = new frmColumnPicker(this.reportTemplateEntity.ReportData.Tables[0], this.reportTemplateEntity.ReportFields);
                selectedFields = GetFields();
            }
            VerifyQueryAndLoadObjects();
        }
        private void VerifyQueryAndLoadObjects()
        {
            this.reportTemplateEntity.SqlQuery = ctlQuery1.Text;
            // Points the grid at whatever the combo held before it is rebound below.
            this.propertyGridField.SelectedObject = this.cmbField.SelectedItem ;
            propertyGridField.Enabled = true ;

            this.btnRefresh.Enabled = true;

            this.cmbField.DataSource = this.selectedFields;
            this.cmbField.Enabled = true;
            BindDocument();
        }
        #endregion

        #region "Form events"
        #region "Select Columns Button "
        /// <summary>
        /// Returns null while no query has produced a picker. On OK the picked list goes to the
        /// combo and the template; otherwise the previous selection comes back unchanged.
        /// </summary>
        private List<ReportFieldEntity> GetFields()
        {
            if (this.columnPickerForm == null)
            {
                return null;
            }

            if (this.columnPickerForm.ShowDialog() == DialogResult.OK)
            {
                List<ReportFieldEntity> fieldList = this.columnPickerForm.GetFields();
                this.cmbField.DataSource = fieldList;
                this.cmbField.Enabled = true;
                
                this.reportTemplateEntity.ReportFields = fieldList;

                return fieldList;
            }

            return this.selectedFields;
        }

        private void btnFields_Click(object sender, EventArgs e)
        {
            this.selectedFields = GetFields();
        }
        #endregion

        #region "cmbField selected index changed"
        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.propertyGridField.SelectedObject = this.cmbField.SelectedItem;
            this.propertyGridField.Refresh();
        }
        #endregion

        #region "BindDocument"
        /// <summary>
        /// Builds a new ReportEngine from the current template on each call, so Refresh reflects
        /// edited fields and query.
        /// </summary>
        private void BindDocument()
        {
            this.reportEngine = new ReportEngine(this.reportTemplateEntity);
            printPreviewControl1.Document = this.reportEngine.GetDocument();
            printPreviewControl1.Visible = true;
            printPreviewControl1.Document.EndPrint += new PrintEventHandler(Document_EndPrint);

        }

        /// <summary>
        /// Unhooking after the first run stops later renders of the same document from firing
        /// again; each new document gets its own handler from BindDocument.
        /// </summary>
        private void Document_EndPrint(object sender, PrintEventArgs e)
        {
            printPreviewControl1.Document.EndPrint -= new PrintEventHandler(Document_EndPrint);
            // One preview row per page, at least one: 0 pages gives 1 row, 3 pages give 3.
            printPreviewControl1.Rows = this.reportEngine.NumberOfPages <= 0 ? 1 : this.reportEngine.NumberOfPages;
        }
        #endregion

        #region "Property grid events"
        private void propertyGridField_Click(object sender, EventArgs e)
        {

            
        }

        private void propertyGridField_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {

            
        }
        #endregion
        #region "Refresh and Parameters Buttons"
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.BindDocument();
        }

        /// <summary>
        /// Works as a toggle: a visible panel is just hidden; otherwise it is refilled with the
        /// current query and the template's parameters, placed 5 pixels right of the button and
        /// shown.
        /// </summary>
        private void btnVerifyQuery_Click(object sender, EventArgs e)
        {
            if (this.paramsControl == null)
            {
                this.paramsControl = new ctlReportParams();
                this.paramsControl.AfterApply += new EventHandler<EventArgs>(ParamsControl_AfterApply);

                this.Controls.Add(this.paramsControl);
            }
            else if (this.paramsControl != null && this.paramsControl.Visible)
            {
                this.paramsControl.Visible = false;
                return;
            }

            this.paramsControl.Query = this.ctlQuery1.Text;
            this.paramsControl.BindParameters(this.reportTemplateEntity.ReportParameters);
            this.paramsControl.Top = this.btnVerifyQuery.Top;
            this.paramsControl.Left = this.btnVerifyQuery.Left + this.btnVerifyQuery.Width + 5;
            
            this.paramsControl.Visible = true;
            this.paramsControl.BringToFront();
            this.paramsControl.Focus();
            
        }

        /// <summary>
        /// The sender's string form is used as the query text to run.
        /// </summary>
        private void ParamsControl_AfterApply(object sender, EventArgs e)
        {
            this.paramsControl.Visible = false;
            
            this.TestQuery(Convert.ToString(sender));

            // Reached only when TestQuery did not throw, which IsValid relies on.
            this.isQuerySuccess = true;
        }
        #endregion
        #endregion

        #region "Component Designer generated code"
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header docked at top holds the query editor, field combo, property grid and buttons;
        /// the body fills the rest with the preview. Refresh, the combo and the grid start
        /// disabled, and the preview hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new Panel();
            this.btnRefresh = new Button();
            this.btnVerifyQuery = new Button();
            this.btnFields = new Button();
            this.propertyGridField = new PropertyGrid();
            this.cmbField = new ComboBox();
            this.ctlQuery1 = new ctlQuery();
            this.label1 = new Label();
            this.pnlBody = new Panel();
            this.printPreviewControl1 = new PrintPreviewControl();
            this.pnlHeader.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.btnRefresh);
            this.pnlHeader.Controls.Add(this.btnVerifyQuery);
            this.pnlHeader.Controls.Add(this.btnFields);
            this.pnlHeader.Controls.Add(this.propertyGridField);
            this.pnlHeader.Controls.Add(this.cmbField);
            this.pnlHeader.Controls.Add(this.ctlQuery1);
            this.pnlHeader.Controls.Add(this.label1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(918, 263);
            this.pnlHeader.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRefresh.BackColor = Color.PaleGreen;
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new Point(788, 225);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(119, 28);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "&Refresh Preview";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // btnVerifyQuery
            // 
            this.btnVerifyQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnVerifyQuery.BackColor = SystemColors.Control;
            this.btnVerifyQuery.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnVerifyQuery.Location = new Point(446, 1);
            this.btnVerifyQuery.Name = "btnVerifyQuery";
            this.btnVerifyQuery.Size = new Size(129, 28);
            this.btnVerifyQuery.TabIndex = 6;
            this.btnVerifyQuery.Text = "Verify Query";
            this.btnVerifyQuery.UseVisualStyleBackColor = false;
            this.btnVerifyQuery.Click += new EventHandler(this.btnVerifyQuery_Click);
            // 
            // btnFields
            // 
            this.btnFields.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFields.Location = new Point(835, 2);
            this.btnFields.Name = "btnFields";
            this.btnFields.Size = new Size(75, 28);
            this.btnFields.TabIndex = 5;
            this.btnFields.Text = "Fields";
            this.btnFields.UseVisualStyleBackColor = true;
            this.btnFields.Click += new EventHandler(this.btnFields_Click);
            // 
            // propertyGridField
            // 
            this.propertyGridField.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.propertyGridField.Enabled = false;
            this.propertyGridField.Location = new Point(581, 34);
            this.propertyGridField.Name = "propertyGridField";
            this.propertyGridField.Size = new Size(329, 222);
            this.propertyGridField.TabIndex = 4;
            this.propertyGridField.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propertyGridField_PropertyValueChanged);
            this.propertyGridField.Click += new EventHandler(this.propertyGridField_Click);
            // 
            // cmbField
            // 
            this.cmbField.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbField.Enabled = false;
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new Point(581, 6);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new Size(246, 21);
            this.cmbField.TabIndex = 3;
            this.cmbField.SelectedIndexChanged += new EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // ctlQuery1
            // 
            this.ctlQuery1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlQuery1.Location = new Point(8, 31);
            this.ctlQuery1.Name = "ctlQuery1";
            this.ctlQuery1.Size = new Size(567, 225);
            this.ctlQuery1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Query";
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.printPreviewControl1);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new Point(0, 263);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new Size(918, 266);
            this.pnlBody.TabIndex = 3;
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = false;
            this.printPreviewControl1.Dock = DockStyle.Fill;
            this.printPreviewControl1.Location = new Point(0, 0);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Rows = 6;
            this.printPreviewControl1.Size = new Size(916, 264);
            this.printPreviewControl1.TabIndex = 0;
            this.printPreviewControl1.Visible = false;
            this.printPreviewControl1.Zoom = 1D;
            // 
            // ctlReportFields
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlReportFields";
            this.Size = new Size(918, 529);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
