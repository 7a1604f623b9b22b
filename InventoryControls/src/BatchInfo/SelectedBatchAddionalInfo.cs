/*
 * Holds the values chosen for one product batch on a row (ids, batch details, stock, rates,
 * discounts, excise figures and a purchase link) as settable properties with no logic of their
 * own.
 */
using System;
using System.Collections.Generic;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.BatchInfo
{
    /// <summary>
    /// The properties do no validation, so consumers must check values themselves; Guid properties
    /// start as Guid.Empty, numbers as zero and references as null.
    /// </summary>
    public class SelectedBatchAddionalInfo
    {
        public System.Guid ProductId { get; set; }
        public System.Guid BatchId { get; set; }
        public Int32 RowId { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no godown or salesman; check HasValue before reading Value.
        /// </summary>
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        /// <summary>
        /// Never created here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<SubBatchEntryEntity> SubBatchEntryEntityEntities { get; set; }
        public string ColorName { get; set; }
        public string SizeName { get; set; }
        public string BatchNumber { get; set; }
        public string GodownName { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
        public Nullable<System.DateTime> MfgDate { get; set; }
        /// <summary>
        /// An unset stock or rate reads as zero, the same as a real zero.
        /// </summary>
        public decimal BalanceStock { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal SalesRateB { get; set; }
        public decimal SalesRateC { get; set; }
        public decimal MRP { get; set; }
        public String Rack { get; set; }
        /// <summary>
        /// Nullable, so "not set" differs from zero; nothing here links an amount to its
        /// percentage.
        /// </summary>
        public Nullable<decimal> Discount2 { get; set; }
        public Nullable<decimal> Discount3 { get; set; }
        public Nullable<decimal> Discount2Amount { get; set; }
        public Nullable<decimal> Discount3Amount { get; set; }
        public Nullable<decimal> ExcisePer { get; set; }
        public Nullable<decimal> ExciseCess1Per { get; set; }
        public Nullable<decimal> ExciseCess2Per { get; set; }
        public Nullable<decimal> ExciseAmount { get; set; }
        public Nullable<decimal> ExciseCess1Amount { get; set; }
        public Nullable<decimal> ExciseCess2Amount { get; set; }
        public Nullable<System.Guid> PurLineItemId { get; set; }
        public string PurchaseInvoiceNumber { get; set; }
    }
}
