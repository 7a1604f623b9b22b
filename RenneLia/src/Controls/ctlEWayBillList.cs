/*
 * Shows the documents that GetEWayBillList returns for the picked date range in a grid where only
 * the e-way bill number and date can be edited. It writes back only the rows whose pair now
 * differs from what was read. LoadList fills rows and loadedValues from the same list, so SaveList
 * depends on a LoadList having run first. SaveList then refreshes loadedValues, so pressing Save
 * again writes nothing new. The constructor builds the bar and grid in code and loads once if a
 * business is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.EventArguments;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// The sales and delivery challans of a date range that carry e-way bill details, with their
    /// e-way bill number and date open to edit; Save writes the changed rows back.
    /// </summary>
    public class ctlEWayBillList : UserControl
    {
        private readonly EWayBillOperationsBAL ewayBillOperationsBAL;
        private readonly DateTimePicker dtpStart;
        private readonly DateTimePicker dtpEnd;
        private readonly DataGridView gridEWayBill;
        private readonly BoldLabel lblStatus;
        private BindingList<EWayBillListEntity> rows;
        /// <summary>
        /// Holds each row's number and date as read, keyed by the entity objects that are bound in
        /// rows. ToDictionary throws if two list entries are equal as keys.
        /// </summary>
        private Dictionary<EWayBillListEntity, Tuple<string, DateTime?>> loadedValues;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlEWayBillList()
        {
            ewayBillOperationsBAL = new EWayBillOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var pnlTop = new NormalPanel { Dock = DockStyle.Top, Height = 32 };
            // Each picker falls back to today when its global date was never set (still
            // DateTime.MinValue).
            dtpStart = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110, Left = 4, Top = 5, Value = GlobalVariables.YearStartDate > DateTime.MinValue ? GlobalVariables.YearStartDate : DateTime.Today };
            dtpEnd = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110, Left = 120, Top = 5, Value = GlobalVariables.CurrentDate > DateTime.MinValue ? GlobalVariables.CurrentDate : DateTime.Today };
            var btnShow = new NormalButton { Text = "Show", Left = 236, Top = 4, Width = 70 };
            var btnSave = new NormalButton { Text = "Save", Left = 312, Top = 4, Width = 70 };
            var btnClose = new NormalButton { Text = "Close", Left = 388, Top = 4, Width = 70 };
            lblStatus = new BoldLabel { AutoSize = true, Left = 470, Top = 8 };
            btnShow.Click += (s, e) => LoadList();
            btnSave.Click += (s, e) => SaveList();
            // Close only raises the event with Cancel, and the host does the closing.
            btnClose.Click += (s, e) => ControlCloseEvent?.Invoke(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            pnlTop.Controls.AddRange(new Control[] { dtpStart, dtpEnd, btnShow, btnSave, btnClose, lblStatus });
            gridEWayBill = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            gridEWayBill.DataBindingComplete += (s, e) =>
            {
                // Only the e-way bill number and date are edited here.
                foreach (DataGridViewColumn column in gridEWayBill.Columns)
                {
                    column.ReadOnly = column.DataPropertyName != "EWayBillNumber" && column.DataPropertyName != "EWayBillDate";
                    // Every column whose property ends in "Date" gets the business format,
                    // including the editable EWayBillDate. Display and the parse in DataError
                    // below therefore use the same pattern.
                    if (column.DataPropertyName.EndsWith("Date"))
                        column.DefaultCellStyle.Format = SettingVariables.Business.DateFormat;
                }
            };
            gridEWayBill.DataError += (s, e) =>
            {
                // The grid reads a typed date in the machine's culture; it is typed in the business's date format.
                DateTime date;
                // Only text that matches the business format exactly is taken. With a day-first
                // format on a month-first machine, day-first text that the grid rejected still
                // parses here. Any other text leaves the event as it came.
                if (DateTime.TryParseExact(Convert.ToString(gridEWayBill.CurrentCell.EditedFormattedValue), SettingVariables.Business.DateFormat, GlobalVariables.CurrentCulture, DateTimeStyles.None, out date))
                {
                    // The value is set before CancelEdit, so dropping the typed text leaves the
                    // parsed date in the cell.
                    gridEWayBill.CurrentCell.Value = date;
                    gridEWayBill.CancelEdit();
                }
            };
            // The Fill grid is added before the Top panel, so the panel docks first and the grid
            // takes the space left over.
            Controls.Add(gridEWayBill);
            Controls.Add(pnlTop);
            // With no business the grid stays empty and rows stays null until Show, and SaveList
            // returns 0.
            if (GlobalVariables.BusinessId != Guid.Empty)
                LoadList();
        }

        /// <summary>
        /// Reads the list of the chosen range.
        /// </summary>
        public void LoadList()
        {
            var list = ewayBillOperationsBAL.GetEWayBillList(dtpStart.Value.Date, dtpEnd.Value.Date);
            rows = new BindingList<EWayBillListEntity>(list);
            loadedValues = list.ToDictionary(k => k, v => Tuple.Create(v.EWayBillNumber, v.EWayBillDate));
            gridEWayBill.DataSource = rows;
            lblStatus.Text = string.Format("{0} documents", list.Count);
        }

        /// <summary>
        /// Writes the e-way bill number and date of every row changed since the list was read,
        /// and gives the number of rows written.
        /// </summary>
        public int SaveList()
        {
            if (rows == null)
                return 0;
            // Commits a cell still in edit, so a value typed but not yet left counts as changed.
            gridEWayBill.EndEdit();
            int saved = 0;
            foreach (var row in rows)
            {
                // Each row has an entry because the grid cannot add rows and both collections come
                // from one list.
                var loaded = loadedValues[row];
                // Either part differing sends the row. Loaded (null, null) with only a number
                // typed saves that number with a null date.
                if (row.EWayBillNumber != loaded.Item1 || row.EWayBillDate != loaded.Item2)
                {
                    ewayBillOperationsBAL.UpdateEWayBillNumber(row.SalesId, row.ChallanId, row.EWayBillNumber, row.EWayBillDate);
                    // The snapshot is refreshed per row. If an update throws, rows already written
                    // stay marked as saved and the status text is not set.
                    loadedValues[row] = Tuple.Create(row.EWayBillNumber, row.EWayBillDate);
                    saved++;
                }
            }
            lblStatus.Text = string.Format("{0} e-way bills saved", saved);
            return saved;
        }
    }
}
