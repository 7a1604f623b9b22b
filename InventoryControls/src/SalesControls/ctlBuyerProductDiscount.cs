/*
 * Lets the user pick a customer and a level (groups or products), load that customer's saved
 * discounts into a grid, edit the Discount % column and save them through
 * BuyerDiscountOperationsBAL. Show must run before Save. Show records the customer and level in
 * fields, and Save uses those rather than the current textbox and radio buttons, so changing them
 * after Show has no effect until Show is clicked again. The grid is bound to the same entity list
 * that Save sends, so grid edits reach the save through that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.SalesControls
{
    /// <summary>
    /// A customer's discount on each product group or on each product. A product's own discount
    /// is used before its group's when a sale is entered.
    /// </summary>
    public partial class ctlBuyerProductDiscount : InventoryControlBase
    {
        /// <summary>
        /// Raised by Close.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> CloseFormEvent;

        private List<BuyerProductDiscountEntity> discounts = new List<BuyerProductDiscountEntity>();
        /// <summary>
        /// Guid.Empty means nothing has been shown since construction or ClearInput, and in that
        /// state Save refuses to run.
        /// </summary>
        private Guid boundBuyerId;
        private bool boundGroupOnly;

        public ctlBuyerProductDiscount()
        {
            InitializeComponent();
            // Only the four columns built in the designer are shown; no column is generated from
            // the entity's properties.
            dgvDiscounts.AutoGenerateColumns = false;
            rbGroupLevel.Checked = true;
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                txtBuyer.BindAccount(new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                    .GetAccountsStartWith(RenneLia.Enums.AccountTypeEnum.Customer, string.Empty), false, false, false);
            }
        }

        private BuyerDiscountOperationsBAL CreateDiscountOperations()
        {
            return new BuyerDiscountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        public override void ClearInput()
        {
            txtBuyer.Text = string.Empty;
            txtBuyer.SelectedId = null;
            boundBuyerId = Guid.Empty;
            discounts = new List<BuyerProductDiscountEntity>();
            dgvDiscounts.DataSource = null;
        }

        public new void Focus()
        {
            txtBuyer.Focus();
        }

        /// <summary>
        /// Shows the groups (or product batches) with the customer's saved discount.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            Guid buyerId;
            // SelectedId is read through ToString, so it is accepted whether it holds a Guid or
            // its string form. An unselected or empty id stops here.
            if (txtBuyer.SelectedId == null || !Guid.TryParse(txtBuyer.SelectedId.ToString(), out buyerId) || buyerId == Guid.Empty)
            {
                ShowMessage(txtBuyer, GistResource.ErrorTitle, "Select the customer.", MessageBoxIcon.Warning);
                return;
            }
            boundBuyerId = buyerId;
            boundGroupOnly = rbGroupLevel.Checked;
            discounts = CreateDiscountOperations().GetBuyerProductDiscounts(boundGroupOnly, buyerId);
            // In group mode the product and batch columns are hidden, leaving only group and
            // discount.
            colProductName.Visible = !boundGroupOnly;
            colBatchNumber.Visible = !boundGroupOnly;
            dgvDiscounts.DataSource = new BindingSource { DataSource = discounts };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (boundBuyerId == Guid.Empty)
            {
                ShowMessage(txtBuyer, GistResource.ErrorTitle, "Select the customer and show the discounts first.", MessageBoxIcon.Warning);
                return;
            }
            // Commits a cell that is still being edited, so its value is in the entity before the
            // list is read.
            dgvDiscounts.EndEdit();
            BeforeMasterSave();
            // A product is listed once per batch; its discount is saved once, from the last
            // batch row that carries one.
            List<BuyerProductDiscountEntity> lines = boundGroupOnly
                ? discounts
                : discounts.GroupBy(g => g.ProductId)
                    .Select(s => s.LastOrDefault(l => l.DiscountPercentage.HasValue) ?? s.First()).ToList();
            // Example in product mode: a product shown with batches B1 at 5, B2 empty and B3 at 8
            // is saved once, with 8. If none of its batches has a discount, its first row is sent
            // with none.
            CreateDiscountOperations().SaveBuyerDiscount(boundBuyerId, boundGroupOnly, lines);
            ShowMessage(btnSave, GistResource.SuccessTitle, string.Format(GistResource.SuccessMsg, "Save"), MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseFormEvent != null)
            {
                CloseFormEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
