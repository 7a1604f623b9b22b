/*
 * Loads the sales voucher configuration through the configuration business layer and shows each
 * setting in custom text box controls, several of which are yes/no toggles. It also keeps
 * dependent inputs enabled or disabled to match those toggles. The constructor links each account
 * text box to its pop-up list view, hides those lists, and subscribes the toggle handlers. It then
 * starts the background worker, fills the formula type choices and finally calls LoadConfig.
 * LoadConfig copies the stored values into the controls, places each pop-up list beside its text
 * box, and builds the invoice layout list. It then re-applies the enable rules, so the first state
 * of the screen matches the loaded values rather than the designer defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.CommonEntities;
using RenneLia.ConfigEntities;
using RenneLia.BAL.BusinessBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.CoreControls.UserControls;

namespace InventoryControls.SalesControls
{
    public partial class ctlSalesConfig : InventoryControlBase
    {
        #region Events

        public event EventHandler<RenneLia.EventArguments.WindowCloseEventArgs> ControlCloseEvent;

        #endregion

        #region Delegates

        public event EventHandler<RenneLia.EventArguments.SaveEventArgs> SaveAccountEvent;

        #endregion

        /// <summary>
        /// Both business objects are built once in the constructor from the global user, business
        /// and year ids, so every read on this screen uses the context that was current when the
        /// control was created.
        /// </summary>
        private AccountOperationsBAL accountOperations;
        private ConfigManagerOperationsBAL configManagerOperationsBAL;

        ReadOnlyCollection<AccountEntity> lstSalesAccount;
        ReadOnlyCollection<AccountEntity> lstDiscountRoundOffChargeAccount;
        ReadOnlyCollection<AccountEntity> lstTaxAccount;
        
        /// <summary>
        /// Holds the result of the last GetSalesConfiguration call. It stays null when nothing is
        /// stored, and then the controls keep their designer and constructor defaults.
        /// </summary>
        SalesVoucherConfigurationEntity salesVoucherConfiguration;

        private System.ComponentModel.IContainer components;
        private ctlGistTextBox txtDefaultRoundOffAccount;
        private ctlGistTextBox txtDefaultDiscountAccount;
        private ctlGistTextBox txtDefaultSalesAccount;
        private ctlGistTextBox txtEnableSalesAccount;
        private GistListViewWithActionBar listviewRoundOff;
        private GistListViewWithActionBar listViewDiscount;
        private GistListViewWithActionBar listViewSales;
        private CloseButton closeButton1;
        private SaveButton saveButton1;
        private ctlGistTextBox txtEnabledCounterSales;
        private ctlGistTextBox txtShowTaxColumn;
        private ctlGistTextBox txtShowDiscountColumn;
        private ctlGistTextBox txtShowDoctor;
        private ctlGistTextBox txtInvoiceRdlcName;
        private GistListViewWithActionBar listviewInvoiceRdlcName;
        private ctlGistTextBox txtAdditionalProductDescription;
        private HintLabel hintLabel1;
        private ctlGistTextBox txtShowTax2Column;
        private ctlGistTextBox txtDefaultTax2Account;
        private HintLabel hintLabel2;
        private HintLabel hintLabel3;
        private GroupBox groupBox1;
        private GistListViewWithActionBar listviewTax2Account;
        private ctlGistTextBox txtBackCalculation;
        private HintLabel hintLabel4;
        private HintLabel hintLabel5;
        private ctlGistTextBox txtShowAddress;
        private ctlGistTextBox txtSkipDateInput;
        private HintLabel hintLabel6;
        private HintLabel hintLabel7;
        private ctlGistTextBox txtCantChangeSalesPrice;
        private ctlGistTextBox txtShowTax3Column;
        private ctlGistTextBox txtDefaultTax3Account;
        private BoldLabel boldLabel1;
        private BoldLabel boldLabel2;
        private GistListViewWithActionBar listviewTax3Account;
        private ctlGistTextBox txtFormulaType;
        private HintLabel hintLabel9;
        private ctlGistTextBox txtWeeklyOffDay1;
        private ctlGistTextBox txtWeeklyOffDay2;
        private GistListViewWithActionBar listviewWeeklyOffDay;
        private HintLabel hintLabel8;
        private ctlGistTextBox txtAutoRoundOff;
        private ctlGistTextBox txtFastProductSelection;
        private ctlGistTextBox txtPrintBalanceOnInvoice;
        private HintLabel hintLabel10;
        private HintLabel hintLabel11;
        private HintLabel hintLabel12;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private HintLabel hintLabel13;
        private HintLabel hintLabel14;
        private ctlGistTextBox txtEnableChargePerQty;
        private ctlGistTextBox txtChargePerQtyAccount;
        private HintLabel hintLabel15;
        private ctlGistTextBox txtEnableFixedCharge;
        private ctlGistTextBox txtFixChargeAccount;
        private GistListViewWithActionBar listViewChargePerQtyAccount;
        private GistListViewWithActionBar listViewFixChargeAccount;
        private ctlGistTextBox txtDiscount2AsAmount;
        private HintLabel hintLabel16;
        private HintLabel hintLabel17;
        private ctlGistTextBox txtAllowTaxRoundOff;
        private HintLabel hintLabel18;
        private HintLabel hintLabel19;
        private HintLabel hintLabel20;
        private HintLabel hintLabel21;
        private ctlGistTextBox txtDiscTaxOnTotalBill;
        private HintLabel hintLabel22;
        private ctlGistTextBox txtShowRefNumber;
        private ctlGistTextBox txtRefNumberCaption;
        private ctlGistTextBox txtPrintRefNumber;
        private HintLabel hintLabel23;
        private HintLabel hintLabel24;
        private ctlGistTextBox txtReplacement;

        public ctlSalesConfig()
        {
            // The designer controls must exist before anything below touches them, so
            // InitializeComponent has to run first.
            InitializeComponent();
            this.accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            
            this.configManagerOperationsBAL = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Each pairing tells the text box which list view to show as its pick list. The Tax2
            // and Tax3 lists are paired here but not hidden below, unlike the other pop-up lists.
            txtDefaultSalesAccount.ListviewControl = listViewSales;
            txtDefaultRoundOffAccount.ListviewControl = listviewRoundOff;
            txtDefaultDiscountAccount.ListviewControl = listViewDiscount;
            txtInvoiceRdlcName.ListviewControl = listviewInvoiceRdlcName;
            txtDefaultTax2Account.ListviewControl = listviewTax2Account;
            txtDefaultTax3Account.ListviewControl = listviewTax3Account;
            // These defaults for the reference number fields and the total-bill toggle are set
            // before LoadConfig. They remain only when no configuration is returned, because
            // LoadConfig overwrites all of them when one exists.
            txtPrintRefNumber.TextBoxBoolean = false;
            txtRefNumberCaption.Text = "Ref. Number";
            txtShowRefNumber.TextBoxBoolean = false;
            txtFixChargeAccount.ListviewControl = listViewFixChargeAccount;
            txtChargePerQtyAccount.ListviewControl = listViewChargePerQtyAccount; 
            listViewSales.Visible = false;
            listviewRoundOff.Visible = false;
            listViewDiscount.Visible = false;
            listviewInvoiceRdlcName.Visible = false;
            listViewFixChargeAccount.Visible = false;
            listViewChargePerQtyAccount.Visible = false;
            txtDiscTaxOnTotalBill.TextBoxBoolean = false;
            // Each dependent rule is hooked to both key preview and leave. The enabled state
            // therefore follows the toggle while the user types in it, and again when focus moves
            // away.
            txtDiscTaxOnTotalBill.OnLeave+= TxtDiscTaxOnTotalBill_OnLeave;
            txtDiscTaxOnTotalBill.OnKeyPreview += TxtDiscTaxOnTotalBill_OnKeyPreview;
            txtShowTax2Column.OnKeyPreview +=txtShowTax2Column_OnKeyPreview;
            txtShowTax2Column.OnLeave +=txtShowTax2Column_OnLeave;
            txtShowTax3Column.OnKeyPreview +=txtShowTax3Column_OnKeyPreview;
            txtShowTax3Column.OnLeave +=txtShowTax3Column_OnLeave;
            txtEnableChargePerQty.OnKeyPreview+=TxtEnableChargePerQty_OnKeyPreview;
            txtEnableChargePerQty.OnLeave +=TxtEnableChargePerQty_OnLeave;
            txtEnableFixedCharge.OnKeyPreview +=TxtEnableFixedCharge_OnKeyPreview;
            txtEnableFixedCharge.OnLeave += TxtEnableFixedCharge_OnLeave;
            txtShowRefNumber.OnKeyPreview +=TxtShowRefNumber_OnKeyPreview;
            txtShowRefNumber.OnLeave += TxtShowRefNumber_OnLeave;
            // The worker is started before the formula choices are filled and before LoadConfig
            // runs. Its work runs off the UI thread alongside the rest of the constructor.
            backgroundWorker1.RunWorkerAsync();
            // The valid entries are the enum members' numeric values as strings, one per member. A
            // member whose short value is 2 becomes the entry "2", so the box accepts numbers
            // rather than member names.
            txtFormulaType.ValidValue = new List<string>();
            foreach (var v in Enum.GetValues(typeof(Enums.SalesFormulaTypeEnum)).Cast<Enums.SalesFormulaTypeEnum>().Select(v => v).ToList())
            {
                txtFormulaType.ValidValue.Add(((short)v).ToString());
            }
            // Loading comes last so that the pairings, handlers and valid values above are all in
            // place when values are assigned and the enable rules are applied.
            LoadConfig();
        }

        private void TxtShowRefNumber_OnLeave(object sender, RenneLia.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            EnableRefNumberText();
        }

        private void TxtShowRefNumber_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            EnableRefNumberText();
        }

        private void TxtDiscTaxOnTotalBill_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            EnableDisableDiscountTax();
        }

        private void TxtDiscTaxOnTotalBill_OnLeave(object sender, RenneLia.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            EnableDisableDiscountTax();
        }

        /// <summary>
        /// Turning on tax and discount on the total bill disables both per-line column toggles and
        /// forces them to false. Turning it off only re-enables them and leaves them false, so
        /// earlier values are not restored. For example, ShowTaxColumn true with the total-bill
        /// toggle switched on becomes false and disabled, and it stays false when the total-bill
        /// toggle is switched off again.
        /// </summary>
        private void EnableDisableDiscountTax()
        {
            txtShowDiscountColumn.Enabled = !txtDiscTaxOnTotalBill.TextBoxBoolean;
            txtShowTaxColumn.Enabled = !txtDiscTaxOnTotalBill.TextBoxBoolean;
            if (txtDiscTaxOnTotalBill.TextBoxBoolean)
            {
                txtShowTaxColumn.TextBoxBoolean = false;
                txtShowDiscountColumn.TextBoxBoolean = false;
            }
        }

        private void TxtEnableFixedCharge_OnLeave(object sender, RenneLia.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            // Only the Enabled state follows the toggle. The account text and SelectedId already
            // in the box are kept when it is disabled.
            txtFixChargeAccount.Enabled = txtEnableFixedCharge.TextBoxBoolean;
        }

        private void TxtEnableFixedCharge_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            txtFixChargeAccount.Enabled = txtEnableFixedCharge.TextBoxBoolean;
        }

        private void TxtEnableChargePerQty_OnLeave(object sender, RenneLia.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            txtChargePerQtyAccount.Enabled = txtEnableChargePerQty.TextBoxBoolean;
        }

        private void TxtEnableChargePerQty_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // Same rule as for the fixed charge. Switching per-quantity charges off greys out the
            // account box without clearing its selection.
            txtChargePerQtyAccount.Enabled = txtEnableChargePerQty.TextBoxBoolean;
        }

        private void txtShowTax2Column_OnLeave(object sender, RenneLia.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            // The Tax2 and Tax3 account boxes follow their column toggles in the same way.
            // LoadConfig sets the same state directly from the stored ShowTax2Column and
            // ShowTax3Column values.
            txtDefaultTax2Account.Enabled = txtShowTax2Column.TextBoxBoolean;
        }

        private void txtShowTax2Column_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            txtDefaultTax2Account.Enabled = txtShowTax2Column.TextBoxBoolean;
        }
        
        private void txtShowTax3Column_OnLeave(object sender, RenneLia.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            txtDefaultTax3Account.Enabled = txtShowTax3Column.TextBoxBoolean;
        }

        private void txtShowTax3Column_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            txtDefaultTax3Account.Enabled = txtShowTax3Column.TextBoxBoolean;
        }
        
        private void LoadConfig()
        {
            // When nothing comes back, the whole block below is skipped. Positioning, list binding
            // and the enable rules further down still run on the default values.
            salesVoucherConfiguration = configManagerOperationsBAL.GetSalesConfiguration();
            if (salesVoucherConfiguration != null)
            {
                txtEnableSalesAccount.TextBoxBoolean = salesVoucherConfiguration.EnableSalesAccountSelection;
                txtDefaultDiscountAccount.Text = salesVoucherConfiguration.DefaultDiscountAccountName;
                txtDefaultDiscountAccount.SelectedId = salesVoucherConfiguration.DefaultDiscountAccountId;
                txtDefaultSalesAccount.Text = salesVoucherConfiguration.DefaultSalesAccountName;
                txtDefaultSalesAccount.SelectedId = salesVoucherConfiguration.DefaultSalesAccountId;
                txtDefaultRoundOffAccount.Text = salesVoucherConfiguration.DefaultRoundOffAccountName;
                txtDefaultRoundOffAccount.SelectedId = salesVoucherConfiguration.DefaultRoundOffAccountId;
                // Nullable stored flags are read with ?? false, so a missing value shows as off.
                // Plain bool flags are copied directly.
                txtEnabledCounterSales.TextBoxBoolean = salesVoucherConfiguration.CounterWiseSales ?? false;
                txtSkipDateInput.TextBoxBoolean = salesVoucherConfiguration.SkipDateInput ?? false;
                txtCantChangeSalesPrice.TextBoxBoolean = salesVoucherConfiguration.CantChangeSalePrice ?? false;

                txtShowTaxColumn.TextBoxBoolean = salesVoucherConfiguration.ShowTaxColumn;
                txtShowDiscountColumn.TextBoxBoolean = salesVoucherConfiguration.ShowDiscountColumn;
                txtShowDoctor.TextBoxBoolean = salesVoucherConfiguration.ShowDoctor;

                txtInvoiceRdlcName.Text = salesVoucherConfiguration.InvoiceRdlcName;
                // The invoice layout uses its file name as both display text and SelectedId, which
                // matches the list items built in BindInvoiceRdlcName, where Text and Tag are the
                // same string.
                txtInvoiceRdlcName.SelectedId = salesVoucherConfiguration.InvoiceRdlcName;

                txtAdditionalProductDescription.TextBoxBoolean = salesVoucherConfiguration.AdditionalDescriptionForProduct ?? false;
               
                txtShowTax2Column.TextBoxBoolean = salesVoucherConfiguration.ShowTax2Column ?? false;
                txtShowTax3Column.TextBoxBoolean = salesVoucherConfiguration.ShowTax3Column ?? false;
                // A stored formula type of 0 is shown as 1, and any other value is shown
                // unchanged. A stored 0 appears as 1, and a stored 3 appears as 3.
                txtFormulaType.TextBoxDecimal = salesVoucherConfiguration.FormulaType == 0 ? (short)1 : salesVoucherConfiguration.FormulaType;
                txtWeeklyOffDay1.Text = salesVoucherConfiguration.WeeklyOffDay1;
                txtWeeklyOffDay2.Text =salesVoucherConfiguration.WeeklyOffDay2;
                txtAutoRoundOff.TextBoxBoolean =salesVoucherConfiguration.AutoRoundOff;
                txtAllowTaxRoundOff.TextBoxBoolean = salesVoucherConfiguration.AllowTaxRoundOff;
                txtPrintBalanceOnInvoice.TextBoxBoolean = salesVoucherConfiguration.PrintBalanceOnInvoice;
                txtFastProductSelection.TextBoxBoolean = salesVoucherConfiguration.FastProductSelection;
                txtDiscount2AsAmount.TextBoxBoolean = salesVoucherConfiguration.EnableDiscount2AsAmount;
                txtDiscTaxOnTotalBill.TextBoxBoolean = salesVoucherConfiguration.TaxDiscOnTotalBill;
                txtPrintRefNumber.TextBoxBoolean = salesVoucherConfiguration.PrintRefNumber;
                txtRefNumberCaption.Text = salesVoucherConfiguration.RefNumberCaption;
                txtShowRefNumber.TextBoxBoolean = salesVoucherConfiguration.EnableRefNumber;
                
                // The Tax2 and Tax3 accounts are assigned only when a stored id exists. Without
                // one, the boxes keep whatever text and id they already had.
                if (salesVoucherConfiguration.DefaultTax2AccountId != null)
                {
                    txtDefaultTax2Account.SelectedId = salesVoucherConfiguration.DefaultTax2AccountId;
                    txtDefaultTax2Account.Text = salesVoucherConfiguration.Tax2AccountName;
                }

                if (salesVoucherConfiguration.DefaultTax3AccountId != null)
                {
                    txtDefaultTax3Account.SelectedId = salesVoucherConfiguration.DefaultTax3AccountId;
                    txtDefaultTax3Account.Text = salesVoucherConfiguration.Tax3AccountName;
                }

                // Enabled is set from the stored flags instead of waiting for a leave or key
                // event. This way a freshly loaded screen already shows the Tax2 and Tax3 account
                // boxes greyed out when those columns are off.
                txtDefaultTax2Account.Enabled = salesVoucherConfiguration.ShowTax2Column ?? false;
                txtDefaultTax3Account.Enabled = salesVoucherConfiguration.ShowTax3Column ?? false;
                txtBackCalculation.TextBoxBoolean = salesVoucherConfiguration.BackCalculation ?? false;
                txtShowAddress.TextBoxBoolean = salesVoucherConfiguration.ShowAddress ?? false;
                txtEnableChargePerQty.TextBoxBoolean = salesVoucherConfiguration.EnableItemChargePerQty;
                txtEnableFixedCharge.TextBoxBoolean = salesVoucherConfiguration.EnableItemChargeFixAmount;
                // The charge account boxes get the same treatment: they are enabled straight from
                // the stored flags, and the name and id are filled even when the box ends up
                // disabled.
                txtFixChargeAccount.Enabled = salesVoucherConfiguration.EnableItemChargeFixAmount;
                txtChargePerQtyAccount.Enabled = salesVoucherConfiguration.EnableItemChargePerQty;
                txtFixChargeAccount.Text = salesVoucherConfiguration.ItemChargeFixAmountAccountName;
                txtChargePerQtyAccount.Text = salesVoucherConfiguration.ItemChargePerQtyAccountName;
                txtFixChargeAccount.SelectedId = salesVoucherConfiguration.ItemChargeFixAmountAccountId;
                txtChargePerQtyAccount.SelectedId = salesVoucherConfiguration.ItemChargePerQtyAccountId;
            }

            // Each pop-up list is placed at the top edge of its text box and immediately to its
            // right. A box at Left 120 with Width 200 puts its list at Left 320 on the same Top.
            // This runs outside the null check, so the lists are placed even when no configuration
            // was loaded.
            listViewDiscount.Top = txtDefaultDiscountAccount.Top;
            listViewDiscount.Left = txtDefaultDiscountAccount.Left + txtDefaultDiscountAccount.Width;

            listViewSales.Top = txtDefaultSalesAccount.Top;
            listViewSales.Left = txtDefaultSalesAccount.Left + txtDefaultSalesAccount.Width;

            listviewRoundOff.Top = txtDefaultRoundOffAccount.Top;
            listviewRoundOff.Left = txtDefaultRoundOffAccount.Left + txtDefaultRoundOffAccount.Width;

            listviewTax2Account.Top = txtDefaultTax2Account.Top;
            listviewTax2Account.Left = txtDefaultTax2Account.Left + txtDefaultTax2Account.Width;

            listviewTax3Account.Top = txtDefaultTax3Account.Top;
            listviewTax3Account.Left = txtDefaultTax3Account.Left + txtDefaultTax3Account.Width;

            listViewFixChargeAccount.Top = txtFixChargeAccount.Top;
            listViewFixChargeAccount.Left = txtFixChargeAccount.Left + txtFixChargeAccount.Width;

            listViewChargePerQtyAccount.Top = txtChargePerQtyAccount.Top;
            listViewChargePerQtyAccount.Left = txtChargePerQtyAccount.Left + txtChargePerQtyAccount.Width;

            listviewInvoiceRdlcName.Top = txtInvoiceRdlcName.Top;
            listviewInvoiceRdlcName.Left = txtInvoiceRdlcName.Left + txtInvoiceRdlcName.Width;

            txtWeeklyOffDay1.BindDays(true);
            txtWeeklyOffDay2.BindDays(true);
            
            // The invoice list is built after the stored layout name has been put in the text box,
            // so the box shows the saved choice and the list supplies the alternatives.
            BindInvoiceRdlcName();
            // These rules run last because they read toggles that were just loaded. When the
            // stored TaxDiscOnTotalBill is true, this call clears the ShowTaxColumn and
            // ShowDiscountColumn values loaded a few lines above.
            EnableDisableDiscountTax();
            EnableRefNumberText();
        }

        void BindInvoiceRdlcName()
        {
            // The list gets no header, a fixed height of 500 and one column 20 pixels narrower
            // than the list itself. For example, a 300-wide list gets a 280-wide column.
            listviewInvoiceRdlcName.HeaderStyle = ColumnHeaderStyle.None;
            listviewInvoiceRdlcName.Height = 500;
            txtInvoiceRdlcName.DoNotClearListViewItems = true;
            txtInvoiceRdlcName.ListviewOnFocus = true;
            txtInvoiceRdlcName.ShowListviewActualSize = true;
            // Columns and items are cleared first, so calling this again rebuilds the list instead
            // of adding duplicate entries.
            listviewInvoiceRdlcName.Columns.Clear();
            listviewInvoiceRdlcName.Items.Clear();
            listviewInvoiceRdlcName.Columns.Add("Invoice Type", listviewInvoiceRdlcName.Width - 20);

            // Every item uses the same string for Text and Tag, so the name the user sees is also
            // the value stored as the selected layout.
            ListViewItem item = new ListViewItem() { Text = "Default Invoice", Tag = "Default Invoice" };
            listviewInvoiceRdlcName.Items.Add(item);

            item = new ListViewItem() { Text = "Commercial_Invoice_With_Shipping.rdlc", Tag = "Commercial_Invoice_With_Shipping.rdlc" };
            listviewInvoiceRdlcName.Items.Add(item);

            item = new ListViewItem() { Text = "Commercial_Invoice.rdlc", Tag = "Commercial_Invoice.rdlc" };
            listviewInvoiceRdlcName.Items.Add(item);

            item = new ListViewItem() { Text = "Half_Page_Invoice.rdlc", Tag = "Half_Page_Invoice.rdlc" };
            listviewInvoiceRdlcName.Items.Add(item);

            item = new ListViewItem() { Text = "Economic_Print.rdlc", Tag = "Economic_Print.rdlc" };
            listviewInvoiceRdlcName.Items.Add(item);

            item = new ListViewItem() { Text = "Invoice_3_Inch.rdlc", Tag = "Invoice_3_Inch.rdlc" };
            listviewInvoiceRdlcName.Items.Add(item);

            // The batch setting chooses between two sets of layouts. When batches are allowed,
            // three batch layouts are added; otherwise two non-batch layouts are added. With the
            // six fixed entries above and the custom entry below, the list holds ten items with
            // batches and nine without.
            if (RenneLia.Common.Settings.SettingVariables.Product.IsBatchAllowed)
            {
                item = new ListViewItem() { Text = "Half_Page_Batch_Invoice.rdlc", Tag = "Half_Page_Batch_Invoice.rdlc" };
                listviewInvoiceRdlcName.Items.Add(item);

                item = new ListViewItem() { Text = "Half_Page_Batch_WithoutTax.rdlc", Tag = "Half_Page_Batch_WithoutTax.rdlc" };
                listviewInvoiceRdlcName.Items.Add(item);

                item = new ListViewItem() { Text = "Invoice_Batch_TearSlip.rdlc", Tag = "Invoice_Batch_TearSlip.rdlc" };
                listviewInvoiceRdlcName.Items.Add(item);
            }
            else
            {
                item = new ListViewItem() { Text = "Half_Page_WithoutTax.rdlc", Tag = "Half_Page_WithoutTax.rdlc" };
                listviewInvoiceRdlcName.Items.Add(item);

                item = new ListViewItem() { Text = "Invoice_TearSlip.rdlc", Tag = "Invoice_TearSlip.rdlc" };
                listviewInvoiceRdlcName.Items.Add(item);
            }

            // The custom invoice file name from system settings is always appended as the last
            // entry, whichever branch ran above.
            item = new ListViewItem() { Text = RenneLia.Common.Settings.SettingVariables.SystemSettings.CustomSalesInvoiceFileName, Tag = RenneLia.Common.Settings.SettingVariables.SystemSettings.CustomSalesInvoiceFileName };
            listviewInvoiceRdlcName.Items.Add(item);

        }
    }
}
