/*
 * Holds the details of one chosen product batch as a plain set of settable properties with no
 * logic of its own, so stock, rates, taxes, discounts and serial numbers travel together in one
 * object.
 */
using System;
using System.Collections.Generic;
using RenneLia.Enums;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// Every property is public and settable with no checks, so keeping related fields consistent,
    /// such as a tax percent and its amount, is left to the code that fills the object.
    /// </summary>
    public class SelectedBatchAddionalInfo
    {
        #region Properties

        public Guid ProductId { get; set; }
        public Guid BatchId { get; set; }
        public int RowId { get; set; }
        /// <summary>
        /// These ids are nullable, so a missing godown or salesman stays null and cannot be
        /// mistaken for a real id.
        /// </summary>
        public Guid? GodownId { get; set; }
        public Guid? SalesManId { get; set; }
        public string ColorName { get; set; }
        public string SizeName { get; set; }
        public string BatchNumber { get; set; }
        public string GodownName { get; set; }
        public DateTime? ExpDate { get; set; }
        public DateTime? MfgDate { get; set; }
        /// <summary>
        /// The non-nullable decimals default to zero when not set, so a zero here cannot be told
        /// apart from a value that was never given.
        /// </summary>
        public decimal BalanceStock { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal SalesRateB { get; set; }
        public decimal SalesRateC { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal PTR { get; set; }
        public string Rack { get; set; }
        /// <summary>
        /// The tax, discount and excise figures are nullable, which keeps a figure that was not
        /// given distinct from an explicit zero.
        /// </summary>
        public decimal? TaxPercent { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal? Discount1Percent { get; set; }
        public decimal? Discount2Percent { get; set; }
        public decimal? Discount3Percent { get; set; }
        public decimal? Discount1Amount { get; set; }
        public decimal? Discount2Amount { get; set; }
        public decimal? Discount3Amount { get; set; }
        public decimal? ExcisePer { get; set; }
        public decimal? ExciseCess1Per { get; set; }
        public decimal? ExciseCess2Per { get; set; }
        public decimal? ExciseAmount { get; set; }
        public decimal? ExciseCess1Amount { get; set; }
        public decimal? ExciseCess2Amount { get; set; }
        public Guid? PurLineItemId { get; set; }
        public string PurchaseInvoiceNumber { get; set; }
        public Guid? ChallanItemId { get; set; }
        public ProductTaxTypeEnum SelectedTaxTypeId { get; set; }
        /// <summary>
        /// Stays null until a caller assigns a list, so readers must handle that case.
        /// </summary>
        public List<ProductBatchSerialEntity> SerialNumbers { get; set; }

        #endregion Properties
    }
}
