/*
 * Base dialog for the GST exports. It builds the period pickers, the template path with a browse
 * button, and the Export and Close buttons. On Export it checks the inputs and calls the derived
 * class's Export with the period and the file. A derived dialog adds its own fields from ExtraTop
 * down in its constructor, after this constructor has run, and reads them in its Export override.
 * Text returned by Export is shown on success, and any exception it throws is shown as an error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.Utility.ImportExportData.Forms.GSTForms
{
    /// <summary>
    /// Dialog shared by the GST exports: a date range and the Excel template to fill (the return's
    /// offline-tool workbook); Export writes the period into that workbook and saves it.
    /// </summary>
    public abstract class frmGSTExportBase : Form
    {
        /// <summary>
        /// Stored only so that derived Export overrides can pass the ids on to their operations
        /// classes.
        /// </summary>
        protected readonly Guid businessId;
        protected readonly Guid yearId;
        protected readonly Guid userId;

        protected readonly DateTimePicker dtpStartDate;
        protected readonly DateTimePicker dtpEndDate;
        protected readonly TextBox txtFileName;
        protected readonly Button btnExport;
        private readonly Button btnBrowse;
        private readonly Button btnClose;

        /// <summary>
        /// Top of the area below the common fields, where a dialog can add its own fields.
        /// </summary>
        protected int ExtraTop { get; private set; }

        protected frmGSTExportBase(string title, Guid businessId, Guid yearId, Guid userId)
        {
            this.businessId = businessId;
            this.yearId = yearId;
            this.userId = userId;

            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.KeyPreview = true;
            this.ClientSize = new Size(520, 200);

            // The period defaults to the previous calendar month, the usual return period.
            var firstOfMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.Controls.Add(new Label { Text = "From Date", Location = new Point(12, 15), AutoSize = true });
            // AddMonths(-1) on the first of this month gives the first of the previous month; in
            // January it rolls back into December of the previous year.
            this.dtpStartDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(120, 12), Width = 120, Value = firstOfMonth.AddMonths(-1) };
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(new Label { Text = "Till Date", Location = new Point(260, 15), AutoSize = true });
            // The day before the first of this month is the last day of the previous month,
            // whatever that month's length.
            this.dtpEndDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(340, 12), Width = 120, Value = firstOfMonth.AddDays(-1) };
            this.Controls.Add(this.dtpEndDate);

            this.Controls.Add(new Label { Text = "Excel Template", Location = new Point(12, 50), AutoSize = true });
            this.txtFileName = new TextBox { Location = new Point(120, 47), Width = 300 };
            this.Controls.Add(this.txtFileName);
            this.btnBrowse = new Button { Text = "...", Location = new Point(425, 46), Width = 35 };
            this.btnBrowse.Click += BtnBrowse_Click;
            this.Controls.Add(this.btnBrowse);

            // The common fields use rows 12 and 47, so 85 is the first free row for derived
            // fields, above the buttons at 160.
            this.ExtraTop = 85;
            this.btnExport = new Button { Text = "Export", Location = new Point(300, 160), Width = 80 };
            this.btnExport.Click += BtnExport_Click;
            this.Controls.Add(this.btnExport);
            // When the form is shown with ShowDialog, the DialogResult on Close together with
            // CancelButton lets both Close and Esc end the dialog without a handler.
            this.btnClose = new Button { Text = "Close", Location = new Point(390, 160), Width = 80, DialogResult = DialogResult.Cancel };
            this.Controls.Add(this.btnClose);
            this.AcceptButton = this.btnExport;
            this.CancelButton = this.btnClose;
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            // CheckFileExists makes the dialog refuse names of files that do not exist, and only
            // .xlsx files are offered.
            using (var dialog = new OpenFileDialog { Filter = "Excel (xlsx)|*.xlsx", CheckFileExists = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtFileName.Text = dialog.FileName;
                }
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            // The path is checked again here because it can be typed by hand.
            if (string.IsNullOrWhiteSpace(this.txtFileName.Text) || !System.IO.File.Exists(this.txtFileName.Text))
            {
                MessageBox.Show(this, "Choose the Excel template to fill.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the dates are compared, so the same day in both pickers is allowed.
            if (this.dtpEndDate.Value.Date < this.dtpStartDate.Value.Date)
            {
                MessageBox.Show(this, "The till date is before the from date.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The wait cursor covers the whole export, and finally restores it after errors too.
            // The end passed below is one tick before the midnight after the till date, so a till
            // date of the 30th ends at 23:59:59.9999999 on the 30th.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The till date takes the whole day.
                string message = Export(this.dtpStartDate.Value.Date, this.dtpEndDate.Value.Date.AddDays(1).AddTicks(-1), this.txtFileName.Text);
                MessageBox.Show(this, string.IsNullOrEmpty(message) ? "Export completed." : message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Every exception from Export, including those from the operations classes, is
                // reported here and the dialog stays open for another try.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the period into the workbook and returns the text to show when done (empty for
        /// the plain completion message).
        /// </summary>
        protected abstract string Export(DateTime startDate, DateTime endDate, string fileName);
    }
}
