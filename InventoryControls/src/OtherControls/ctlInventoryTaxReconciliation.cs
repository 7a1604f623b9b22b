/*
 * Lists tax-bearing vouchers of one chosen kind in a checkbox tree so the user can mark them
 * reconciled or unreconciled against a reconcile date. Load asks the matching business-layer class
 * for entries, keeps those whose reconcile flag matches the Filter Type choice, and adds one
 * top-level node per voucher with its entity in the Tag. Selecting a voucher node fetches its
 * HSN-level tax lines once and adds them as untagged children. Save walks the top-level nodes,
 * sends an update for each whose tick differs from its loaded state, and reports how many were
 * sent.
 */
using System;
using RenneLia.CustomControls;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Common.Resources;
using RenneLia.BusinessEntities;
using System.Collections.Generic;
using RenneLia.Vouchers.InventoryEntities;
using System.Linq;
using RenneLia;

using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Inventory.SalesBAL; 

namespace InventoryControls.OtherControls
{
    public partial class ctlInventoryTaxReconciliation : InventoryControlBase
    {
        /// <summary>
        /// Built in code rather than by the designer, with checkboxes on and a monospaced font so
        /// the padded text columns of each node line up.
        /// </summary>
        private TreeView treeView;

        /// <summary>
        /// Replaced on every Load; the Tag of each voucher node holds a reference to one of its
        /// entries.
        /// </summary>
        private List<TaxReconcileEntity> taxReconcileList;

        public ctlInventoryTaxReconciliation()
        {
            InitializeComponent();
            // Defaults the required date to the current working date so Load can run at once.
            txtReconcileDate.TextBoxDate =GlobalVariables.CurrentDate;
            treeView = new TreeView()
            {
                Font = new System.Drawing.Font("Courier New", 10, System.Drawing.FontStyle.Regular),
                ShowPlusMinus = true,
                CheckBoxes = true,
            };
            // Selection triggers the one-time loading of detail lines, and the Enter key toggles a
            // node's tick.
            treeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
            treeView.KeyDown += new KeyEventHandler(TreeView_KeyDown);
            taxReconcileList = new List<TaxReconcileEntity>();
            this.pnlBody.Controls.Add(treeView);           
            treeView.Dock = DockStyle.Fill;
        }

        void TreeView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only tagged nodes, the voucher rows, are toggled; HSN child rows carry no Tag, so
            // Enter does nothing on them.
            if (e.KeyCode == Keys.Return && treeView.SelectedNode != null && treeView.SelectedNode.Tag != null)
            {
                treeView.SelectedNode.Checked = !treeView.SelectedNode.Checked;
            }
        }

