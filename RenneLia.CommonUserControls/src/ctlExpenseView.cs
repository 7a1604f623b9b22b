// The read-only list of the bill's expenses shown under the totals of the sales and purchase
// screens: account, added or less, amount and tax.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.CommonUserControls
{
    public class ctlExpenseView : UserControl
    {
        private IContainer components;

        public ctlExpenseView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the expenses (none for null); deducted ones are shown negative.
        /// </summary>
        public void BindExpenses(List<PurchaseSalesExpenceEntity> expenses)
        {
            // Clearing first makes each call replace the rows rather than add to them, so passing
            // null leaves the list empty.
            listViewExpenses.Items.Clear();
            if (expenses == null)
                return;

            foreach (PurchaseSalesExpenceEntity expense in expenses)
            {
                // The row's Tag keeps the expense Id next to the displayed account name.
                ListViewItem item = new ListViewItem(expense.AccountName) { Tag = expense.Id };
                // Deducted expenses are negated before formatting. For example, an IsLess expense
                // of 50 shows as -50 in the business AmountFormat.
                item.SubItems.Add((expense.IsLess ? -expense.Amount : expense.Amount).ToString(SettingVariables.Business.AmountFormat));
                // A zero tax leaves the cell blank instead of showing a formatted zero. A non-zero
                // tax follows the amount's sign, so an IsLess tax of 9 shows as -9.
                item.SubItems.Add(expense.TaxAmount == 0 ? string.Empty : (expense.IsLess ? -expense.TaxAmount : expense.TaxAmount).ToString(SettingVariables.Business.AmountFormat));
                listViewExpenses.Items.Add(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listViewExpenses = new RenneLia.CustomControls.GistListView();
            this.columnExpense = new System.Windows.Forms.ColumnHeader();
            this.columnAmount = new System.Windows.Forms.ColumnHeader();
            this.columnTax = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewExpenses
            // 
            this.listViewExpenses.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewExpenses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnExpense,
            this.columnAmount,
            this.columnTax});
            this.listViewExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewExpenses.Location = new System.Drawing.Point(0, 0);
            this.listViewExpenses.Name = "listViewExpenses";
            this.listViewExpenses.Size = new System.Drawing.Size(300, 100);
            this.listViewExpenses.TabIndex = 0;
            this.listViewExpenses.TabStop = false;
            this.listViewExpenses.UseCompatibleStateImageBehavior = false;
            this.listViewExpenses.View = System.Windows.Forms.View.Details;
            // 
            // columnExpense
            // 
            this.columnExpense.Text = "Expense";
            this.columnExpense.Width = 150;
            // 
            // columnAmount
            // 
            this.columnAmount.Text = "Amount";
            this.columnAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnAmount.Width = 75;
            // 
            // columnTax
            // 
            this.columnTax.Text = "Tax";
            this.columnTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnTax.Width = 60;
            // 
            // ctlExpenseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewExpenses);
            this.Name = "ctlExpenseView";
            this.Size = new System.Drawing.Size(300, 100);
            this.ResumeLayout(false);
        }

        private GistListView listViewExpenses;
        private ColumnHeader columnExpense;
        private ColumnHeader columnAmount;
        private ColumnHeader columnTax;
    }
}
