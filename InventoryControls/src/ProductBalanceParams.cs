using System;
using System.Windows.Forms;

namespace InventoryControls
{
    /// <summary>
    /// What a voucher's stock background worker is given and gives back: the batch to read
    /// (Id), the hint control that shows the stock (Control) and the stock read (Result).
    /// </summary>
    public class ProductBalanceParams
    {
        public Guid Id { get; set; }

        public Control Control { get; set; }

        public decimal Result { get; set; }
    }
}