        void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode parentNode = e.Node;
            if (parentNode.Tag != null)
            {
                // Detail lines are fetched only while the node has no children, so selecting the
                // same voucher again neither queries again nor adds duplicates.
                if (parentNode.Nodes == null || parentNode.Nodes.Count == 0)
                {
                    TaxReconcileEntity tax = parentNode.Tag as TaxReconcileEntity;
                    if (tax != null)
                    {
                        // The business class is picked from the entity's own voucher type, not
                        // from the radio buttons, so the branch follows what was actually loaded.
                        var voucherTypeId = (Enums.VoucherTypeEnum)tax.ParentVoucherTypeId;
                        List<TaxReconcileHSNCodeEntity> items = null;
                        if (voucherTypeId == Enums.VoucherTypeEnum.PurchaseEntry)
                        {
                            items = (new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).GetTaxReconciliationEntries(tax.VoucherId);
                        }
                        else if (voucherTypeId == Enums.VoucherTypeEnum.SalesEntry)
                        {
                            items = (new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).GetTaxReconciliationEntries(tax.VoucherId);
                        }
                        else if (voucherTypeId == Enums.VoucherTypeEnum.SalesReturn)
                        {
                            items = (new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).GetTaxReconciliationEntries(tax.VoucherId);
                        }
                        else if (voucherTypeId == Enums.VoucherTypeEnum.PurchaseReturn)
                        {
                            items = (new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).GetTaxReconciliationEntries(tax.VoucherId);
                        }

                        foreach (TaxReconcileHSNCodeEntity taxHsn in items)
                        {
                            // A missing amount shows as 0.00 padded to ten characters, while a
                            // present one uses the business amount format with no padding.
                            string igstTax = taxHsn.IGSTTaxAmount.HasValue ? taxHsn.IGSTTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat) : ("0.00").PadLeft(10);
                            string cgstTax = taxHsn.CGSTTaxAmount.HasValue ? taxHsn.CGSTTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat) : ("0.00").PadLeft(10);
                            string sgstTax = taxHsn.SGSTTaxAmount.HasValue ? taxHsn.SGSTTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat) : ("0.00").PadLeft(10);

                            // The HSN code is padded to 20 characters to keep the tax columns
                            // aligned; for example a code of 8471 becomes those four digits
                            // followed by 16 spaces.
                            var changeTax = string.Format("HSN Code {0} ::   IGST:{1}       CGST:{2}     SGST:{3}", taxHsn.HSNCode.PadRight(20), igstTax, cgstTax, sgstTax);
                            var treeViewChildNode = new TreeNode()
                            {
                                Text = changeTax,
                                ToolTipText = "HSN Code - IGST        CSGT        SGST"
                            };
                            // Save reads only top-level nodes, so a tick on one of these children
                            // has no effect.
                            e.Node.Nodes.Add(treeViewChildNode);
                        }
                    }
                }
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Without a date the focus moves to the date box and the current tree is left as it
            // is.
            if (!txtReconcileDate.TextBoxDate.HasValue)
            {
                txtReconcileDate.SetFocus();
                return;
            }

            treeView.Nodes.Clear();
            treeView.Focus();

            // True only when Reconciled Only is chosen, and passed both to the query and to the
            // local filter below.
            bool isRecon = !rbDisplayUnReconciled.Checked ;

            // The four voucher-type radios share one panel, so one of them is checked; Purchase is
            // the default.
            if (rbPurchase.Checked)
            {
                taxReconcileList = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxReconciliationEntries(isRecon);
            }
            else if (rbSales.Checked)
            {
                taxReconcileList = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxReconciliationEntries(isRecon);
            }
            else if (rbSalesReturn.Checked)
            {
                taxReconcileList = new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxReconciliationEntries(isRecon);
            }
            else if (rbPurchaseReturn.Checked)
            {
                taxReconcileList = new PurchaseReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxReconciliationEntries(isRecon);
            }

            
            //Filtering the list based on the radio button selection
            taxReconcileList = taxReconcileList.Where(w => w.IsReconcile == isRecon).ToList();

            if (taxReconcileList != null)
            {
                foreach (var item in taxReconcileList)
                {
                    // Fixed widths build the columns: invoice 16, date 12, account 40, voucher 15,
                    // bill amount 10 right-aligned and taxes 6 right-aligned; padding never cuts
                    // text, so a longer value pushes later columns to the right.
                    var accountName = item.AccountName.PadRight(40);
                    var voucherName = item.VoucherName.PadRight(15);
                    var invoiceNumber = item.InvoiceNumber.PadRight(16);
                    var invoiceDate = item.InvoiceDate.ToString(SettingVariables.Business.DateFormat).PadRight(12);
                    var billAmt = item.BillAmount.ToString(SettingVariables.Business.AmountFormat).PadLeft(10);
                    var igstTaxAmt = (item.IGSTTaxAmount == null ? string.Empty : item.IGSTTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat)).PadLeft(6);
                    var cgstTaxAmt = (item.CGSTTaxAmount == null ? string.Empty : item.CGSTTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat)).PadLeft(6);
                    var sgstTaxAmt = (item.SGSTTaxAmount == null ? string.Empty : item.SGSTTaxAmount.Value.ToString(SettingVariables.Business.AmountFormat)).PadLeft(6);
                    var stateName = item.StateName;

                    // The tick mirrors the loaded state, so reconciled rows start ticked and
                    // unreconciled rows start unticked; Save depends on this to find the rows the
                    // user changed.
                    var treeNode = new TreeNode()
                    {
                        Checked = isRecon,
                        Tag = item,
                        Text = string.Format("{0}     {1}     {2} {3} {4}     {5}     {6}     {7}               {8}", invoiceNumber, invoiceDate, accountName, voucherName, billAmt, igstTaxAmt, cgstTaxAmt, sgstTaxAmt, stateName)
                    };  
                    treeView.Nodes.Add(treeNode);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the whole hosting form, not just this control.
            this.ParentForm.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Header validation must pass before any update; the Reconcile Date in that panel is
            // marked required, and each update reads its Value.
            this.BeforeTransactionSave();
            if (!((BaseWindow)this.ParentForm).ValidateInput(this.pnlHeader, false))
            {
                return;
            }

            int itemsCounter = 0;

            PurchaseOperationsBAL purchBAL = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            SalesOperationsBAL salesBAL = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            SalesReturnOperationsBAL salesReturnBAL = new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            PurchaseReturnOperationsBAL purchaseReturnBAL = new PurchaseReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // The inverse of Load's flag: in the Un-Reconciled view it is true, picking nodes the
            // user ticked, and in the Reconciled view it is false, picking nodes the user
            // unticked. For example, loading unreconciled rows and ticking two of five sends two
            // updates with true and reports 2. This holds only if Filter Type has not been changed
            // since the last Load.
            bool isRecon = this.rbDisplayUnReconciled.Checked;

            // Only top-level voucher nodes are walked; HSN children are never read.
            foreach (TreeNode node in treeView.Nodes)
            {
                if (node.Tag != null && node.Checked == isRecon)
                {
                    // Counts every matching tagged node, and this count is the number shown in the
                    // closing message.
                    itemsCounter = itemsCounter + 1;
                    // Scrolls each row into view as it is processed.
                    node.EnsureVisible();
                    TaxReconcileEntity tax = node.Tag as TaxReconcileEntity;
                    if (tax != null)
                    {
                        var voucherTypeId = (Enums.VoucherTypeEnum)tax.ParentVoucherTypeId;
                        if (voucherTypeId == Enums.VoucherTypeEnum.PurchaseEntry)
                        {
                            // The node's current tick is sent as the new flag, so the same call
                            // either reconciles or un-reconciles the voucher.
                            purchBAL.UpdateTaxReconcile(tax.VoucherId, node.Checked, txtReconcileDate.TextBoxDate.Value);
                        }
                        else if (voucherTypeId == Enums.VoucherTypeEnum.SalesEntry)
                        {
                            salesBAL.UpdateTaxReconcile(tax.VoucherId, node.Checked, txtReconcileDate.TextBoxDate.Value);
                        }
                        else if (voucherTypeId == Enums.VoucherTypeEnum.SalesReturn)
                        {
                            salesReturnBAL.UpdateTaxReconcile(tax.VoucherId, node.Checked, txtReconcileDate.TextBoxDate.Value);
                        }
                        else if (voucherTypeId == Enums.VoucherTypeEnum.PurchaseReturn)
                        {
                            purchaseReturnBAL.UpdateTaxReconcile(tax.VoucherId, node.Checked, txtReconcileDate.TextBoxDate.Value);
                        }
                    }

                }
            }
            //Message to confirm how many items were saved.
            ShowMessage(string.Format(GistResource.SuccessMsg, itemsCounter));
        }
    }
}
