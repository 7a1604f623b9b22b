/*
 * Declares plain data holders for the purchase control, with no logic of their own: one carries
 * per-row purchase grid data (product, batch, godown, rates, discount, tax and excise figures,
 * charges and serials), the other holds a purchase's header, expenses and items for an
 * intermediate save. The ctlPurchase part shown here adds no members.
 */
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Core.CustomControls;
using RenneLia.CoreControls;
using RenneLia.Enums;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Events;
using SourceGrid.Events.VirtualMode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace InventoryControls.Purchase 
{
    public partial class ctlPurchase : InventoryControlBase
    {
    }

    /// <summary>
    /// With no constructor, every string, list, dictionary and entity property starts null and
    /// every Guid starts as Guid.Empty until a caller sets it.
    /// </summary>
    public class PurchaseGridAdditionalInfo
    {
        public Guid RowId { get; set; }
        public Guid ProductId { get; set; }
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

        public decimal Discount1Amount { get; set; }
        public decimal Discount2Amount { get; set; }
        public decimal Discount3Amount { get; set; }
        public decimal TaxAmount { get; set; }
        /// <summary>
        /// Tax2Amount and Tax3Amount are nullable while TaxAmount is not, so a missing second or
        /// third tax can be told apart from a zero amount.
        /// </summary>
        public ProductTaxTypeEnum SelectedTaxTypeId { get; set; }
        public decimal? Tax2Amount { get; set; }
        public decimal? Tax3Amount { get; set; }

        public decimal ExcisePer { get; set; }
        public decimal ExciseCess1Per { get; set; }
        public decimal ExciseCess2Per { get; set; }
        public decimal ExciseAmount { get; set; }
        public decimal ExciseCess1Amount { get; set; }
        public decimal ExciseCess2Amount { get; set; }

        /// <summary>
        /// RowIndex is a stored number, separate from the Guid identity held in RowId.
        /// </summary>
        public int RowIndex { get; set; }
        public ProductEntity ProductMaster { get; set; }
        /// <summary>
        /// Holds one decimal per Guid key; adding an existing key again with Add throws, while the
        /// indexer overwrites it.
        /// </summary>
        public Dictionary<Guid, decimal> ChargeList { get; set; }
        public List<ProductBatchSerialEntity> SerialNumbers { get; set; }

        public PurchaseItemExciseDetailEntity ExciseDetailEntity { get; set; }
       
    }

    /// <summary>
    /// Expenses and PurchaseItems start null, so code reading an unfilled instance must handle null
    /// lists rather than empty ones.
    /// </summary>
    public class PurchaseIntermediateSaveEntity
    {
        //A nullable guid to store purchaseId so that ,the same purchase can be udpated 
        public Nullable<Guid> PurchaseId { get; set; }
        //The invoice date 
        public DateTime InvoiceDate { get; set; }
        //The invoice number
        public string InvoiceNumber { get; set; }
        //List of expenses
        public List<PurchaseSalesExpenceEntity> Expenses { get; set; }
        //Narration
        public string Narration { get; set; }
        //List of purchase items
        public List<PurchaseLineItemEntity> PurchaseItems { get; set; }
    }
}
