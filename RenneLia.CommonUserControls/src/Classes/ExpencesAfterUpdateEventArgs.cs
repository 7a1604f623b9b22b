// Event data of ctlExpencesEntry after the user updates the bill's expenses: the expense lines and
// their totals (charges and the GST parts).
using System;
using System.Collections.Generic;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.CommonUserControls.Classes
{
    public class ExpencesAfterUpdateEventArgs : EventArgs
    {
        public List<PurchaseSalesExpenceEntity> Expences { get; set; }
        public decimal ExpensesTotal { get; set; }
        public decimal IGSTTotal { get; set; }
        public decimal CGSTTotal { get; set; }
        public decimal SGSTTotal { get; set; }
    }
}
