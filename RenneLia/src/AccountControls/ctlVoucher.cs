/*
 * Runs the entry screen for account vouchers: it turns the line grid, and for cash or bank types
 * the header account, into voucher line items and hands them to the voucher BAL to save, alter,
 * clone or delete. ReSetParentVoucherType sets the series list, the mode and the layout.
 * LoadVoucher fills the screen from a saved voucher. GetLineItems checks the entry and builds the
 * lines that Save sends. The fields journalMode and headerLineId are shared by all of these and
 * are reset by ClearInput and Cloning. The form hears of a save or a close through the two events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.AccountControls
{
    /// <summary>
    /// Entry control of the account vouchers (payment, receipt, bank deposit and withdrawal,
    /// journal, debit and credit notes, and the account-only purchase, sales and returns) hosted
    /// by frmVoucher. Payment, receipt, deposit and withdrawal take one cash or bank account in
    /// the header, posted against the lines; the other types take a Dr/Cr side on every line.
    /// Every line, the header one included, is a voucher line item, and the voucher BAL posts
    /// them to the ledger and refuses an unbalanced voucher.
    /// </summary>
    public partial class ctlVoucher : AccountControlsBase
    {
        #region Fields

        private VoucherOperationsBAL voucherBAL;
        private AccountOperationsBAL accountBAL;
        private SystemOperationsBAL systemBAL;
        /// <summary>
        /// Series of the current parent type, held in the same order as the items of
        /// cboVoucherType, so a combo index maps straight to an entry here.
        /// </summary>
        private ReadOnlyCollection<VoucherTypeEntity> voucherTypes;
        /// <summary>
        /// Id of the header line of a loaded voucher, so that saving it again reuses that line;
        /// Guid.Empty makes GetLineItems create a new id.
        /// </summary>
        private Guid headerLineId;
        /// <summary>
        /// True when every grid line carries its own Dr/Cr side. It follows HeaderSide, but
        /// LoadVoucher turns it on for a cash or bank type whose saved lines have no single cash or
        /// bank line on the header side. It drives the layout, the side given to each line and the
        /// totals.
        /// </summary>
        private bool journalMode;

        #endregion

        #region Events

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        /// <summary>
        /// Raised only after the BAL has saved the voucher; it carries the saved id and the manual
        /// number.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        #endregion

        #region Properties

        /// <summary>
        /// The parent type the screen was opened for (Payment, Receipt, Journal ...).
        /// </summary>
        public Enums.VoucherTypeEnum ParentVoucherTypeEnum { get; set; }

        /// <summary>
        /// The voucher type (series) chosen under the parent type.
        /// </summary>
        public short SelectedVoucherTypeEnum { get; set; }

        /// <summary>
        /// The side the header cash or bank account takes, or null when every line carries its
        /// own side (journal, notes and the account-only invoices).
        /// </summary>
        private Enums.AmountTypeEnum? HeaderSide
        {
            get
            {
                // Payment and withdrawal take money out of the cash or bank account, so it is
                // credited; receipt and deposit bring money in, so it is debited.
                switch (ParentVoucherTypeEnum)
                {
                    case Enums.VoucherTypeEnum.Payment:
                    case Enums.VoucherTypeEnum.Bank_Withdrawal:
                        return Enums.AmountTypeEnum.Credit;
                    case Enums.VoucherTypeEnum.Receipt:
                    case Enums.VoucherTypeEnum.Bank_Deposit:
                        return Enums.AmountTypeEnum.Debit;
                    default:
                        return null;
                }
            }
        }

        #endregion

        #region Constructor

        public ctlVoucher(Enums.VoucherTypeEnum voucherType)
        {
            // The BALs must exist before ReSetParentVoucherType runs, because it reads the series,
            // binds the accounts and takes the next number through them.
            InitializeComponent();
            voucherBAL = new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            accountBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            systemBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The Dr/Cr items are the enum names, the same strings that SideOf compares and that
            // GetLineItems writes into DrCr.
            colDrCr.Items.Add(DebitText);
            colDrCr.Items.Add(CreditText);
            dtpDated.Value = DefaultDate();
            ReSetParentVoucherType(voucherType);
            CalculateTotal();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Changes the parent type (the Convert To menu of the form): the voucher type list, the
        /// header account and the Dr/Cr column follow it; the entered lines stay.
        /// </summary>
        public void ReSetParentVoucherType(Enums.VoucherTypeEnum voucherType)
        {
            ParentVoucherTypeEnum = voucherType;
            voucherTypes = systemBAL.GetVoucherTypes(voucherType);
            cboVoucherType.Items.Clear();
            foreach (VoucherTypeEntity type in voucherTypes)
            {
                cboVoucherType.Items.Add(type.VoucherTypeName);
            }
            // With no series of its own the parent type is its own voucher type.
            SelectedVoucherTypeEnum = voucherTypes.Count > 0 ? voucherTypes[0].VoucherTypeId : (short)voucherType;
            if (cboVoucherType.Items.Count > 0)
            {
                // Items.Clear left the index at -1, so this selection fires
                // cboVoucherType_SelectedIndexChanged, which sets the same series again.
                cboVoucherType.SelectedIndex = 0;
            }
            // Only the mode changes here; Dr/Cr values already in the grid cells are kept and are
            // simply hidden or shown by SetLayout.
            journalMode = HeaderSide == null;
            BindAccount();
            SetLayout();
            // A loaded voucher keeps its own number; only a new one takes the next number of the
            // series.
            if (Id == null)
            {
                SetNextNumber();
            }
        }

        /// <summary>
        /// Reloads the account lists (after an account is created from the form), keeping the
        /// accounts already chosen.
        /// </summary>
        public void BindAccount()
        {
            // The selection is read before the rebind, because clearing the DataSource loses it.
            object headerAccount = cboCashBank.SelectedValue;
            List<AccountEntity> headerAccounts = accountBAL.GetCashBankAccounts().ToList();
            // Unbinding first lets DisplayMember and ValueMember be set before the new list is
            // bound.
            cboCashBank.DataSource = null;
            cboCashBank.DisplayMember = "AccountName";
            cboCashBank.ValueMember = "AccountId";
            cboCashBank.DataSource = headerAccounts;
            if (headerAccount != null && headerAccounts.Any(a => a.AccountId.Equals(headerAccount)))
            {
                cboCashBank.SelectedValue = headerAccount;
            }
            else
            {
                // When the previous account is gone the selection is cleared, so GetLineItems asks
                // for a header account instead of saving a stale one.
                cboCashBank.SelectedIndex = -1;
            }

            // Deposit and withdrawal move money between cash and bank, so their lines take the
            // same accounts as the header.
            List<AccountEntity> allAccounts = accountBAL.GetAllActiveAccounts().ToList();
            // ToList gives a copy, so the accounts added to the line list below do not appear in
            // the header list.
            List<AccountEntity> lineAccounts = ParentVoucherTypeEnum == Enums.VoucherTypeEnum.Bank_Deposit || ParentVoucherTypeEnum == Enums.VoucherTypeEnum.Bank_Withdrawal
                ? headerAccounts.ToList() : allAccounts;
            // Accounts already on the lines stay selectable even when the list no longer holds them.
            foreach (DataGridViewRow row in gridLines.Rows)
            {
                // Only rows holding a Guid account that the current line list lacks are
                // considered.
                if (!row.IsNewRow && row.Cells[colAccount.Index].Value is Guid && !lineAccounts.Any(a => a.AccountId == (Guid)row.Cells[colAccount.Index].Value))
                {
                    // Only accounts still among the active accounts can be put back; any other
                    // account cell shows blank through gridLines_DataError.
                    AccountEntity account = allAccounts.FirstOrDefault(a => a.AccountId == (Guid)row.Cells[colAccount.Index].Value);
                    if (account != null)
                    {
                        lineAccounts.Add(account);
                    }
                }
            }
            colAccount.DisplayMember = "AccountName";
            colAccount.ValueMember = "AccountId";
            // The data source is set last, after the members, so the column binds with the right
            // display and value fields.
            colAccount.DataSource = lineAccounts;
        }

        /// <summary>
        /// Loads a saved voucher for alteration.
        /// </summary>
        public void LoadVoucher(Guid voucherId)
        {
            VoucherCustomEntity voucher = voucherBAL.GetVoucher(voucherId);
            if (voucher == null)
            {
                ShowMessage(this, "Voucher", "The voucher was not found.", MessageBoxIcon.Error);
                return;
            }
            // ClearInput empties the grid and sets Id to null; it also takes a next number, which
            // is overwritten below by the saved number.
            ClearInput();
            Id = voucher.VoucherId;
            // The parent type comes from the saved series, so the screen takes the right layout
            // even when it was opened for another type. Because Id is already set,
            // ReSetParentVoucherType takes no new number.
            ParentVoucherTypeEnum = systemBAL.GetVoucherParentType(voucher.VoucherTypeId);
            ReSetParentVoucherType(ParentVoucherTypeEnum);
            SelectedVoucherTypeEnum = voucher.VoucherTypeId;
            int typeIndex = voucherTypes.ToList().FindIndex(t => t.VoucherTypeId == voucher.VoucherTypeId);
            if (typeIndex >= 0)
            {
                // This also fires the series handler, which does not renumber because Id is set.
                cboVoucherType.SelectedIndex = typeIndex;
            }
            dtpDated.Value = voucher.Dated;
            txtNumber.Text = voucher.ManualNumber;
            txtNarration.Text = voucher.Narration;

            // Missing lines are treated as none, and the lines are shown in their saved serial
            // order.
            List<VoucherLineItemCustomEntity> lines = (voucher.VoucherLineItems ?? new List<VoucherLineItemCustomEntity>()).OrderBy(o => o.SerialNumber).ToList();
            // The header account is the single line on the header side when it is a cash or bank
            // account; any other voucher is shown line by line with their Dr/Cr.
            VoucherLineItemCustomEntity headerLine = null;
            if (HeaderSide != null)
            {
                // Example: a payment saved as Cr Cash 500, Dr Rent 300 and Dr Salary 200 has one
                // credit line on a cash or bank account, so Cash becomes the header and the grid
                // shows Rent and Salary. With two credit lines, or a credit line on another
                // account, the voucher is shown in journal mode.
                List<VoucherLineItemCustomEntity> headerSideLines = lines.Where(w => SideOf(w.DrCr) == HeaderSide.Value).ToList();
                List<AccountEntity> headerAccounts = cboCashBank.DataSource as List<AccountEntity>;
                if (headerSideLines.Count == 1 && headerAccounts != null && headerAccounts.Any(a => a.AccountId == headerSideLines[0].AccountId))
                {
                    headerLine = headerSideLines[0];
                }
            }
            // This can differ from the type's default mode, which is why SetLayout runs again
            // below.
            journalMode = headerLine == null;
            headerLineId = headerLine != null ? headerLine.Id : Guid.Empty;
            if (headerLine != null)
            {
                cboCashBank.SelectedValue = headerLine.AccountId;
            }
            // The account cells are left empty here and filled after BindAccount, once the
            // column's list holds every account the lines use.
            foreach (VoucherLineItemCustomEntity line in lines.Where(w => w != headerLine))
            {
                int index = gridLines.Rows.Add();
                DataGridViewRow row = gridLines.Rows[index];
                row.Cells[colId.Index].Value = line.Id;
                row.Cells[colDrCr.Index].Value = SideOf(line.DrCr) == Enums.AmountTypeEnum.Debit ? DebitText : CreditText;
                row.Cells[colAmount.Index].Value = line.Amount.ToString("0.00", CultureInfo.CurrentCulture);
                row.Cells[colChequeNo.Index].Value = line.ChequeNo;
                row.Cells[colChequeDate.Index].Value = line.ChequeDate.HasValue ? line.ChequeDate.Value.ToString(SettingVariables.Business.DateFormat) : string.Empty;
                row.Cells[colBankName.Index].Value = line.BankName;
                row.Cells[colLineNarration.Index].Value = line.Narration;
            }
            BindAccount();
            int rowIndex = 0;
            // The grid was emptied by ClearInput, so the rows sit in the same order as these lines
            // and rowIndex matches each line to its row.
            foreach (VoucherLineItemCustomEntity line in lines.Where(w => w != headerLine))
            {
                gridLines.Rows[rowIndex++].Cells[colAccount.Index].Value = line.AccountId;
            }
            SetLayout();
            CalculateTotal();
            if (ParentForm is BaseWindow)
            {
                ((BaseWindow)ParentForm).Id = new IdValue { Id = Id, Text = txtNumber.Text };
            }
        }

        /// <summary>
        /// Makes the shown voucher a new one: the lines keep their accounts and amounts but get
        /// new ids, and the next number is taken.
        /// </summary>
        public void Cloning()
        {
            // With no id the next save creates a new voucher. Cleared line ids and an empty
            // headerLineId make GetLineItems give every line a fresh Guid, while the date and
            // narration stay as they are.
            Id = null;
            headerLineId = Guid.Empty;
            foreach (DataGridViewRow row in gridLines.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.Cells[colId.Index].Value = null;
                }
            }
            SetNextNumber();
            if (ParentForm is BaseWindow)
            {
                ((BaseWindow)ParentForm).Id = null;
            }
        }

        /// <summary>
        /// Removes the line the cursor is on (Ctrl+Delete on the form).
        /// </summary>
        public void DeleteActiveRow()
        {
            if (gridLines.CurrentRow != null && !gridLines.CurrentRow.IsNewRow)
            {
                gridLines.Rows.Remove(gridLines.CurrentRow);
                CalculateTotal();
            }
        }

        public override void ClearInput()
        {
            Id = null;
            headerLineId = Guid.Empty;
            // This undoes the journal mode that LoadVoucher may have forced for a cash or bank
            // type.
            journalMode = HeaderSide == null;
            gridLines.Rows.Clear();
            txtNarration.Text = string.Empty;
            cboCashBank.SelectedIndex = -1;
            dtpDated.Value = DefaultDate();
            SetLayout();
            SetNextNumber();
            CalculateTotal();
            base.ClearInput();
        }

        /// <summary>
        /// Checks the entry, saves the voucher with its lines (the BAL posts the ledger) and
        /// tells the form.
        /// </summary>
        public override void Save()
        {
            BeforeTransactionSave();
            // Lines are checked first; null means GetLineItems has already shown the reason.
            List<VoucherLineItemCustomEntity> lines = GetLineItems();
            if (lines == null)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(txtNumber.Text))
            {
                ShowMessage(txtNumber, "Voucher", "Enter the voucher number.", MessageBoxIcon.Error);
                return;
            }
            // Guid.Empty is passed when nothing has been saved yet.
            Guid voucherId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            // The number is checked against the parent type, not the chosen series, and the
            // current id is passed along with it.
            if (voucherBAL.IsDuplicate(voucherId, ParentVoucherTypeEnum, txtNumber.Text.Trim()))
            {
                ShowMessage(txtNumber, "Voucher", string.Format("Voucher number {0} already exists.", txtNumber.Text.Trim()), MessageBoxIcon.Error);
                return;
            }

            // TotalAmount sums the debit lines. Example: a payment of Rent 300 and Salary 200
            // gives debit lines of 300 and 200 against a header credit of 500, so the total is
            // 500. A balanced journal gives its debit total.
            VoucherCustomEntity voucher = new VoucherCustomEntity
            {
                VoucherId = voucherId,
                VoucherTypeId = SelectedVoucherTypeEnum,
                ParentVchTypeId = (short)ParentVoucherTypeEnum,
                Dated = dtpDated.Value.Date,
                ManualNumber = txtNumber.Text.Trim(),
                VoucherNumber = txtNumber.Text.Trim(),
                // The BAL numbers the series itself when no sequence is given; the number shown
                // is kept as the voucher's manual number.
                SequenceNumber = 0,
                Narration = txtNarration.Text,
                TotalAmount = lines.Where(w => SideOf(w.DrCr) == Enums.AmountTypeEnum.Debit).Sum(s => s.Amount),
                BusinessId = GlobalVariables.BusinessId,
                YearId = GlobalVariables.YearId,
                UserId = GlobalVariables.UserId,
                DateFormat = SettingVariables.Business.DateFormat,
                AmountFormat = SettingVariables.Business.AmountFormat,
                VoucherLineItems = lines
            };
            try
            {
                Id = voucherBAL.AddUpdateVoucher(voucher);
            }
            catch (Exception ex)
            {
                // On any failure from the BAL the entry stays on screen so it can be corrected.
                ShowMessage(gridLines, "Voucher", ex.Message, MessageBoxIcon.Error);
                return;
            }
            if (ParentForm is BaseWindow)
            {
                ((BaseWindow)ParentForm).Id = new IdValue { Id = Id, Text = txtNumber.Text };
            }
            // The id is kept because ClearInput below sets Id back to null.
            object savedId = Id;
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = savedId, Text = voucher.ManualNumber, Form = ParentForm, DialogAnswer = DialogResult.OK });
            }
            base.Save();
            // The screen is ready for the next voucher; the form keeps the saved id for printing.
            if (!IsDisposed)
            {
                ClearInput();
            }
        }

        public override void Delete()
        {
            // A voucher that was never saved has nothing to delete.
            if (Id == null)
            {
                return;
            }
            BeforeTransactionDelete();
            DeleteResult result = voucherBAL.DeleteVoucher(Guid.Parse(Id.ToString()));
            // The form's id is cleared only on success; base.Delete receives the result either
            // way.
            if (result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(this, "Delete", result.Message ?? "The voucher could not be deleted.", MessageBoxIcon.Error);
            }
            else if (ParentForm is BaseWindow)
            {
                ((BaseWindow)ParentForm).Id = null;
            }
            base.Delete(result);
        }

        #endregion

        #region Private methods

        private static string DebitText
        {
            get { return Enums.AmountTypeEnum.Debit.ToString(); }
        }

        private static string CreditText
        {
            get { return Enums.AmountTypeEnum.Credit.ToString(); }
        }

        /// <summary>
        /// Anything that is not "Debit", compared without case, counts as Credit. Example: "debit"
        /// gives Debit, while null, "" and "Dr" give Credit.
        /// </summary>
        private static Enums.AmountTypeEnum SideOf(string drCr)
        {
            return !string.IsNullOrEmpty(drCr) && drCr.ToUpper(CultureInfo.InvariantCulture) == DebitText.ToUpper(CultureInfo.InvariantCulture)
                ? Enums.AmountTypeEnum.Debit : Enums.AmountTypeEnum.Credit;
        }

        private static DateTime DefaultDate()
        {
            // DateTime.MinValue means no working date is set, so today is used.
            return GlobalVariables.CurrentDate == DateTime.MinValue ? DateTime.Today : GlobalVariables.CurrentDate.Date;
        }

        /// <summary>
        /// Shows the header account for the cash/bank types and the Dr/Cr column for the others.
        /// </summary>
        private void SetLayout()
        {
            // The header account and the Dr/Cr column are never shown together.
            lblCashBank.Visible = !journalMode;
            cboCashBank.Visible = !journalMode;
            colDrCr.Visible = journalMode;
            if (!journalMode)
            {
                lblCashBank.Text = ParentVoucherTypeEnum == Enums.VoucherTypeEnum.Bank_Deposit || ParentVoucherTypeEnum == Enums.VoucherTypeEnum.Bank_Withdrawal
                    ? "Bank Account" : "Cash / Bank Account";
            }
        }

        /// <summary>
        /// Takes the next number of the chosen series for a new voucher.
        /// </summary>
        private void SetNextNumber()
        {
            long nextSequence;
            // The BAL returns either a formatted number or an empty string along with the next
            // sequence. Example: an empty number and a sequence of 15 give "15".
            string number = voucherBAL.GetMaxVoucherNumber(SelectedVoucherTypeEnum, out nextSequence);
            txtNumber.Text = string.IsNullOrEmpty(number) ? nextSequence.ToString(CultureInfo.InvariantCulture) : number;
        }

        /// <summary>
        /// Builds the line items from the grid (and the header account), or shows why the entry
        /// cannot be saved and returns null.
        /// </summary>
        private List<VoucherLineItemCustomEntity> GetLineItems()
        {
            List<VoucherLineItemCustomEntity> lines = new List<VoucherLineItemCustomEntity>();
            long serialNumber = 0;
            // Each kept row becomes one line, numbered from 1 in grid order. The new row and fully
            // empty rows are skipped, and the first bad row stops the whole build.
            foreach (DataGridViewRow row in gridLines.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                object accountId = row.Cells[colAccount.Index].Value;
                decimal amount;
                string amountText = Convert.ToString(row.Cells[colAmount.Index].Value, CultureInfo.CurrentCulture);
                // The amount is parsed in the current culture with grouping allowed. Example:
                // "1,250.50" under an English culture gives 1250.50.
                bool hasAmount = decimal.TryParse(amountText, NumberStyles.Number, CultureInfo.CurrentCulture, out amount);
                if (!(accountId is Guid) && string.IsNullOrWhiteSpace(amountText))
                {
                    // A row left completely empty is skipped.
                    continue;
                }
                if (!(accountId is Guid))
                {
                    ShowMessage(gridLines, "Voucher", string.Format("Select the account on line {0}.", row.Index + 1), MessageBoxIcon.Error);
                    return null;
                }
                // Unparseable, zero and negative amounts are all rejected, so every line adds a
                // positive amount to its side.
                if (!hasAmount || amount <= 0)
                {
                    ShowMessage(gridLines, "Voucher", string.Format("Enter an amount above zero on line {0}.", row.Index + 1), MessageBoxIcon.Error);
                    return null;
                }
                // In cash or bank mode each line takes the side opposite the header. Example: a
                // receipt debits the header account, so every grid line is credited, and any Dr/Cr
                // cell value is ignored.
                Enums.AmountTypeEnum side = journalMode
                    ? SideOf(Convert.ToString(row.Cells[colDrCr.Index].Value, CultureInfo.InvariantCulture))
                    : (HeaderSide.Value == Enums.AmountTypeEnum.Debit ? Enums.AmountTypeEnum.Credit : Enums.AmountTypeEnum.Debit);
                DateTime chequeDate;
                // A cheque date that does not match the business date format is stored as null
                // without a message.
                string chequeDateText = Convert.ToString(row.Cells[colChequeDate.Index].Value, CultureInfo.CurrentCulture);
                object lineId = row.Cells[colId.Index].Value;
                serialNumber++;
                lines.Add(new VoucherLineItemCustomEntity
                {
                    // Every line carries its own id: the BAL keys the ledger rows and adjustments on it.
                    Id = lineId is Guid ? (Guid)lineId : Guid.NewGuid(),
                    AccountId = (Guid)accountId,
                    Amount = amount,
                    DrCr = side == Enums.AmountTypeEnum.Debit ? DebitText : CreditText,
                    SerialNumber = serialNumber,
                    ChequeNo = Convert.ToString(row.Cells[colChequeNo.Index].Value, CultureInfo.CurrentCulture),
                    ChequeDate = DateTime.TryParseExact(chequeDateText, SettingVariables.Business.DateFormat, GlobalVariables.CurrentCulture, DateTimeStyles.None, out chequeDate) ? chequeDate : (DateTime?)null,
                    BankName = Convert.ToString(row.Cells[colBankName.Index].Value, CultureInfo.CurrentCulture),
                    Narration = Convert.ToString(row.Cells[colLineNarration.Index].Value, CultureInfo.CurrentCulture),
                    BusinessId = GlobalVariables.BusinessId,
                    YearId = GlobalVariables.YearId,
                    UserId = GlobalVariables.UserId,
                    VoucherBillAdjustments = new List<VoucherBillAdjustmentCustomEntity>(),
                    TaxAdvanceAdjustments = new List<AdvanceAdjustmentEntity>()
                });
            }
            if (lines.Count == 0)
            {
                ShowMessage(gridLines, "Voucher", "Enter at least one line item.", MessageBoxIcon.Error);
                return null;
            }

            // Cash or bank mode needs a header account, and the lines must not use it.
            if (!journalMode)
            {
                if (!(cboCashBank.SelectedValue is Guid))
                {
                    ShowMessage(cboCashBank, "Voucher", string.Format("Select the {0}.", lblCashBank.Text.ToLower(CultureInfo.CurrentCulture)), MessageBoxIcon.Error);
                    return null;
                }
                Guid headerAccountId = (Guid)cboCashBank.SelectedValue;
                // A line on the header account would post both sides of the voucher to the same
                // account.
                if (lines.Any(a => a.AccountId == headerAccountId))
                {
                    ShowMessage(gridLines, "Voucher", "A line cannot take the header account.", MessageBoxIcon.Error);
                    return null;
                }
                // The header line balances the voucher and is the particular of every other line.
                foreach (VoucherLineItemCustomEntity line in lines)
                {
                    line.ParticularAccountId = headerAccountId;
                    line.SerialNumber++;
                }
                // The header line balances the voucher by carrying the sum of the lines on the
                // header side. Example: a receipt with credit lines of 300 and 200 gets a header
                // debit of 500 on the cash or bank account. Its particular is the first line's
                // account, and a loaded voucher reuses its saved header line id.
                lines.Insert(0, new VoucherLineItemCustomEntity
                {
                    Id = headerLineId != Guid.Empty ? headerLineId : Guid.NewGuid(),
                    AccountId = headerAccountId,
                    ParticularAccountId = lines[0].AccountId,
                    Amount = lines.Sum(s => s.Amount),
                    DrCr = HeaderSide.Value == Enums.AmountTypeEnum.Debit ? DebitText : CreditText,
                    SerialNumber = 1,
                    Narration = txtNarration.Text,
                    BusinessId = GlobalVariables.BusinessId,
                    YearId = GlobalVariables.YearId,
                    UserId = GlobalVariables.UserId,
                    VoucherBillAdjustments = new List<VoucherBillAdjustmentCustomEntity>(),
                    TaxAdvanceAdjustments = new List<AdvanceAdjustmentEntity>()
                });
            }
            else
            {
                // Example: Dr Rent 1000 with Cr Cash 600 and Cr Bank 400 passes, while Dr 1000
                // against Cr 900 shows the totals and stops the save.
                decimal debit = lines.Where(w => SideOf(w.DrCr) == Enums.AmountTypeEnum.Debit).Sum(s => s.Amount);
                decimal credit = lines.Where(w => SideOf(w.DrCr) == Enums.AmountTypeEnum.Credit).Sum(s => s.Amount);
                if (debit != credit || debit == 0)
                {
                    ShowMessage(gridLines, "Voucher", string.Format("Debit ({0}) and credit ({1}) totals must match.", debit.ToString(SettingVariables.Business.AmountFormat), credit.ToString(SettingVariables.Business.AmountFormat)), MessageBoxIcon.Error);
                    return null;
                }
                // The particular of a line is the first account on the other side.
                foreach (VoucherLineItemCustomEntity line in lines)
                {
                    // Example: with Dr Rent, Cr Cash and Cr Bank, Rent's particular is Cash, and
                    // both Cash and Bank get Rent.
                    VoucherLineItemCustomEntity other = lines.FirstOrDefault(f => SideOf(f.DrCr) != SideOf(line.DrCr));
                    line.ParticularAccountId = other != null ? other.AccountId : line.AccountId;
                }
            }
            return lines;
        }

        private void CalculateTotal()
        {
            decimal debit = 0, credit = 0;
            foreach (DataGridViewRow row in gridLines.Rows)
            {
                decimal amount;
                if (row.IsNewRow || !decimal.TryParse(Convert.ToString(row.Cells[colAmount.Index].Value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out amount))
                {
                    continue;
                }
                // In cash or bank mode every amount is added to the single total, because all the
                // lines share one side.
                if (!journalMode || SideOf(Convert.ToString(row.Cells[colDrCr.Index].Value, CultureInfo.InvariantCulture)) == Enums.AmountTypeEnum.Debit)
                {
                    debit += amount;
                }
                else
                {
                    credit += amount;
                }
            }
            // Without business settings the total is shown with two decimals.
            string format = SettingVariables.Business != null ? SettingVariables.Business.AmountFormat : "0.00";
            lblTotal.Text = journalMode
                ? string.Format("Debit: {0}   Credit: {1}", debit.ToString(format), credit.ToString(format))
                : string.Format("Total: {0}", debit.ToString(format));
        }

        #endregion

        #region Event handlers

        private void cboVoucherType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is checked against the list because the combo passes through -1 while it
            // is cleared and refilled.
            if (voucherTypes != null && cboVoucherType.SelectedIndex >= 0 && cboVoucherType.SelectedIndex < voucherTypes.Count)
            {
                SelectedVoucherTypeEnum = voucherTypes[cboVoucherType.SelectedIndex].VoucherTypeId;
                if (Id == null)
                {
                    // Only a new voucher is renumbered when its series changes.
                    SetNextNumber();
                }
            }
        }

        private void gridLines_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CalculateTotal();
        }

        private void gridLines_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }

        private void gridLines_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // A new journal line takes the side that balances the lines above it.
            decimal balance = 0;
            foreach (DataGridViewRow row in gridLines.Rows)
            {
                decimal amount;
                if (row.IsNewRow || !decimal.TryParse(Convert.ToString(row.Cells[colAmount.Index].Value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out amount))
                {
                    continue;
                }
                // Debits add to the balance and credits subtract from it. Example: Dr 1000 and Cr
                // 600 leave 400, so the new row is Credit; a balance of zero or below gives Debit.
                balance += SideOf(Convert.ToString(row.Cells[colDrCr.Index].Value, CultureInfo.InvariantCulture)) == Enums.AmountTypeEnum.Debit ? amount : -amount;
            }
            e.Row.Cells[colDrCr.Index].Value = balance > 0 ? CreditText : DebitText;
        }

        private void gridLines_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // An account no longer in the list shows blank instead of raising a dialog.
            e.ThrowException = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The finally block restores the button even when Save throws. Only an access refusal
            // is shown here; any other exception passes on to the caller.
            btnSave.SetWait();
            try
            {
                Save();
            }
            catch (UnauthorizedAccessException ex)
            {
                ShowMessage(this, "Voucher", ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                btnSave.WaitOver();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                // The form is told of a cancel, with the current id when a voucher is loaded or
                // saved and null otherwise.
                ControlCloseEvent(this, new WindowCloseEventArgs { Form = ParentForm as BaseWindow, Id = Id != null ? new IdValue { Id = Id } : null, Result = DialogResult.Cancel });
            }
        }

        #endregion
    }
}
