/*
 * Holds a row's product, optional salesman, second and third discounts, excise and cess figures,
 * an optional purchase line link and sub-batch entries, as plain settable values with no logic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Common;
using RenneLia.Master.Account.Entities;
using RenneLia.Vouchers;
using RenneLia.BusinessEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.CommonEntities;
using RenneLia.Core.CustomControls;
using RenneLia.CustomControls;

namespace InventoryControls.SalesControls
{
    #region Handling Class
    public class SalesLineItemAdditionalEntity
    {
        public int RowId { get; set; }
        public Guid ProductId { get; set; }
        public Guid? SalesManId { get; set; }
        /// <summary>
        /// Each percentage and its amount are stored separately, and nothing here derives one from
        /// the other, so callers must keep them consistent.
        /// </summary>
        public decimal Discount2 { get; set; }
        public decimal Discount3 { get; set; }
        public decimal Discount2Amount { get; set; }
        public decimal Discount3Amount { get; set; }
        public decimal ExcisePer { get; set; }
        public decimal ExciseCess1Per { get; set; }
        public decimal ExciseCess2Per { get; set; }
        public decimal ExciseAmount { get; set; }
        public decimal ExciseCess1Amount { get; set; }
        public decimal ExciseCess2Amount { get; set; }
        /// <summary>
        /// Null means no purchase line is linked.
        /// </summary>
        public Guid? PurLineItemId { get; set; }
        public string PurchaseInvoiceNumber { get; set; }
        /// <summary>
        /// Not initialised, so it stays null until a caller assigns a list.
        /// </summary>
        public List<SubBatchEntryEntity> SubBatchEntryEntities { get; set; }
    }
    #endregion
}
