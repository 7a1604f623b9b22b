/*
 * Two SourceGrid controllers for the product multiple update grid. KeyEvent works on key presses:
 * it holds Return or Tab back while the cell's text box reports an invalid value, and it closes
 * the owning form on Escape. ValueChangedEvent saves the edited row through the shared
 * ProductSqlHelperBAL as soon as any of its cells changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.Master.InventoryMasterEntities;
using SourceGrid.Cells.Controllers;

namespace InventoryControls.MasterControls
{
    /// <summary>
    /// Grid controller of the product multiple update: Return or Tab on an invalid edit keeps the
    /// cell in edit mode, Escape closes the owning form.
    /// </summary>
    class KeyEvent : ControllerBase
    {
        private readonly Form frm;
        private readonly ProductSqlHelperBAL productSqlHelperBAL;

        public KeyEvent(Form form, ProductSqlHelperBAL productSqlHelperBAL)
        {
            frm = form;
            this.productSqlHelperBAL = productSqlHelperBAL;
        }

        public override void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
            SourceGrid.Cells.Editors.TextBox editor = sender.Cell.Editor as SourceGrid.Cells.Editors.TextBox;
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                RenneLia.CustomControls.ctlGistTextBox textBox = editor != null ? editor.Control as RenneLia.CustomControls.ctlGistTextBox : null;
                // Setting Handled only when the cell is being edited and its ctlGistTextBox
                // rejects the value is what keeps the cell in edit mode; other editors and valid
                // values pass through.
                if (textBox != null && sender.IsEditing() && !textBox.IsValid(false))
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Escape && frm != null)
            {
                frm.Close();
            }
            // The base handler runs for every key, including a handled Return or Tab and after the
            // form is closed.
            base.OnKeyDown(sender, e);
        }
    }

    /// <summary>
    /// Grid controller of the product multiple update: a changed cell saves its row's sales rate,
    /// bar code and tax percentages.
    /// </summary>
    class ValueChangedEvent : ControllerBase
    {
        private readonly ProductSqlHelperBAL productSqlHelperBAL;

        public ValueChangedEvent(ProductSqlHelperBAL productSqlHelperBAL)
        {
            this.productSqlHelperBAL = productSqlHelperBAL;
        }

        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);
            // The grid row index is mapped to the bound data row. A row that is not a
            // ProductMultipleUpdateEntity, or has an empty ProductId, sends no update.
            ProductMultipleUpdateEntity product = sender.Grid.Rows.IndexToDataSourceRow(sender.Position.Row) as ProductMultipleUpdateEntity;
            if (product == null || product.ProductId == Guid.Empty)
            {
                return;
            }
            // One changed cell sends a one-item list through all four updates, so the row's sales
            // rate, bar code and both tax percentages are all rewritten each time.
            List<ProductMultipleUpdateEntity> products = new List<ProductMultipleUpdateEntity> { product };
            productSqlHelperBAL.UpdateSalesPrice(products);
            productSqlHelperBAL.UpdateBarcode(products);
            productSqlHelperBAL.UpdateSalesTax(products);
            productSqlHelperBAL.UpdatePurchaseTax(products);
        }
    }
}
