/*
 * Declares a plain data holder for one grid row's extra values: ids, batch and godown, rates,
 * discounts, bags, tax, row position and a product entity, with no logic of its own, while the
 * partial ctlStockJournal part here adds no members.
 */
using System;
using System.Windows.Forms;
using RenneLia.Core.CustomControls;

// Dorbenia Operating Framework References
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Enums;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common.DeleteOperations;
using SourceGrid.Cells.Editors;
using RenneLia.BAL.BusinessConfigBAL;


namespace InventoryControls.StockConversion
{
    public partial class ctlStockJournal : InventoryControlBase
    {
    }
    #region StockJournalDestGridAdditionalInfo
    /// <summary>
    /// Every property is an auto-implemented get/set with no validation, so Guids start as
    /// Guid.Empty, strings and ProductMaster as null, and numbers as zero until a caller sets them.
    /// </summary>
    public class StockJournalDestGridAdditionalInfo
    {
        #region Variable Declaration

        /// <summary>
        /// RowId is a Guid kept apart from the int RowIndex below, and nothing in this class keeps
        /// the two in step.
        /// </summary>
        public Guid RowId { get; set; }
        public Guid ProductId { get; set; }
        /// <summary>
        /// OldSelectedProductId is a second product Guid stored beside ProductId, and this class
        /// neither sets nor compares it.
        /// </summary>
        public Guid OldSelectedProductId { get; set; }
        public Guid BatchId { get; set; }
        public string BatchNumber { get; set; }
        public Guid GodownId { get; set; }
        public string GodownName { get; set; }
        public decimal Discount2 { get; set; }
        public decimal Discount3 { get; set; }
        public int Bags { get; set; }
        public decimal Bardana { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal TaxAmount { get; set; }
        public int RowIndex { get; set; }
        /// <summary>
        /// ProductMaster is a whole ProductEntity held alongside ProductId, and nothing here checks
        /// that both refer to the same product.
        /// </summary>
        public ProductEntity ProductMaster { get; set; }

        #endregion
    }
    #endregion
}
