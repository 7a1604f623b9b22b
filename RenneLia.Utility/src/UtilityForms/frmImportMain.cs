/*
 * Drives a three-step import. Choosing a file resets the form, Preview reads the sheet into the
 * accounts list and shows it, and Import adds that same list and shows it again with each row's
 * Remark. fileName and accounts are the state passed between the steps. The Import button is
 * enabled only after a preview that found rows, and only Buyers and Suppliers get past Preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RenneLia.Common;
using RenneLia.Utility.ImportExcelData.ExcelUserControls;

namespace RenneLia.Utility.ImportExcelData
{
    /// <summary>
    /// Imports masters from an Excel workbook into the current business: the user picks the file,
    /// sheet, header row and start column and the type of data (ctlChooseExcelFile), previews the
    /// rows and imports them. Buyers and Suppliers are added as sundry debtors and creditors
    /// (ImportAccountOperations).
    /// </summary>
    public class frmImportMain : Form
    {
        #region Private Fields

        private ctlChooseExcelFile ctlChooseExcelFile1;
        private DataGridView dataGridView1;
        private Panel pnlFooter;
        private Label lblStatus;
        private Button btnPreview;
        private Button btnImport;
        private Button btnClose;
        private string fileName;
        /// <summary>
        /// Filled by Preview and set to null when a new file is chosen; Import updates the Remark
        /// of these same objects.
        /// </summary>
        private List<ImportAccountEntity> accounts;

        #endregion

        #region Constructor

        public frmImportMain(string selectedCompany)
        {
            Program.SelectedCompany = selectedCompany;
            InitializeComponent();
            this.Text = string.Format("Import Data - {0}", selectedCompany);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The Fill grid is added before the bottom footer and the top file chooser, so those two
        /// dock first and the grid gets the space between them. Buttons sit 276, 186 and 96 pixels
        /// in from the right edge: 86 wide with 4-pixel gaps. On the 820-wide client that gives
        /// 544, 634 and 724, leaving a 10-pixel margin.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlChooseExcelFile1 = new ctlChooseExcelFile { Dock = DockStyle.Top };
            this.dataGridView1 = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
            };
            this.pnlFooter = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            this.lblStatus = new Label { Location = new Point(8, 14), Size = new Size(520, 20), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            this.btnPreview = new Button { Text = "Preview", Size = new Size(86, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            this.btnImport = new Button { Text = "Import", Size = new Size(86, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right, Enabled = false };
            this.btnClose = new Button { Text = "Close", Size = new Size(86, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            this.ClientSize = new Size(820, 560);
            // The footer takes the window's width before its right-anchored buttons are placed in it.
            this.pnlFooter.Width = this.ClientSize.Width;
            this.btnPreview.Location = new Point(this.ClientSize.Width - 276, 8);
            this.btnImport.Location = new Point(this.ClientSize.Width - 186, 8);
            this.btnClose.Location = new Point(this.ClientSize.Width - 96, 8);
            this.pnlFooter.Controls.Add(this.lblStatus);
            this.pnlFooter.Controls.Add(this.btnPreview);
            this.pnlFooter.Controls.Add(this.btnImport);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.ctlChooseExcelFile1.OnFileSelect += new EventHandler<EventArgs>(this.ctlChooseExcelFile1_OnFileSelect);
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.ctlChooseExcelFile1);
            this.CancelButton = this.btnClose;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private bool IsAccountImport
        {
            get
            {
                // Compares the text exactly; another case or spelling counts as an unsupported
                // type.
                return this.ctlChooseExcelFile1.ImportType == "Buyers" || this.ctlChooseExcelFile1.ImportType == "Suppliers";
            }
        }

        private void BindGrid()
        {
            // Clearing first makes the grid rebuild its rows from the list, so the Remark values
            // Import sets in place appear.
            this.dataGridView1.DataSource = null;
            this.dataGridView1.DataSource = this.accounts;
        }

        #endregion

        #region Events

        private void ctlChooseExcelFile1_OnFileSelect(object sender, EventArgs e)
        {
            // The file path is taken from the sender's Text. The old list and grid are dropped, so
            // Import cannot run against rows read from another file.
            this.fileName = ((Control)sender).Text;
            this.accounts = null;
            this.btnImport.Enabled = false;
            this.dataGridView1.DataSource = null;
            this.lblStatus.Text = string.Empty;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Disabled first, so a failed or refused preview leaves Import unavailable.
            this.btnImport.Enabled = false;
            if (string.IsNullOrEmpty(this.fileName))
            {
                this.lblStatus.Text = "Choose an Excel file first.";
                return;
            }
            if (!IsAccountImport)
            {
                this.lblStatus.Text = string.Format("Importing {0} is not available here; choose Buyers or Suppliers.", this.ctlChooseExcelFile1.ImportType);
                return;
            }
            try
            {
                this.accounts = ImportAccountOperations.ReadAccounts(this.fileName, this.ctlChooseExcelFile1.SheetName, this.ctlChooseExcelFile1.StartRow, this.ctlChooseExcelFile1.StartColumn);
                BindGrid();
                this.lblStatus.Text = string.Format("{0} {1} read from the sheet.", this.accounts.Count, this.ctlChooseExcelFile1.ImportType.ToLowerInvariant());
                // A sheet with no named rows leaves Import disabled.
                this.btnImport.Enabled = this.accounts.Count > 0;
            }
            catch (Exception ex)
            {
                this.lblStatus.Text = ex.Message;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (this.accounts == null || this.accounts.Count == 0)
            {
                return;
            }
            // Stays disabled after a successful import, so the same rows cannot be added twice
            // without another preview. It is re-enabled only when the whole call throws.
            this.btnImport.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                var importOperations = new ImportAccountOperations(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                // Any type other than Buyers imports as suppliers. Opening balances are dated at
                // the start of the current year.
                int added = importOperations.Import(this.accounts, this.ctlChooseExcelFile1.ImportType == "Buyers", GlobalVariables.YearStartDate);
                BindGrid();
                this.lblStatus.Text = string.Format("{0} of {1} rows imported.", added, this.accounts.Count);
            }
            catch (Exception ex)
            {
                this.lblStatus.Text = ex.Message;
                this.btnImport.Enabled = true;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
