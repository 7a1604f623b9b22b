/*
 * Lets a user pick an .xlsx workbook and sheet, map up to nine header columns of that sheet onto
 * destination fields read from an XML schema, preview the mapped rows in a grid, and save the
 * mapping as a named template. Choose File opens the workbook with SpreadsheetLight and fills the
 * sheet list and start row and column. Load Fields reads the header row into the nine Excel boxes
 * and reapplies any saved template of the current name. Show Data validates the slots, builds
 * fieldMapping, and ShowData resolves each header to a column and fills lstData. Done writes the
 * template, hides the parent form and raises OnClose with lstData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using RenneLia.Utility.ImportExportData.Classes.Entities;
using RenneLia.Utility.ImportExcelData.ExcelUserControls;
using SpreadsheetLight;
using RenneLia.Common.Settings;

namespace RenneLia.Utility.ImportExportData.ExcelUserControls
{
    public partial class ctlImportPurchaseLineItems : UserControl
    {
        /// <summary>
        /// Subfolder under SystemSettings.SettingPath where templates live as "&lt;name&gt;.obj".
        /// LoadSavedSettings and btnSaveTemplate_Click both build the path from it, so a template
        /// is found only if both use the same folder.
        /// </summary>
        private const string TemplatePath = "ImportTemplate";

        /// <summary>
        /// Header texts read from the sheet by BindSourceField. Entry 0 is a FieldEntity with no
        /// FieldName set, so each Excel box offers a blank first choice.
        /// </summary>
        List<FieldEntity> lstSourceFields;
        /// <summary>
        /// Destination fields from InvoiceSchema.xml, filled once in BindFields; each cmbField box
        /// is bound to its own copy.
        /// </summary>
        List<FieldEntity> lstDestFields;
        /// <summary>
        /// Rows built by ShowData. The same instance is bound to the grid and handed to OnClose
        /// subscribers; ShowData clears it rather than replacing it.
        /// </summary>
        List<ImportInvoiceEntity> lstData;

        /// <summary>
        /// Keyed by Excel header text; each value carries the destination field name and the column
        /// index that ShowData finds in the header row.
        /// </summary>
        Dictionary<string, FieldIndexEntity> fieldMapping;
        private SystemSettings systemSettings;

        /// <summary>
        /// Setting this before Load Fields is clicked makes LoadSavedSettings restore the template
        /// of that name.
        /// </summary>
        public string TemplateName
        {
            get { return txtTemplateName.Text; }
            set { txtTemplateName.Text = value; }
        }

        /// <summary>
        /// InitializeComponent must run first because BindFields assigns data sources to the
        /// designer's combo boxes; ReadXml inside BindFields throws if the schema file is absent,
        /// so construction fails with it.
        /// </summary>
        public ctlImportPurchaseLineItems()
        {
            InitializeComponent();
            BindFields();
            lstData = new List<ImportInvoiceEntity>();
            fieldMapping = new Dictionary<string, FieldIndexEntity>();
            systemSettings = new SystemSettings();
        }

        /// <summary>
        /// Restores the nine slots from a template written by btnSaveTemplate_Click: line n holds
        /// "excel;dest" for slot n+1, e.g. "Qty;Quantity" sets cmbExcelField1 to "Qty" and
        /// cmbField1 to "Quantity". An empty name or a missing file leaves the boxes unchanged,
        /// though the folder is still created. The file needs at least nine lines, each containing
        /// a ';', or the indexing throws.
        /// </summary>
        private void LoadSavedSettings(string templateName)
        {
            if (!string.IsNullOrEmpty(templateName))
            {
                string settingFolder = Path.Combine(this.systemSettings.SettingPath, TemplatePath);
                if (!Directory.Exists(settingFolder))
                {
                    Directory.CreateDirectory(settingFolder);
                }
                string settingFile = Path.Combine(settingFolder, string.Format("{0}.obj", templateName));
                if (File.Exists(settingFile))
                {
                    string[] settingLines = File.ReadAllLines(settingFile);

                    // Setting Text on a DropDownList box selects the item whose display text
                    // matches; on the editable Excel boxes the text is set even when no bound
                    // header matches it.
                    this.cmbExcelField1.Text = settingLines[0].Split(';')[0];
                    this.cmbField1.Text = settingLines[0].Split(';')[1];

                    this.cmbExcelField2.Text = settingLines[1].Split(';')[0];
                    this.cmbField2.Text = settingLines[1].Split(';')[1];

                    this.cmbExcelField3.Text = settingLines[2].Split(';')[0];
                    this.cmbField3.Text = settingLines[2].Split(';')[1];

                    this.cmbExcelField4.Text = settingLines[3].Split(';')[0];
                    this.cmbField4.Text = settingLines[3].Split(';')[1];

                    this.cmbExcelField5.Text = settingLines[4].Split(';')[0];
                    this.cmbField5.Text = settingLines[4].Split(';')[1];

                    this.cmbExcelField6.Text = settingLines[5].Split(';')[0];
                    this.cmbField6.Text = settingLines[5].Split(';')[1];

                    this.cmbExcelField7.Text = settingLines[6].Split(';')[0];
                    this.cmbField7.Text = settingLines[6].Split(';')[1];

                    this.cmbExcelField8.Text = settingLines[7].Split(';')[0];
                    this.cmbField8.Text = settingLines[7].Split(';')[1];

                    this.cmbExcelField9.Text = settingLines[8].Split(';')[0];
                    this.cmbFIeld9.Text = settingLines[8].Split(';')[1];

                    this.pnlFields.Visible = true;
                }
            }
        }

        /// <summary>
        /// OnClose Event
        /// </summary>
        public event EventHandler<EventArgs> OnClose;

        /// <summary>
        /// Reads App_Data\XMLs\InvoiceSchema.xml beside the executing assembly and turns each row
        /// of its "Field" table into a FieldEntity from the Name, DataType and IsRequired columns.
        /// IsRequired must parse as a boolean or bool.Parse throws. If the file has no "Field"
        /// table the list stays empty and the nine destination boxes have no items.
        /// </summary>
        void BindFields()
        {
            lstDestFields = new List<FieldEntity>();
            DataSet ds = new DataSet();
            string schemaFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"App_Data\XMLs");
            ds.ReadXml(Path.Combine(schemaFolder, "InvoiceSchema.xml"));
            DataTable dt = ds.Tables["Field"];
            if (dt != null)
            {
                FieldEntity field;
                foreach (DataRow dr in dt.Rows)
                {
                    field = new FieldEntity()
                    {
                        FieldName = Convert.ToString(dr["Name"]),
                        FieldType = Convert.ToString(dr["DataType"]),
                        IsRequired = bool.Parse(Convert.ToString(dr["IsRequired"]))
                    };
                    lstDestFields.Add(field);
                }
            }
            // Each box gets a new list rather than lstDestFields itself; boxes bound to one shared
            // list share a binding position, so choosing a field in one box would change all nine.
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
        /// Handler for the Show Data button. Validation runs first so no slot with an Excel header
        /// but a "-" destination reaches the mapping. The mapping is cleared so slots emptied since
        /// the last preview drop out.
        /// </summary>
        private void btnImportData_Click(object sender, EventArgs e)
        {

            if (!IsValidFieldMapping())
            {
                return;
            }

            fieldMapping.Clear();

            // "-" is the destination text treated as "not mapped"; such slots are left out of the
            // mapping. Keys are Excel header texts, so when two slots name the same Excel column the
            // later slot's destination is the one used.
            if (cmbField1.Text != "-" && !string.IsNullOrEmpty(cmbExcelField1.Text))
            {
                // ColumnIndex 0 is only a starting value; ShowData replaces it when it finds this
                // header text in the header row.
                fieldMapping[cmbExcelField1.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbField1.Text,
                    ColumnIndex = 0
                };
            }
            if (cmbField2.Text != "-" && !string.IsNullOrEmpty(cmbExcelField2.Text))
            {
                fieldMapping[cmbExcelField2.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbField2.Text,
                    ColumnIndex = 0
                };
            }
            if (cmbField3.Text != "-" && !string.IsNullOrEmpty(cmbExcelField3.Text))
            {
                fieldMapping[cmbExcelField3.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbField3.Text,
                    ColumnIndex = 0
                };
            }
            if (cmbField4.Text != "-" && !string.IsNullOrEmpty(cmbExcelField4.Text))
            {
                fieldMapping[cmbExcelField4.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbField4.Text,
                    ColumnIndex = 0
                };
            }
            if (cmbField5.Text != "-" && !string.IsNullOrEmpty(cmbExcelField5.Text))
            {
                fieldMapping[cmbExcelField5.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbField5.Text,
                    ColumnIndex = 0
                };
            }
            if (cmbField6.Text != "-" && !string.IsNullOrEmpty(cmbExcelField6.Text))
            {
                fieldMapping[cmbExcelField6.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbField6.Text,
                    ColumnIndex = 0
                };
            }
            if (cmbField7.Text != "-" && !string.IsNullOrEmpty(cmbExcelField7.Text))
            {
                fieldMapping[cmbExcelField7.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbField7.Text,
                    ColumnIndex = 0
                };
            }
            if (cmbField8.Text != "-" && !string.IsNullOrEmpty(cmbExcelField8.Text))
            {
                fieldMapping[cmbExcelField8.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbField8.Text,
                    ColumnIndex = 0
                };
            }
            if (cmbFIeld9.Text != "-" && !string.IsNullOrEmpty(cmbExcelField9.Text))
            {
                fieldMapping[cmbExcelField9.Text] = new FieldIndexEntity()
                {
                    FieldName = cmbFIeld9.Text,
                    ColumnIndex = 0
                };
            }
           
            // Must follow the mapping loop, because ShowData fills in the column indexes of these
            // same entries before it reads data rows.
            ShowData();
            dataGridView1.Visible = true;
            // The footer holding Done and the template name appears only after a preview, so Done
            // always sees lstData from the latest Show Data.
            this.pnlFooter.Visible  = true;
            this.btnSaveTemplate.Focus();

        }

        /// <summary>
        /// An empty template name puts focus on the name box and saves nothing. Otherwise nine
        /// "excel;dest" lines are written in slot order, e.g. an unused slot with an empty Excel
        /// box and "-" chosen becomes ";-". A file of the same name is overwritten, and the typed
        /// name is used directly as the file name. The control must sit on a form, since ParentForm
        /// is used without a check.
        /// </summary>
        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(txtTemplateName.Text))
            {
                this.txtTemplateName.Focus();
                return;
            }

            string settingFolder = Path.Combine(this.systemSettings.SettingPath, TemplatePath);
            if(!Directory.Exists(settingFolder))
            {
                Directory.CreateDirectory(settingFolder);
            }
             
            string settingFile = Path.Combine(settingFolder, string.Format("{0}.obj", txtTemplateName.Text));

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField1.Text, cmbField1.Text));
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField2.Text, cmbField2.Text));
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField3.Text, cmbField3.Text));
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField4.Text, cmbField4.Text));
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField5.Text, cmbField5.Text));
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField6.Text, cmbField6.Text));
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField7.Text, cmbField7.Text));
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField8.Text, cmbField8.Text));
            sb.AppendLine(string.Format("{0};{1}", cmbExcelField9.Text, cmbFIeld9.Text));

            File.WriteAllText(settingFile, sb.ToString());

            // DialogResult is set and the form hidden before OnClose runs, so subscribers see the
            // Yes result while the form is no longer shown; Close follows afterwards.
            this.ParentForm.DialogResult = DialogResult.Yes;
            this.ParentForm.Hide();

            if (OnClose != null)
            {
                // lstData is passed as the sender argument, so subscribers cast sender to read the
                // imported rows.
                OnClose(lstData, e);
            }

            this.ParentForm.Close();
        }


        /// <summary>
        /// Cancel leaves everything as it was. On a chosen file the workbook is opened without a
        /// sheet name to prefill the start row and column from its used range and to list its
        /// sheets. Load Fields becomes visible here, so headers can be read only after a file is
        /// chosen.
        /// </summary>
        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.FileName = string.Empty;
            this.openFileDialog1.Filter = "Excel (xlsx) | *.xlsx";
            if (this.openFileDialog1.ShowDialog(this) != DialogResult.Cancel)
            {
               

                this.lblFilePath.Text = this.openFileDialog1.FileName;

                btnLoadFields.Visible = true;

                List<string> sheets;

                using (SLDocument doc = new SLDocument(this.lblFilePath.Text))
                {

                    var stats = doc.GetWorksheetStatistics();

                    sheets = doc.GetSheetNames();

                    int colIndex = stats.StartColumnIndex;
                    int rowIndex = stats.StartRowIndex;

                    this.txtColIndex.Text = colIndex.ToString();
                    this.txtRowIndex.Text = rowIndex.ToString();

                }

                if (sheets != null)
                {
                    // Binding the sheet list and selecting the first sheet runs
                    // comboBoxSheets_SelectedIndexChanged, which reopens the workbook on that
                    // sheet and resets the start row and column for it.
                    this.cmbSheets.DataSource = sheets;
                    this.cmbSheets.SelectedIndex = 0;
                    this.cmbSheets.Focus();
                }
            }
        }

        /// <summary>
        /// Reads the header row given by txtRowIndex, from column txtColIndex to the sheet's last
        /// used column, and binds the texts, after a blank entry, to all nine Excel boxes. For
        /// example start column 2 and last column 5 give five entries: the blank and the headers of
        /// columns 2 to 5. Non-numeric start values make int.Parse throw.
        /// </summary>
        void BindSourceField()
        {
            lstSourceFields = new List<FieldEntity>();
            FieldEntity field;

            using (SLDocument doc = new SLDocument(this.lblFilePath.Text, this.cmbSheets.Text))
            {

                var stats = doc.GetWorksheetStatistics();

                var endCol = stats.EndColumnIndex;
                lstSourceFields.Add(new FieldEntity());
                for (int i = int.Parse(this.txtColIndex.Text); i <= endCol; i++)
                {
                    field = new FieldEntity()
                    {
                        FieldName = doc.GetCellValueAsString(int.Parse(this.txtRowIndex.Text), i)
                    };
                    lstSourceFields.Add(field);
                }


                // Each box gets its own copy, for the same reason as the destination boxes in
                // BindFields.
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
        }

        /// <summary>
        /// Checks slots 1 to 9 in order and rejects the first one whose Excel box has text while
        /// its destination is "-", focusing that destination box. A slot with an empty Excel box
        /// passes whatever its destination, and btnImportData_Click then skips it.
        /// </summary>
        bool IsValidFieldMapping()
        {
            if (!string.IsNullOrEmpty(cmbExcelField1.Text) && cmbField1.Text == "-")
            {
                cmbField1.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(cmbExcelField2.Text) && cmbField2.Text == "-")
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
        /// Reopens the workbook on the newly chosen sheet so the start row and column match that
        /// sheet's first used cell. The mapping panel is hidden so headers bound for the previous
        /// sheet cannot be used until Load Fields is clicked again.
        /// </summary>
        private void comboBoxSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (SLDocument doc = new SLDocument(this.lblFilePath.Text, this.cmbSheets.Text))
            {
                var stats = doc.GetWorksheetStatistics();
                this.txtColIndex.Text = stats.StartColumnIndex.ToString();
                this.txtRowIndex.Text = stats.StartRowIndex.ToString();
                this.pnlFields.Visible = false;
            }
        }

        /// <summary>
        /// Hiding the footer means Done stays unavailable until Show Data is run for the new
        /// headers. The saved template is applied after the headers are bound, because rebinding
        /// the Excel boxes would otherwise replace the restored texts.
        /// </summary>
        private void btnLoadFields_Click(object sender, EventArgs e)
        {
            this.pnlFooter.Visible = false;
            this.pnlFields.Visible = true;
            this.pnlFields.Focus();
            this.BindSourceField();
            LoadSavedSettings(this.txtTemplateName.Text);
        }

        /// <summary>
        /// Treats the start row as the header row and every later row up to the last used row as
        /// data. In the header row, each cell from the start column onward whose text exactly
        /// equals a mapping key sets that entry's ColumnIndex. Each data row becomes one
        /// ImportInvoiceEntity. Example: mapping "Qty" to Quantity, header row 3 with "Qty" in
        /// column 5 gives ColumnIndex 5, and cell "12.5" in row 4, column 5 gives Quantity 12.5.
        /// </summary>
        void ShowData()
        {

            using (SLDocument doc = new SLDocument(this.lblFilePath.Text, this.cmbSheets.Text))
            {
                var stats = doc.GetWorksheetStatistics();

                int rowIterator;

                lstData.Clear();

                for (rowIterator = int.Parse(this.txtRowIndex.Text); rowIterator <= stats.EndRowIndex; rowIterator++)
                {
                    // An exception while reading a data row skips that row, since Add is never
                    // reached, and the loop goes on with the next row. In the header row it stops
                    // the index assignment for the remaining columns.
                    try
                    {
                        if (rowIterator == int.Parse(this.txtRowIndex.Text))
                        {
                            for (int i = int.Parse(txtColIndex.Text); i <= stats.EndColumnIndex; i++)
                            {
                                string excelField = doc.GetCellValueAsString(rowIterator, i);
                                if (fieldMapping.ContainsKey(excelField))
                                {
                                    // A mapped header that is not found in the header row keeps
                                    // ColumnIndex 0 from btnImportData_Click.
                                    fieldMapping[excelField].ColumnIndex = i;
                                }
                            }
                        }
                        else
                        {
                            ImportInvoiceEntity data = new ImportInvoiceEntity();

                            // Destination names are compared with fixed strings; a mapped name
                            // that matches none of them leaves every property of the row at its
                            // default.
                            foreach (KeyValuePair<string, FieldIndexEntity> kvp in fieldMapping)
                            {
                                var destIndex = kvp.Value.ColumnIndex;
                                if (kvp.Value.FieldName == "Product Name")
                                {
                                    data.ProductName = doc.GetCellValueAsString(rowIterator, destIndex);
                                }
                                else if (kvp.Value.FieldName == "Unit")
                                {
                                    data.UnitName = doc.GetCellValueAsString(rowIterator, destIndex);
                                }
                                else if (kvp.Value.FieldName == "Batch Number")
                                {
                                    data.BatchNumber = doc.GetCellValueAsString(rowIterator, destIndex);
                                }
                                else if (kvp.Value.FieldName == "Exp Date")
                                {
                                    // Date fields use SpreadsheetLight's date reading on the cell
                                    // instead of parsing its text.
                                    DateTime dtt = doc.GetCellValueAsDateTime(rowIterator, destIndex);
                                    data.ExpDate = dtt;
                                }
                                else if (kvp.Value.FieldName == "Mfg Date")
                                {
                                    DateTime dtt = doc.GetCellValueAsDateTime(rowIterator, destIndex);
                                    data.MfgDate = dtt;
                                }

                                else if (kvp.Value.FieldName == "Purchase Rate")
                                {
                                    decimal tmp;
                                    var prate = doc.GetCellValueAsString(rowIterator, destIndex);
                                    // The TryParse result is ignored, so blank or non-numeric text
                                    // such as "abc" stores 0; parsing uses the current culture's
                                    // number format.
                                    decimal.TryParse(prate, out tmp);
                                    data.PurchaseRate = tmp;
                                }
                                else if (kvp.Value.FieldName == "Sales Rate")
                                {
                                    decimal tmp;
                                    var orate = doc.GetCellValueAsString(rowIterator, destIndex);
                                    decimal.TryParse(orate, out tmp);
                                    data.SalesRate = tmp;
                                }
                                else if (kvp.Value.FieldName == "MRP")
                                {
                                    decimal tmp;
                                    var mrp = doc.GetCellValueAsString(rowIterator, destIndex);
                                    decimal.TryParse(mrp, out tmp);
                                    data.MRP = tmp;
                                }
                                else if (kvp.Value.FieldName == "Quantity")
                                {
                                    decimal qty;
                                    var sqty = doc.GetCellValueAsString(rowIterator, destIndex);
                                    decimal.TryParse(sqty, out qty);
                                    data.Quantity = qty;
                                }
                                else if (kvp.Value.FieldName == "Tax")
                                {
                                    decimal qty;
                                    var sqty = doc.GetCellValueAsString(rowIterator, destIndex);
                                    decimal.TryParse(sqty, out qty);
                                    data.Tax = qty;
                                }  
                                else if (kvp.Value.FieldName == "Discount")
                                {
                                    decimal qty;
                                    var sqty = doc.GetCellValueAsString(rowIterator, destIndex);
                                    decimal.TryParse(sqty, out qty);
                                    data.Discount = qty;
                                }
                                else if (kvp.Value.FieldName == "Deal") 
                                {
                                    data.Deal= doc.GetCellValueAsString(rowIterator, destIndex);
                                } 

                            }
                            lstData.Add(data);
                        }
                    }
                    catch{
                    }
                    
                }
                // The grid is reset to null first because lstData is the same list instance on
                // every preview; assigning the identical reference again would not make the grid
                // show the new rows.
                this.dataGridView1.DataSource = null;
                this.dataGridView1.DataSource = lstData;
            }
        }
    }
}
