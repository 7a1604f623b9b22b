/*
 * Edits each customer's buyer type and discount percentage, with every saved customer listed below
 * the inputs. Selecting a row copies its entity, kept in the item's Tag, back into the inputs.
 * Save sends the inputs through BuyerDiscountOperationsBAL, clears the customer and discount, and
 * reloads the list. The customer list, buyer types and saved discounts are all loaded in the
 * constructor, and only when a business is set.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.SalesControls
{
    /// <summary>
    /// The sales discount and buyer type (which sales rate applies) of each customer. Saving a
    /// customer again replaces the saved values.
    /// </summary>
    public partial class ctlBuyerWiseDiscount : InventoryControlBase
    {
        /// <summary>
        /// Raised by Close.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> CloseFormEvent;

        public ctlBuyerWiseDiscount()
        {
            InitializeComponent();
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                txtBuyer.BindAccount(new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                    .GetAccountsStartWith(RenneLia.Enums.AccountTypeEnum.Customer, string.Empty), false, false, false);
                // The display and value members are set before the data source, so the combo shows
                // BuyerType and SelectedValue holds TypeId. Both the selection handler and Save
                // rely on that.
                cmbBuyerType.DisplayMember = "BuyerType";
                cmbBuyerType.ValueMember = "TypeId";
                cmbBuyerType.DataSource = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetBuyerTypes();
                BindDiscountList();
            }
        }

        private BuyerDiscountOperationsBAL CreateDiscountOperations()
        {
            return new BuyerDiscountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        private void BindDiscountList()
        {
            lvDiscounts.Items.Clear();
            foreach (BuyerDiscountEntity discount in CreateDiscountOperations().List())
            {
                var item = new ListViewItem(discount.AccountName) { Tag = discount };
                item.SubItems.Add(discount.BuyerTypeName);
                // A missing discount shows as a blank cell; any other shows with two decimals, for
                // example 7.5 as 7.50.
                item.SubItems.Add(discount.Discount.HasValue ? discount.Discount.Value.ToString("0.00") : string.Empty);
                lvDiscounts.Items.Add(item);
            }
        }

        private void lvDiscounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvDiscounts.SelectedItems.Count == 0)
            {
                return;
            }
            var discount = (BuyerDiscountEntity)lvDiscounts.SelectedItems[0].Tag;
            txtBuyer.SelectedId = discount.AccountId;
            txtBuyer.Text = discount.AccountName;
            cmbBuyerType.SelectedValue = discount.BuyerTypeId;
            // NumericUpDown throws when Value is above Maximum, so a stored 120 is shown as 100. A
            // missing discount shows as 0.
            nudDiscount.Value = Math.Min(nudDiscount.Maximum, discount.Discount ?? 0);
        }

        /// <summary>
        /// Because of new, this runs only when called through this type, and it moves focus to the
        /// customer box.
        /// </summary>
        public new void Focus()
        {
            txtBuyer.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Guid buyerId;
            if (txtBuyer.SelectedId == null || !Guid.TryParse(txtBuyer.SelectedId.ToString(), out buyerId) || buyerId == Guid.Empty)
            {
                ShowMessage(txtBuyer, GistResource.ErrorTitle, "Select the customer.", MessageBoxIcon.Warning);
                return;
            }
            BeforeMasterSave();
            CreateDiscountOperations().Add(new BuyerDiscountEntity
            {
                AccountId = buyerId,
                BusinessId = GlobalVariables.BusinessId,
                BuyerTypeId = cmbBuyerType.SelectedValue is short ? (short)cmbBuyerType.SelectedValue : (short)RenneLia.Enums.BuyerTypeEnum.Retailer,
                Discount = nudDiscount.Value
            });
            // The buyer type is left as it was, so the next customer starts with the same type.
            txtBuyer.Text = string.Empty;
            txtBuyer.SelectedId = null;
            nudDiscount.Value = 0;
            BindDiscountList();
            txtBuyer.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // With no subscriber, Close does nothing.
            if (CloseFormEvent != null)
            {
                CloseFormEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
