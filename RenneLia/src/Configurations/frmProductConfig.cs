/*
 * Product configuration screen. On load it fills a hidden list of rate methods and reads the
 * stored product configuration into yes/no text boxes. It then enables or disables the dependent
 * inputs according to the batch, size and color switches. Save runs two validation passes and
 * hands every value to ConfigManagerOperationsBAL in one call. It then calls
 * frmMainEntryMenu.LoadAllConfigurations and closes the window. The rate method box keeps the
 * chosen enum as a short in SelectedId and shows its name with underscores replaced by spaces.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Menu;
using RenneLia.BAL.BusinessBAL;

namespace RenneLia.Configurations
{
    public partial class frmProductConfig : RenneLia.BaseDialogs.BaseEntryForm
    {
        /// <summary>
        /// Drop-down list for txtRateMethod; created hidden in the constructor and filled and
        /// linked in BindRateMethod on load.
        /// </summary>
        GistListViewWithActionBar listviewProductRateMethod;

        public frmProductConfig()
        {
            InitializeComponent();

            HideShortKeyActions = true;

            // Starts invisible and without a header row; txtRateMethod brings it up on focus once
            // BindRateMethod sets ListviewOnFocus.
            listviewProductRateMethod = new GistListViewWithActionBar()
            {
                Visible = false,
                Width = 200,
                HeaderStyle = ColumnHeaderStyle.None
            };

            Controls.Add(listviewProductRateMethod);

            // The dependent controls are re-evaluated when the batch switch loses focus or Enter
            // is pressed in it, so they follow its value straight away.
            txtBatchAllowed.OnLeave += txtBatchAllowed_OnLeave;
            txtBatchAllowed.OnKeyPreview += txtBatchAllowed_OnKeyPreview;
        }

        void txtBatchAllowed_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                EnableDisableControl();
            }
        }

        void txtBatchAllowed_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            EnableDisableControl();
        }

        /// <summary>
        /// Enables or disables the control.
        /// </summary>
        void EnableDisableControl()
        {
            // The expiry panel (expiry date, batch caption, expired warning) is usable only when
            // batches are on, and serial number only when they are off. Rate method is usable only
            // when batch, size and color are all off. Example: batch No and size Yes gives the
            // expiry panel disabled, serial number enabled and rate method disabled.
            pnlExpiry.Enabled = txtBatchAllowed.TextBoxBoolean;
            txtEnableSerialNumber.Enabled = !txtBatchAllowed.TextBoxBoolean;
            txtRateMethod.Enabled = !txtBatchAllowed.TextBoxBoolean && !txtAllowSize.TextBoxBoolean && !txtAllowColor.TextBoxBoolean;

            // Turning batches off also forces expiry date and the expired-product warning to No,
            // so save cannot send Yes for settings the user can no longer reach; the batch caption
            // keeps its text.
            if (txtBatchAllowed.TextBoxBoolean == false)
            {
                txtAllowExpiryDate.TextBoxBoolean = txtBatchAllowed.TextBoxBoolean;
                txtWarnOnExpiredProduct.TextBoxBoolean = txtBatchAllowed.TextBoxBoolean;
            }
        }


        /// <summary>
        /// Handles the FormClosed event of the frmProductConfig control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void frmProductConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to WindowManager under the ProductConfigurations key.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductConfigurations);
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the product config.
        /// </summary>
        private void LoadProductConfig()
        {
            // Reads the configuration for the user, business and year held in GlobalVariables; on
            // null every control keeps its designer default.
            ProductConfigurationEntity productConfigurationEntity =
                new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                    GetProductConfigurations();

            if (productConfigurationEntity != null)
            {
                txtBatchAllowed.TextBoxBoolean = productConfigurationEntity.BatchAllowed;
                txtAllowExpiryDate.TextBoxBoolean = productConfigurationEntity.ExpiryDateAllowed;
                txtAllowColor.TextBoxBoolean = productConfigurationEntity.ColorAllowed;
                txtAllowSize.TextBoxBoolean = productConfigurationEntity.SizeAllowed;
                txtBatchCaption.Text = productConfigurationEntity.BatchCaption;
                txtWarnOnExpiredProduct.TextBoxBoolean = productConfigurationEntity.WarnOnExpireSalesPurchase;
                txtSearchByPcode.TextBoxBoolean = productConfigurationEntity.SearchByProductCode;
                txtAllowDeal.TextBoxBoolean = productConfigurationEntity.AllowDeal;
                txtShowMfd.TextBoxBoolean = productConfigurationEntity.ShowMfd;
                txtWarrantyDate.TextBoxBoolean = productConfigurationEntity.ShowWarranty;
                txtAllowNegativeStock.TextBoxBoolean = productConfigurationEntity.AllowNegativeStock;
                // These flags are nullable; a missing value is shown as No.
                txtMultipleSalesRate.TextBoxBoolean = productConfigurationEntity.MultipleSalesRate.HasValue ? productConfigurationEntity.MultipleSalesRate.Value : false;
                txtAllowMultipleAlias.TextBoxBoolean = productConfigurationEntity.AllowMultipleAlias.HasValue ? productConfigurationEntity.AllowMultipleAlias.Value : false;
                txtShowMinStock.TextBoxBoolean = productConfigurationEntity.ShowMinimumQuantity.HasValue ? productConfigurationEntity.ShowMinimumQuantity.Value : false;
                txtShowPurSales.TextBoxBoolean = productConfigurationEntity.ShowAllowPurSales.HasValue ? productConfigurationEntity.ShowAllowPurSales.Value : false;
                txtShowReOrderLevel.TextBoxBoolean = productConfigurationEntity.ShowReOrderLevel.HasValue ? productConfigurationEntity.ShowReOrderLevel.Value : false;
                txtUnitConversion.TextBoxBoolean = productConfigurationEntity.ShowUnitConversation.HasValue ? productConfigurationEntity.ShowUnitConversation.Value : false;
                txtBuyerWiseProductDiscount.TextBoxBoolean = productConfigurationEntity.BuyerWiseProductDiscount;
                // SelectedId holds the numeric rate method that save parses back. Text shows the
                // enum member's name, so a member named A_B would appear as "A B", the same text
                // the list rows use.
                txtRateMethod.SelectedId = productConfigurationEntity.ProductRateSelectionMethod;
                txtEnablePTR.TextBoxBoolean = productConfigurationEntity.EnablePTR;
                txtEnableSerialNumber.TextBoxBoolean = productConfigurationEntity.EnableSerialNumber;

                txtRateMethod.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(Convert.ToString((ProductRateMethodEnum)productConfigurationEntity.ProductRateSelectionMethod));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Two validation passes, first with null and then scoped to pnlMain; if either
                // fails, nothing is saved.
                if (!ValidateInput(null, false))
                {
                    return;
                }

                if (!ValidateInput(pnlMain, false))
                {
                    return;
                }

                // Most arguments are bools, so a change in their order still compiles; it must
                // match SaveProductConfigurations' parameter list exactly. The rate method is sent
                // as a short parsed from SelectedId's string form; a null or non-numeric
                // SelectedId throws and ends in the catch below.
                new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                    SaveProductConfigurations(txtBatchAllowed.TextBoxBoolean, txtAllowExpiryDate.TextBoxBoolean, txtAllowColor.TextBoxBoolean, txtAllowSize.TextBoxBoolean, txtBatchCaption.Text, txtWarnOnExpiredProduct.TextBoxBoolean, txtSearchByPcode.TextBoxBoolean, txtAllowDeal.TextBoxBoolean, txtShowMfd.TextBoxBoolean, txtWarrantyDate.TextBoxBoolean, txtAllowNegativeStock.TextBoxBoolean, txtMultipleSalesRate.TextBoxBoolean, txtAllowMultipleAlias.TextBoxBoolean, txtShowMinStock.TextBoxBoolean, txtShowReOrderLevel.TextBoxBoolean, txtShowPurSales.TextBoxBoolean, txtUnitConversion.TextBoxBoolean, txtBuyerWiseProductDiscount.TextBoxBoolean, short.Parse(txtRateMethod.SelectedId.ToString()), txtEnablePTR.TextBoxBoolean, txtEnableSerialNumber.TextBoxBoolean);

                // DialogResult is set to OK before Close so the caller can tell that a save
                // happened.
                this.DialogResult = DialogResult.OK;
                frmMainEntryMenu.LoadAllConfigurations();
                Close();
            }
            catch (Exception)
            {
                // Any exception from parsing or saving ends here; the form stays open with the
                // entered values intact.
                ShowMessage(btnSave, GistResource.ErrorTitle,
                            string.Format(GistResource.ErrorInSave, "Product Configurations"),
                            MessageBoxIcon.Error);
            }
        }
             
        private void frmProductConfig_Load(object sender, EventArgs e)
        {
            // The list is bound first so the rate method box has its rows. The load comes before
            // EnableDisableControl because the enable rules read the loaded switch values.
            BindRateMethod();
            LoadProductConfig();
            EnableDisableControl();
        }

        private void BindRateMethod()
        {
            txtRateMethod.ListviewControl = listviewProductRateMethod;
            // Placed at the right edge of txtRateMethod, level with its top, and brought to front
            // so other controls do not cover it.
            listviewProductRateMethod.Left = txtRateMethod.Left + txtRateMethod.Width;
            listviewProductRateMethod.Top = txtRateMethod.Top;
            listviewProductRateMethod.BringToFront();
            txtRateMethod.ListviewOnFocus = true;
            txtRateMethod.DoNotClearListViewItems = true;
            txtRateMethod.ShowListviewActualSize = true;
            // Items and columns are cleared before filling so a repeated call does not duplicate
            // rows. The single column is 20 narrower than the list, so with the width of 200 it is
            // 180.
            listviewProductRateMethod.Items.Clear();
            listviewProductRateMethod.Columns.Clear();
            listviewProductRateMethod.Columns.Add("Rate Method", listviewProductRateMethod.Width - 20);

            foreach (ProductRateMethodEnum method in Enum.GetValues(typeof(ProductRateMethodEnum)).Cast<ProductRateMethodEnum>())
            {
                // Tag stores the enum as a short, the same type save parses from SelectedId. The
                // text uses the same underscore replacement as LoadProductConfig, so a loaded
                // value matches a row.
                ListViewItem item = new ListViewItem()
                {
                    Tag = (short)method,
                    Text = DataTypeConversion.ReplaceUnderScoreWithSpace(method.ToString())
                };

                listviewProductRateMethod.Items.Add(item);
            }
        }
    }
}
