/*
 * Lets a user map the columns of an .xlsx worksheet onto invoice item fields, preview the rows as
 * ImportInvoiceEntity objects and hand them to the hosting form. Control moves in order: Choose
 * File lists the sheets and the start cell, Load Fields reads the header row into the nine source
 * combos and can restore a saved template, Show Data builds fieldMapping and reads every row below
 * the header, and Done saves the nine pairs as a template, raises OnClose and closes the parent
 * form. Each step reopens the workbook from shared state: the path in lblFilePath, the sheet name
 * in cmbSheets and the start row and column text boxes. Destination names come from an XML schema
 * that the constructor reads once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using RenneLia.Utility.ImportExportData.Classes.Entities;
using System.Text;
using RenneLia.Common.Settings;
using RenneLia.Utility.ImportExportData.Classes;
using System.Reflection;
using RenneLia.Utility.ImportExcelData.ExcelUserControls;

namespace RenneLia.Utility.ImportExportData.ExcelUserControls
{
    public partial class ctlImportInvoiceItems : UserControl
    {
        #region Constant

        /// <summary>
        /// Folder under systemSettings.SettingPath that holds one &lt;name&gt;.obj file per
        /// template; LoadSavedSettings reads from it and btnSaveTemplate_Click writes to it.
        /// </summary>
        const string TemplatePath = "ImportTemplate";

        #endregion

        #region Private Fields

        /// <summary>
        /// Header texts of the chosen sheet, headed by an unnamed entry; each BindSourceField call
        /// rebuilds it.
        /// </summary>
        private List<FieldEntity> lstSourceFields;
        /// <summary>
        /// Destination fields from InvoiceSchema.xml, filled once by BindFields in the constructor.
        /// </summary>
        private List<FieldEntity> lstDestFields;
        /// <summary>
        /// Rows read by ShowData. The same list object is bound to the grid and passed to OnClose
        /// handlers, and ShowData clears it in place rather than replacing it.
        /// </summary>
        private List<ImportInvoiceEntity> lstData;
        /// <summary>
        /// Keyed by Excel header text. Each value holds the destination field name and, once
        /// ShowData has scanned the header row, the column number where that header was found.
        /// </summary>
        private Dictionary<string, FieldIndexEntity> fieldMapping;
        /// <summary>
        /// Supplies SettingPath, the root of the template folder.
        /// </summary>
        private SystemSettings systemSettings;

        #endregion

        #region Initialization

        public ctlImportInvoiceItems()
        {
            InitializeComponent();
            BindFields();
            lstData = new List<ImportInvoiceEntity>();
            fieldMapping = new Dictionary<string, FieldIndexEntity>();
            systemSettings = new SystemSettings();
        }

        #endregion

        #region Private Methodds

        /// <summary>
        /// Restores a template by setting the Text of the nine source and destination combos, one
        /// file line per row, in row order. The file uses the format btnSaveTemplate_Click writes,
        /// "source;destination" per line. An empty name or a missing file leaves the combos as they
        /// are.
        /// </summary>
        private void LoadSavedSettings(string templateName)
        {
            if (!string.IsNullOrEmpty(templateName))
            {
                //read template info and fill in the fields
                string templatePath = Path.Combine(systemSettings.SettingPath, TemplatePath);
                if (!Directory.Exists(templatePath))
                {
                    Directory.CreateDirectory(templatePath);
                }
                string templateFilePath = Path.Combine(templatePath, string.Format("{0}.obj", templateName));
                if (File.Exists(templateFilePath))
                {
                    // The file needs at least nine lines, each containing a ';', or the indexing
                    // below throws IndexOutOfRangeException. For example, the line "Qty;Quantity"
                    // sets the source combo to "Qty" and the destination combo to "Quantity"; any
                    // text after a second ';' is dropped.
                    string[] lines = File.ReadAllLines(templateFilePath);
                    //row1
                    cmbExcelField1.Text = lines[0].Split(';')[0];
                    cmbField1.Text = lines[0].Split(';')[1];
                    //row2
                    cmbExcelField2.Text = lines[1].Split(';')[0];
                    cmbField2.Text = lines[1].Split(';')[1];
                    //row3
                    cmbExcelField3.Text = lines[2].Split(';')[0];
                    cmbField3.Text = lines[2].Split(';')[1];
                    //row4
                    cmbExcelField4.Text = lines[3].Split(';')[0];
                    cmbField4.Text = lines[3].Split(';')[1];
                    //row5
                    cmbExcelField5.Text = lines[4].Split(';')[0];
                    cmbField5.Text = lines[4].Split(';')[1];
                    //row6
                    cmbExcelField6.Text = lines[5].Split(';')[0];
                    cmbField6.Text = lines[5].Split(';')[1];
                    //row7
                    cmbExcelField7.Text = lines[6].Split(';')[0];
                    cmbField7.Text = lines[6].Split(';')[1];
                    //row8
                    cmbExcelField8.Text = lines[7].Split(';')[0];
                    cmbField8.Text = lines[7].Split(';')[1];
                    //row9
                    cmbExcelField9.Text = lines[8].Split(';')[0];
                    cmbFIeld9.Text = lines[8].Split(';')[1];

                    pnlFields.Visible = true;
                }
            }
        }

        /// <summary>
        /// Reads the destination field list from the "Field" table of InvoiceSchema.xml, taking the
        /// Name, DataType and IsRequired columns of each row, and binds that list to the nine
        /// destination combos.
        /// </summary>
        private void BindFields()
        {
            lstDestFields = new List<FieldEntity>();
            DataSet ds = new DataSet();
            // The path is built from the folder of the executing assembly, not the working
            // directory, so the XML must sit beside the binaries.
            string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string xmlFiles = Path.Combine(appPath, @"App_Data\XMLs");
            ds.ReadXml(Path.Combine(xmlFiles, "InvoiceSchema.xml"));
            DataTable dt = ds.Tables["Field"];
            // A schema with no Field table leaves lstDestFields empty, so the destination combos
            // get no items. IsRequired must hold text that Boolean.Parse accepts, such as "true"
            // or "False", or the constructor throws.
            if (dt != null)
            {
                FieldEntity entity;
                foreach (DataRow dr in dt.Rows)
                {
                    entity = new FieldEntity
                    {
                        FieldName = Convert.ToString(dr["Name"]),
                        FieldType = Convert.ToString(dr["DataType"]),
                        IsRequired = Boolean.Parse(Convert.ToString(dr["IsRequired"]))
                    };
                    lstDestFields.Add(entity);
                }
            }

            // Each combo gets its own copy of the list. Combos bound to the same list object share
            // one CurrencyManager through the BindingContext, so picking a field in one would
            // change all nine.
            cmbField1.DisplayMember = "FieldName";
            cmbField1.DataSource = new List<FieldEntity>(lstDestFields);
            cmbField2.DisplayMember = "FieldName";
            cmbField2.DataSource = new List<FieldEntity>(lstDestFields);
            cmbField3.DisplayMember = "FieldName";
            cmbField3.DataSource = new List<FieldEntity>(lstDestFields);
            cmbField4.DisplayMember = "FieldName";
            cmbField4.DataSource = new List<FieldEntity>(lstDestFields);
            cmbField5.DisplayMember = "FieldName";
            cmbField5.DataSource = new List<FieldEntity>(lstDestFields);
            cmbField6.DisplayMember = "FieldName";
            cmbField6.DataSource = new List<FieldEntity>(lstDestFields);
            cmbField7.DisplayMember = "FieldName";
            cmbField7.DataSource = new List<FieldEntity>(lstDestFields);
            cmbField8.DisplayMember = "FieldName";
            cmbField8.DataSource = new List<FieldEntity>(lstDestFields);
            cmbFIeld9.DisplayMember = "FieldName";
            cmbFIeld9.DataSource = new List<FieldEntity>(lstDestFields);
        }

        /// <summary>
        /// Handles the Show Data button. It rebuilds fieldMapping from the nine rows, reads the
        /// sheet through ShowData, and then reveals the grid and the footer with Done, so Done can
        /// only be pressed after data has been shown.
        /// </summary>
        private void btnImportData_Click(object sender, EventArgs e)
        {
            if (!IsValidFieldMapping())
            {
                return;
            }
            // Clearing first drops mappings from an earlier click, including column numbers found
            // in another sheet.
            fieldMapping.Clear();
            // A destination of "-" or a blank source header leaves the row out of the mapping.
            // IsValidFieldMapping has already rejected rows that name a source header with "-" as
            // destination.
            if (cmbField1.Text != "-" && !string.IsNullOrEmpty(cmbExcelField1.Text))
            {
                // The Excel header text is the key, so when two rows name the same header the
                // later row's destination is the one used.
                fieldMapping[cmbExcelField1.Text] = new FieldIndexEntity { FieldName = cmbField1.Text };
            }
            if (cmbField2.Text != "-" && !string.IsNullOrEmpty(cmbExcelField2.Text))
            {
                fieldMapping[cmbExcelField2.Text] = new FieldIndexEntity { FieldName = cmbField2.Text };
            }
            if (cmbField3.Text != "-" && !string.IsNullOrEmpty(cmbExcelField3.Text))
            {
                fieldMapping[cmbExcelField3.Text] = new FieldIndexEntity { FieldName = cmbField3.Text };
            }
            if (cmbField4.Text != "-" && !string.IsNullOrEmpty(cmbExcelField4.Text))
            {
                fieldMapping[cmbExcelField4.Text] = new FieldIndexEntity { FieldName = cmbField4.Text };
            }
            if (cmbField5.Text != "-" && !string.IsNullOrEmpty(cmbExcelField5.Text))
            {
                fieldMapping[cmbExcelField5.Text] = new FieldIndexEntity { FieldName = cmbField5.Text };
            }
            if (cmbField6.Text != "-" && !string.IsNullOrEmpty(cmbExcelField6.Text))
            {
                fieldMapping[cmbExcelField6.Text] = new FieldIndexEntity { FieldName = cmbField6.Text };
            }
            if (cmbField7.Text != "-" && !string.IsNullOrEmpty(cmbExcelField7.Text))
            {
                fieldMapping[cmbExcelField7.Text] = new FieldIndexEntity { FieldName = cmbField7.Text };
            }
            if (cmbField8.Text != "-" && !string.IsNullOrEmpty(cmbExcelField8.Text))
            {
                fieldMapping[cmbExcelField8.Text] = new FieldIndexEntity { FieldName = cmbField8.Text };
            }
            if (cmbFIeld9.Text != "-" && !string.IsNullOrEmpty(cmbExcelField9.Text))
            {
                fieldMapping[cmbExcelField9.Text] = new FieldIndexEntity { FieldName = cmbFIeld9.Text };
            }
            // ShowData fills in the ColumnIndex of each mapping entry, so it must run after the
            // mapping is built.
            ShowData();
            dataGridView1.Visible = true;
            pnlFooter.Visible = true;
            btnSaveTemplate.Focus();
        }

        /// <summary>
        /// Handles Done. An empty template name only moves focus back to the name box. Otherwise
        /// the nine rows are written, the parent form is closed with DialogResult.Yes, and OnClose
        /// carries lstData to its handlers.
        /// </summary>
        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTemplateName.Text))
            {
                txtTemplateName.Focus();
            }
            else
            {
                string templatePath = Path.Combine(systemSettings.SettingPath, TemplatePath);
                if (!Directory.Exists(templatePath))
                {
                    Directory.CreateDirectory(templatePath);
                }
                // The template name becomes the file name as typed; for example "Monthly" gives
                // ImportTemplate\Monthly.obj. An existing file of that name is overwritten by
                // WriteAllText.
                string templateFilePath = Path.Combine(templatePath, string.Format("{0}.obj", txtTemplateName.Text));
                StringBuilder str = new StringBuilder();
                //row1
                str.AppendLine(string.Format("{0};{1}", cmbExcelField1.Text, cmbField1.Text));
                //row2
                str.AppendLine(string.Format("{0};{1}", cmbExcelField2.Text, cmbField2.Text));
                //row3
                str.AppendLine(string.Format("{0};{1}", cmbExcelField3.Text, cmbField3.Text));
                //row4
                str.AppendLine(string.Format("{0};{1}", cmbExcelField4.Text, cmbField4.Text));
                //row5
                str.AppendLine(string.Format("{0};{1}", cmbExcelField5.Text, cmbField5.Text));
                //row6
                str.AppendLine(string.Format("{0};{1}", cmbExcelField6.Text, cmbField6.Text));
                //row7
                str.AppendLine(string.Format("{0};{1}", cmbExcelField7.Text, cmbField7.Text));
                //row8
                str.AppendLine(string.Format("{0};{1}", cmbExcelField8.Text, cmbField8.Text));
                //row9
                str.AppendLine(string.Format("{0};{1}", cmbExcelField9.Text, cmbFIeld9.Text));
                File.WriteAllText(templateFilePath, str.ToString());
                // ParentForm must be set, so the control has to be hosted on a form. The form is
                // hidden before OnClose is raised and closed after it, so handlers run while the
                // form is still open but off screen.
                ParentForm.DialogResult = DialogResult.Yes;
                ParentForm.Hide();
                //Send Event To ImportCompanyData Form
                if (OnClose != null)
                {
                    // lstData is passed as the sender argument, so a handler reaches the imported
                    // rows by casting sender to List<ImportInvoiceEntity>; e is the button click's
                    // EventArgs.
                    OnClose(lstData, e);
                }
                ParentForm.Close();
            }
        }

        /// <summary>
        /// Lets the user pick a workbook, fills the start row and column from the opened sheet's
        /// statistics, and lists the sheet names.
        /// </summary>
        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = string.Empty;
            // There is one filter entry, so the dialog offers only .xlsx workbooks.
            openFileDialog1.Filter = "Excel (xlsx) | *.xlsx";
            // Any result other than Cancel is taken as a chosen file.
            if (openFileDialog1.ShowDialog(this) != DialogResult.Cancel)
            {
                lblFilePath.Text = openFileDialog1.FileName;
                btnLoadFields.Visible = true;
                List<string> lstSheetNames;
                // These statistics come from the sheet this constructor opens.
                // comboBoxSheets_SelectedIndexChanged refreshes the start cell whenever the sheet
                // selection changes.
                using (SpreadsheetLight.SLDocument sld = new SpreadsheetLight.SLDocument(lblFilePath.Text))
                {
                    SpreadsheetLight.SLWorksheetStatistics stats = sld.GetWorksheetStatistics();
                    lstSheetNames = sld.GetSheetNames();
                    int startCol = stats.StartColumnIndex;
                    int startRow = stats.StartRowIndex;
                    txtColIndex.Text = startCol.ToString();
                    txtRowIndex.Text = startRow.ToString();
                }

                // Binding the names and selecting index 0 makes the first listed sheet the current
                // one.
                if (lstSheetNames != null)
                {
                    cmbSheets.DataSource = lstSheetNames;
                    cmbSheets.SelectedIndex = 0;
                    cmbSheets.Focus();
                }
            }
        }

        /// <summary>
        /// Fills the nine source combos with the header texts on the chosen sheet at the start row,
        /// from the start column through the sheet's last used column.
        /// </summary>
        private void BindSourceField()
        {
            lstSourceFields = new List<FieldEntity>();
            FieldEntity entity;
            // The file path, sheet name and start cell come from the header controls. A
            // non-numeric start row or column makes int.Parse throw, and the finally block still
            // disposes the workbook.
            var dest = new SpreadsheetLight.SLDocument(lblFilePath.Text, cmbSheets.Text);
            try
            {
                SpreadsheetLight.SLWorksheetStatistics stats = dest.GetWorksheetStatistics();
                int endCol = stats.EndColumnIndex;
                // The leading entry has no FieldName assigned and is the first item, so each
                // source combo starts on it rather than on a real header.
                lstSourceFields.Add(new FieldEntity());
                // SpreadsheetLight indexes rows and columns from 1. For example, start row 2,
                // start column 3 and a last used column of 6 read C2, D2, E2 and F2, which gives
                // five items including the leading entry.
                for (int col = int.Parse(txtColIndex.Text); col <= endCol; col++)
                {
                    entity = new FieldEntity { FieldName = dest.GetCellValueAsString(int.Parse(txtRowIndex.Text), col) };
                    lstSourceFields.Add(entity);
                }
                // Separate list copies, as in BindFields, let each source combo keep its own
                // selection.
                cmbExcelField1.DisplayMember = "FieldName";
                cmbExcelField1.DataSource = new List<FieldEntity>(lstSourceFields);
                cmbExcelField2.DisplayMember = "FieldName";
                cmbExcelField2.DataSource = new List<FieldEntity>(lstSourceFields);
                cmbExcelField3.DisplayMember = "FieldName";
                cmbExcelField3.DataSource = new List<FieldEntity>(lstSourceFields);
                cmbExcelField4.DisplayMember = "FieldName";
                cmbExcelField4.DataSource = new List<FieldEntity>(lstSourceFields);
                cmbExcelField5.DisplayMember = "FieldName";
                cmbExcelField5.DataSource = new List<FieldEntity>(lstSourceFields);
                cmbExcelField6.DisplayMember = "FieldName";
                cmbExcelField6.DataSource = new List<FieldEntity>(lstSourceFields);
                cmbExcelField7.DisplayMember = "FieldName";
                cmbExcelField7.DataSource = new List<FieldEntity>(lstSourceFields);
                cmbExcelField8.DisplayMember = "FieldName";
                cmbExcelField8.DataSource = new List<FieldEntity>(lstSourceFields);
                cmbExcelField9.DisplayMember = "FieldName";
                cmbExcelField9.DataSource = new List<FieldEntity>(lstSourceFields);
            }
            finally
            {
                if (dest != null) dest.Dispose();
            }
        }

        /// <summary>
        /// Returns false at the first row, checked from 1 to 9, whose source header is filled but
        /// whose destination reads "-", and puts focus on that destination combo. A row with an
        /// empty source passes whatever its destination says.
        /// </summary>
        private bool IsValidFieldMapping()
        {
            if (!string.IsNullOrEmpty(cmbExcelField1.Text) && cmbField1.Text == "-")
            {
                cmbField1.Focus();
                return false;
            }
            else if (!string.IsNullOrEmpty(cmbExcelField2.Text) && cmbField2.Text == "-")
            {
                cmbField2.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(cmbExcelField3.Text) && cmbField3.Text == "-")
            {
                cmbField3.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(cmbExcelField4.Text) && cmbField4.Text == "-")
            {
                cmbField4.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(cmbExcelField5.Text) && cmbField5.Text == "-")
            {
                cmbField5.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(cmbExcelField6.Text) && cmbField6.Text == "-")
            {
                cmbField6.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(cmbExcelField7.Text) && cmbField7.Text == "-")
            {
                cmbField7.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(cmbExcelField8.Text) && cmbField8.Text == "-")
            {
                cmbField8.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(cmbExcelField9.Text) && cmbFIeld9.Text == "-")
            {
                cmbFIeld9.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reopens the workbook on the newly chosen sheet and resets the start row and column to
        /// that sheet's first used cell.
        /// </summary>
        private void comboBoxSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (SpreadsheetLight.SLDocument sld = new SpreadsheetLight.SLDocument(lblFilePath.Text, cmbSheets.Text))
            {
                SpreadsheetLight.SLWorksheetStatistics stats = sld.GetWorksheetStatistics();
                int startCol = stats.StartColumnIndex;
                int startRow = stats.StartRowIndex;
                txtColIndex.Text = startCol.ToString();
                txtRowIndex.Text = startRow.ToString();
                // The source combos still hold the previous sheet's headers, so the field panel
                // stays hidden until Load Fields rebinds them.
                pnlFields.Visible = false;
            }
        }

        /// <summary>
        /// Shows the mapping panel and hides the footer, so Done is unavailable until Show Data
        /// runs again.
        /// </summary>
        private void btnLoadFields_Click(object sender, EventArgs e)
        {
            pnlFooter.Visible = false;
            pnlFields.Visible = true;
            pnlFields.Focus();
            // The source combos are rebound before the template is applied, because setting a
            // DataSource moves the selection to the first item and would overwrite the restored
            // header text.
            BindSourceField();
            // Uses whatever name is in the template box, which the TemplateName property can set
            // before this click; an empty name skips loading.
            LoadSavedSettings(txtTemplateName.Text);
        }

        /// <summary>
        /// Reads rows from the start row through the sheet's last used row. The start row itself is
        /// treated as the header row and is used only to find each mapped header's column. Each
        /// later row becomes one ImportInvoiceEntity in lstData, which is then bound to the grid.
        /// </summary>
        private void ShowData()
        {
            int totalRecords = 0;
            // Clearing in place keeps lstData the same object that the grid and OnClose handlers
            // receive.
            lstData.Clear();
            using (SpreadsheetLight.SLDocument sld = new SpreadsheetLight.SLDocument(lblFilePath.Text, cmbSheets.Text))
            {
                SpreadsheetLight.SLWorksheetStatistics stats = sld.GetWorksheetStatistics();
                int startCol = int.Parse(txtColIndex.Text);
                int endCol = stats.EndColumnIndex;

                int startRow = int.Parse(txtRowIndex.Text);
                ImportInvoiceEntity entity;
                Dictionary<string, int> dicData = new Dictionary<string, int>();

                for (int rowIndex = startRow; rowIndex <= stats.EndRowIndex; rowIndex++)
                {
                    try
                    {
                        // Only the first pass matches, because the loop begins at the start row.
                        // Headers are matched by exact text, and a mapped header that is not found
                        // keeps the ColumnIndex its entry was created with.
                        if (rowIndex == int.Parse(txtRowIndex.Text))
                        {
                            for (int colIndex = int.Parse(txtColIndex.Text); colIndex <= stats.EndColumnIndex; colIndex++)
                            {
                                var value = sld.GetCellValueAsString(rowIndex, colIndex);
                                if (fieldMapping.ContainsKey(value))
                                {
                                    fieldMapping[value].ColumnIndex = colIndex;
                                }
                            }
                            continue;
                        }
                        // Each data row gets a fresh entity, and a property whose field is not
                        // mapped keeps the entity's own default.
                        entity = new ImportInvoiceEntity();
                        foreach (var item in fieldMapping)
                        {
                            int index = item.Value.ColumnIndex;
                            // The destination name must equal one of these fixed strings exactly;
                            // a mapped field with any other name is ignored.
                            if (item.Value.FieldName == "Product Name")
                            {
                                entity.ProductName = sld.GetCellValueAsString(rowIndex, index);
                            }
                            else if (item.Value.FieldName == "Unit")
                            {
                                entity.UnitName = sld.GetCellValueAsString(rowIndex, index);
                            }
                            else if (item.Value.FieldName == "Batch Number")
                            {
                                entity.BatchNumber = sld.GetCellValueAsString(rowIndex, index);
                            }
                            else if (item.Value.FieldName == "Exp Date")
                            {
                                string cellValue = sld.GetCellValueAsString(rowIndex, index);
                                DateTime value;
                                // The TryParse result is not checked, so text that is not a date
                                // leaves value as DateTime.MinValue, and that value is stored.
                                DateTime.TryParse(cellValue, out value);
                                entity.ExpDate = value;
                            }
                            else if (item.Value.FieldName == "Mfg Date")
                            {
                                string cellValue = sld.GetCellValueAsString(rowIndex, index);
                                DateTime value;
                                DateTime.TryParse(cellValue, out value);
                                entity.MfgDate = value;
                            }
                            else if (item.Value.FieldName == "Purchase Rate")
                            {
                                decimal value;
                                // A cell that does not parse as a decimal, including an empty one,
                                // gives 0. Parsing uses the current culture, so "12,5" and "12.5"
                                // read differently under different regional settings.
                                decimal.TryParse(sld.GetCellValueAsString(rowIndex, index), out value);
                                entity.PurchaseRate = value;
                            }
                            else if (item.Value.FieldName == "MRP")
                            {
                                decimal value;
                                decimal.TryParse(sld.GetCellValueAsString(rowIndex, index), out value);
                                entity.MRP = value;
                            }
                            else if (item.Value.FieldName == "Quantity")
                            {
                                decimal value;
                                decimal.TryParse(sld.GetCellValueAsString(rowIndex, index), out value);
                                entity.Quantity = value;
                            }
                            else if (item.Value.FieldName == "Tax")
                            {
                                decimal value;
                                decimal.TryParse(sld.GetCellValueAsString(rowIndex, index), out value);
                                entity.Tax = value;
                            }
                            else if (item.Value.FieldName == "Discount")
                            {
                                decimal value;
                                decimal.TryParse(sld.GetCellValueAsString(rowIndex, index), out value);
                                entity.Discount = value;
                            }
                            else if (item.Value.FieldName == "Deal")
                            {
                                entity.Deal = sld.GetCellValueAsString(rowIndex, index);
                            }
                        }
                        // An exception anywhere in the row skips this Add, and the empty catch
                        // leaves the row out without a message. Blank rows that raise nothing are
                        // still added.
                        lstData.Add(entity);
                        totalRecords++;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Setting the DataSource to null first makes the grid rebind, because lstData is
                // the same list object as on the previous call.
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = lstData;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised by Done after the template file is written; sender carries the imported row list.
        /// </summary>
        public event EventHandler<EventArgs> OnClose;

        #endregion

        #region Properties

        /// <summary>
        /// Setting this before Load Fields makes LoadSavedSettings apply the template of that name.
        /// Reading it returns whatever is typed in the box.
        /// </summary>
        public string TemplateName
        {
            get { return txtTemplateName.Text; }
            set { txtTemplateName.Text = value; }
        }

        #endregion
    }
}
