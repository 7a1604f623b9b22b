/*
 * A business-specific voucher type, holding a name, Prefix, Sufix, start numbers for regular and
 * estimate numbering, an estimate mark, a parent voucher type id and a tax-invoice flag. It also
 * has an optional tax type, an excise flag and three excise account ids. It links to its system
 * voucher type, duty tax type, print configuration, business and three accounts. It collects
 * ledger postings, cost-center transactions, physical stock, purchases, sales, returns, expenses,
 * Repaires, stock journals, bill adjustments and vouchers. The constructor creates all thirteen
 * collections empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class VoucherType
    {
        public VoucherType()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.PhysicalStocks = new HashSet<PhysicalStock>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.PurchaseSalesExpences = new HashSet<PurchaseSalesExpence>();
            this.Repaires = new HashSet<Repaire>();
            this.Sales = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.StockJournals = new HashSet<StockJournal>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            // StockJournal, VoucherBillAdjustment and Voucher define no equality, so these sets
            // hold entries by reference, and two objects with the same id are both kept.
            this.Vouchers = new HashSet<Voucher>();
        }

        public short VoucherTypeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string VoucherTypeName { get; set; }
        public string Prefix { get; set; }
        public string Sufix { get; set; }
        public long StartNumber { get; set; }
        public string EstimateMarkChar { get; set; }
        public long StartEstimateNumber { get; set; }
        /// <summary>
        /// ParentVoucherTypeId is a non-nullable short, so every voucher type stores some parent
        /// id, while TaxTypeId and IsExciseInvoice are nullable and may be absent.
        /// </summary>
        public short ParentVoucherTypeId { get; set; }
        public bool IsTaxInvoice { get; set; }
        public Nullable<short> TaxTypeId { get; set; }
        public Nullable<bool> IsExciseInvoice { get; set; }
        /// <summary>
        /// Each excise account id is optional independently, so a voucher type can name none, some
        /// or all of the three accounts.
        /// </summary>
        public Nullable<System.Guid> ExciseAccountId { get; set; }
        public Nullable<System.Guid> ExciseCess1AccountId { get; set; }
        public Nullable<System.Guid> ExciseCess2AccountId { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual DutyTaxType DutyTaxType { get; set; }
        public virtual ICollection<PhysicalStock> PhysicalStocks { get; set; }
        public virtual PrintVoucherConfiguration PrintVoucherConfiguration { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public virtual ICollection<Repaire> Repaires { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
        public virtual SystemVoucherType SystemVoucherType { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
    }
}
