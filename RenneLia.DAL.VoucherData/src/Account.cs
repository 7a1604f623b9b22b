/*
 * Holds one account record: its own keys, the keys tying it to a business, group, currency,
 * account type and division, display names, status flags, audit stamps and an optional tax-number
 * string. It also carries a navigation reference for each kind of record that points back at an
 * account, both single-valued and collection-valued. Every collection starts as an empty HashSet
 * in the constructor. The four single references (AccountGroup, AccountMailingAddress,
 * AccountOption, AccountType) start null. No code here keeps a key such as GroupId or
 * AccountTypeId in step with the matching reference object, so each pair must be set separately.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class Account
    {
        /// <summary>
        /// Every collection gets its own empty HashSet, so a freshly built Account can be
        /// enumerated, counted (0) or added to without a null check. The single-valued references
        /// are not touched here and stay null.
        /// </summary>
        public Account()
        {
            // A HashSet ignores an Add of an element equal to one already held. For an element
            // type that does not override Equals, such as DeliveryChallan here, equal means the
            // same instance. Two distinct challans with the same ChallanId are therefore both
            // kept.
            this.DeliveryChallans = new HashSet<DeliveryChallan>();
            this.EWayBillDetails = new HashSet<EWayBillDetail>();
            this.PendingBills = new HashSet<PendingBill>();
            this.Products = new HashSet<Product>();
            // Products, Products1 and Products2 are three independent sets of the same type.
            // Adding a Product to one does not place it in the others. The same holds for each
            // numbered group below, such as Purchases to Purchases3 and SalesLineItems to
            // SalesLineItems4.
            this.Products1 = new HashSet<Product>();
            this.Products2 = new HashSet<Product>();
            this.Purchases = new HashSet<Purchase>();
            this.Purchases1 = new HashSet<Purchase>();
            this.Purchases2 = new HashSet<Purchase>();
            this.Purchases3 = new HashSet<Purchase>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems1 = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems2 = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems3 = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems4 = new HashSet<PurchaseLineItem>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.PurchaseReturns1 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns2 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns3 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns4 = new HashSet<PurchaseReturn>();
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
            this.PurchaseReturnLineItems1 = new HashSet<PurchaseReturnLineItem>();
            this.Sales = new HashSet<Sale>();
            this.Sales1 = new HashSet<Sale>();
            this.Sales2 = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.SalesReturns1 = new HashSet<SalesReturn>();
            this.SalesReturns2 = new HashSet<SalesReturn>();
            this.TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.Vouchers = new HashSet<Voucher>();
            this.VoucherTaxAssessableValues = new HashSet<VoucherTaxAssessableValue>();
            this.PurchaseSalesExpences = new HashSet<PurchaseSalesExpence>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
            this.VoucherTypes = new HashSet<VoucherType>();
            this.VoucherTypes1 = new HashSet<VoucherType>();
            this.VoucherTypes2 = new HashSet<VoucherType>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.AccountLedgers1 = new HashSet<AccountLedger>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
            this.SalesReturnLineItems1 = new HashSet<SalesReturnLineItem>();
            this.SalesReturnLineItems2 = new HashSet<SalesReturnLineItem>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesLineItems1 = new HashSet<SalesLineItem>();
            this.SalesLineItems2 = new HashSet<SalesLineItem>();
            this.SalesLineItems3 = new HashSet<SalesLineItem>();
            this.SalesLineItems4 = new HashSet<SalesLineItem>();
        }

        /// <summary>
        /// A Guid defaults to Guid.Empty, so a new Account has AccountId, BusinessId and GroupId
        /// all equal to Guid.Empty until a caller assigns them. Nothing here generates a value.
        /// </summary>
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// GroupId is a plain key. Setting it does not change AccountGroup, and setting
        /// AccountGroup does not change GroupId.
        /// </summary>
        public System.Guid GroupId { get; set; }
        /// <summary>
        /// Nullable, so an unset value is null rather than 0. This class gives no meaning to
        /// particular values.
        /// </summary>
        public Nullable<short> SystemDefinedId { get; set; }
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public short DivisionId { get; set; }
        public string Alias { get; set; }
        public string AccountName { get; set; }
        /// <summary>
        /// Both flags are plain bools, so a new Account starts with IsActive false and
        /// CreatedFromExternalModule false until set.
        /// </summary>
        public bool CreatedFromExternalModule { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// The audit fields are nullable and never filled in by this class, so all four are null on
        /// a new instance.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; has three states. Null is distinct from false, so a check such as
        /// EnableCostCenter == true treats null as not enabled.
        /// </summary>
        public Nullable<bool> EnableCostCenter { get; set; }
        /// <summary>
        /// A plain string with no length or format check here.
        /// </summary>
        public string ECommerceGSTIN { get; set; }
    
        public virtual AccountGroup AccountGroup { get; set; }
        /// <summary>
        /// The setters are public, so a caller can replace any collection after construction,
        /// including with null. The constructor's empty sets only hold until then.
        /// </summary>
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
        public virtual ICollection<PendingBill> PendingBills { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<Product> Products2 { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<Purchase> Purchases1 { get; set; }
        public virtual ICollection<Purchase> Purchases2 { get; set; }
        public virtual ICollection<Purchase> Purchases3 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems1 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems2 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems3 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems4 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns1 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns2 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns3 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns4 { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems1 { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<Sale> Sales1 { get; set; }
        public virtual ICollection<Sale> Sales2 { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns1 { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns2 { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
        public virtual ICollection<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes1 { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes2 { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        /// <summary>
        /// AccountMailingAddress and AccountOption each carry their own AccountId and an Account
        /// back-reference. Nothing here checks that those match this account's AccountId.
        /// </summary>
        public virtual AccountMailingAddress AccountMailingAddress { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems1 { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems2 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems1 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems2 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems3 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems4 { get; set; }
        public virtual AccountOption AccountOption { get; set; }
        public virtual AccountType AccountType { get; set; }
    }
}
