/*
 * Describes one business and its settings: identity and address, many feature switches, number and
 * date formats, bank details, signatory names and audit stamps. It holds collections of the
 * accounts, products, units, vouchers, voucher types, colours, sizes, salesmen, challans, godowns,
 * schemes and product ledgers that belong to it, and it links to a State. The constructor starts
 * all twelve collections empty, so related records can be attached to a new business before it is
 * saved.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;
    using System.Collections.Generic;

    public class BusinessConfiguration
    {
        /// <summary>
        /// Initialises the twelve collections but not State, which stays null until it is loaded or
        /// assigned.
        /// </summary>
        public BusinessConfiguration()
        {
            this.Accounts = new HashSet<Account>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Products = new HashSet<Product>();
            this.Units = new HashSet<Unit>();
            this.VoucherTypes = new HashSet<VoucherType>();
            this.Vouchers = new HashSet<Voucher>();
            this.ColorMasters = new HashSet<ColorMaster>();
            this.SizeMasters = new HashSet<SizeMaster>();
            this.SalesMen = new HashSet<SalesMan>();
            this.DeliveryChallans = new HashSet<DeliveryChallan>();
            this.Godowns = new HashSet<Godown>();
            this.SchemeMasters = new HashSet<SchemeMaster>();
        }
    
        public System.Guid BusinessId { get; set; }
        public short SystemConfigurationId { get; set; }
        public short BusinessTypeId { get; set; }
        public string BusinessName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string PinZipCode { get; set; }
        /// <summary>
        /// StateId is nullable while CountryId is not, so a business always records a country but
        /// may have no state, in which case State is null.
        /// </summary>
        public Nullable<int> StateId { get; set; }
        public short CountryId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string EmailId { get; set; }
        public string Website { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        /// <summary>
        /// Plain bool switches default to false, so a business built in code starts with every such
        /// feature off until each one is set.
        /// </summary>
        public bool EnableVAT { get; set; }
        /// <summary>
        /// ManageInventory is the only nullable switch in this class. Null is a third state, and a
        /// test like ManageInventory == true treats it as off.
        /// </summary>
        public Nullable<bool> ManageInventory { get; set; }
        public bool UnitConversion { get; set; }
        public bool MultipleDiscount { get; set; }
        public bool Rack { get; set; }
        public bool MultipleGodown { get; set; }
        public bool AllowBarcode { get; set; }
        public bool IsSelected { get; set; }
        public bool AllowExciseEntry { get; set; }
        public bool ShowMRP { get; set; }
        /// <summary>
        /// The bool SalesMan is a flag. It is separate from the SalesMen collection, even though
        /// that collection's element type has the same name.
        /// </summary>
        public bool SalesMan { get; set; }
        public bool ProductWiseAccount { get; set; }
        /// <summary>
        /// The decimal place counts are shorts with no range check here, so any value, including a
        /// negative one, is stored as given.
        /// </summary>
        public short AmountDecimalPlaces { get; set; }
        public short QuantityDecimalPlaces { get; set; }
        /// <summary>
        /// AmountFormat, CustomAmountFormat and DateFormat are free strings, and nothing in this
        /// class checks that they are valid format patterns.
        /// </summary>
        public string AmountFormat { get; set; }
        public string DateFormat { get; set; }
        public bool EnableEstimate { get; set; }
        public bool EnableServiceModule { get; set; }
        public bool EnableScheme { get; set; }
        public bool EnableCostCenter { get; set; }
        public bool EnableBudget { get; set; }
        /// <summary>
        /// The audit timestamps are nullable, and unlike the other audited entities this class has
        /// no CreatedBy or UpdatedBy.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsPOS { get; set; }
        public bool ShowOrder { get; set; }
        /// <summary>
        /// BusinessTaxType is a raw short code, not a link to another entity, so the model places
        /// no restriction on its values.
        /// </summary>
        public short BusinessTaxType { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankIFSCode { get; set; }
        public string BankBranchName { get; set; }
        public string AuthorizedBy { get; set; }
        public string ApprovedBy { get; set; }
        public string PreAuthorizedBy { get; set; }
        public string AuthorizedByDesignation { get; set; }
        public string ApprovedByDesignation { get; set; }
        public bool ApplyCompositionGST { get; set; }
        public bool IsCessInAmount { get; set; }
        public bool EnableMultiCurrency { get; set; }
        public string CustomAmountFormat { get; set; }
        public bool StrictDuplicateVoucherValidation { get; set; }
        public bool AutoSave { get; set; }
        public bool EnableRecurringBill { get; set; }
    
        /// <summary>
        /// These collections are virtual for proxy lazy loading. Reading an unloaded one after its
        /// context is disposed makes the proxy's load attempt throw.
        /// </summary>
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Unit> Units { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<ColorMaster> ColorMasters { get; set; }
        public virtual ICollection<SizeMaster> SizeMasters { get; set; }
        public virtual ICollection<SalesMan> SalesMen { get; set; }
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<Godown> Godowns { get; set; }
        public virtual State State { get; set; }
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
    }
}
