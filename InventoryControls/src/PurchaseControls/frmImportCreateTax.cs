/*
 * Lists the tax rates of an imported purchase invoice that still have no purchase tax ledger, and
 * on Create makes one ledger per rate through TaxAccountCreator. The caller must call BindTax
 * before showing the dialog, because BindTax stores the list and voucher type that the Create
 * handler reads later. The caller learns the outcome from DialogResult: Yes once every ledger was
 * created, and No on Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryControls.TaxControls;
using RenneLia.Enums;

namespace InventoryControls.PurchaseControls
{
    /// <summary>
    /// A tax rate found in an imported purchase invoice that has no purchase tax ledger yet.
    /// </summary>
    public class ImportTaxAccountEntity
    {
        public string TaxName { get; set; }
        public decimal TaxPercentage { get; set; }
    }

    /// <summary>
    /// Dialog listing the tax ledgers an imported purchase invoice needs; Create adds them all
    /// and closes with DialogResult.Yes, Cancel closes with No and nothing is created.
    /// </summary>
    public partial class frmImportCreateTax : Form
    {
        private List<ImportTaxAccountEntity> lstTaxAccounts;
        private VoucherTypeEnum voucherType;

        public frmImportCreateTax()
        {
            InitializeComponent();
        }

        public void BindTax(List<ImportTaxAccountEntity> lstTaxAccounts, VoucherTypeEnum voucherType)
        {
            // A null list becomes an empty one, so Create then creates nothing and still closes
            // with Yes.
            this.lstTaxAccounts = lstTaxAccounts ?? new List<ImportTaxAccountEntity>();
            this.voucherType = voucherType;
            lvTaxAccounts.Items.Clear();
            foreach (ImportTaxAccountEntity taxAccount in this.lstTaxAccounts)
            {
                ListViewItem item = new ListViewItem(taxAccount.TaxName);
                item.SubItems.Add(taxAccount.TaxPercentage.ToString());
                lvTaxAccounts.Items.Add(item);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The tax class is looked up once per click and shared by every rate in the list.
            // Without one, the dialog stays open and nothing is created.
            int? taxClassId = TaxAccountCreator.GetDefaultTaxClassId(voucherType, true);
            if (!taxClassId.HasValue)
            {
                MessageBox.Show(this, "The voucher type has no tax type, so no tax account can be created.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                foreach (ImportTaxAccountEntity taxAccount in lstTaxAccounts)
                {
                    // If a call throws, the loop stops, the message is shown and the dialog stays
                    // open without a result. Ledgers made for earlier rows are not undone here.
                    TaxAccountCreator.CreateTaxAccount(voucherType, taxClassId.Value, taxAccount.TaxPercentage, taxAccount.TaxName);
                }
                DialogResult = DialogResult.Yes;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
