/*
 * Holds one account: scalar values for its identity, business, group, currency, type, division,
 * name, flags and audit stamps, plus virtual references and collections that link it to related
 * configuration objects. The constructor gives every collection property an empty HashSet, so code
 * can add related items to a new Account at once. Single references such as AccountGroup,
 * BusinessConfiguration, AccountTax and Division start as null.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class Account
    {
        /// <summary>
        /// Does nothing beyond seeding the 39 collection properties. A HashSet keeps one copy when
        /// the same instance is added twice. Any of these sets can later be replaced, including
        /// with null, through its public setter.
        /// </summary>
        public Account()
        {
            // There are nine BusinessTax sets, the same count as the nine Account references
            // (Account through Account8) on BusinessTax. The numeric suffixes alone do not say
            // which set answers which reference.
            this.BusinessTaxes = new HashSet<BusinessTax>();
            this.BusinessTaxes1 = new HashSet<BusinessTax>();
            this.BusinessTaxes2 = new HashSet<BusinessTax>();
            this.BusinessTaxes3 = new HashSet<BusinessTax>();
            this.BusinessTaxes4 = new HashSet<BusinessTax>();
            this.BusinessTaxes5 = new HashSet<BusinessTax>();
            this.BusinessTaxes6 = new HashSet<BusinessTax>();
            this.BusinessTaxes7 = new HashSet<BusinessTax>();
            this.BusinessTaxes8 = new HashSet<BusinessTax>();
            // There are four PurchaseReturnVoucherConfiguration sets here, then four
            // SalesReturnVoucherConfiguration sets and three VoucherType sets, each a separate
            // relation to the same type.
            this.PurchaseReturnVoucherConfigurations = new HashSet<PurchaseReturnVoucherConfiguration>();
            this.PurchaseReturnVoucherConfigurations1 = new HashSet<PurchaseReturnVoucherConfiguration>();
            this.PurchaseReturnVoucherConfigurations2 = new HashSet<PurchaseReturnVoucherConfiguration>();
            this.PurchaseReturnVoucherConfigurations3 = new HashSet<PurchaseReturnVoucherConfiguration>();
            this.SalesReturnVoucherConfigurations = new HashSet<SalesReturnVoucherConfiguration>();
            this.SalesReturnVoucherConfigurations1 = new HashSet<SalesReturnVoucherConfiguration>();
            this.SalesReturnVoucherConfigurations2 = new HashSet<SalesReturnVoucherConfiguration>();
            this.SalesReturnVoucherConfigurations3 = new HashSet<SalesReturnVoucherConfiguration>();
            this.VoucherTypes = new HashSet<VoucherType>();
            this.VoucherTypes1 = new HashSet<VoucherType>();
            this.VoucherTypes2 = new HashSet<VoucherType>();
            // AccountFinancialYearMapping rows carry an account's opening and closing balances for
            // one year.
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            // There are eight PurchaseVoucherConfiguration sets (no suffix, then 1 to 7), followed
            // by ten SalesVoucherConfiguration sets (no suffix, then 1 to 9).
            this.PurchaseVoucherConfigurations = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations1 = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations2 = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations3 = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations4 = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations5 = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations6 = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations7 = new HashSet<PurchaseVoucherConfiguration>();
            this.SalesVoucherConfigurations = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations1 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations2 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations3 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations4 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations5 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations6 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations7 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations8 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations9 = new HashSet<SalesVoucherConfiguration>();
        }
    
        /// <summary>
        /// BusinessId and GroupId sit beside the BusinessConfiguration and AccountGroup references.
        /// Assigning a reference does not update these ids in this class, nor the reverse, so code
        /// that changes one must set the other itself.
        /// </summary>
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid GroupId { get; set; }
        /// <summary>
        /// Unlike the plain short ids below it, SystemDefinedId is nullable, so null and 0 are
        /// distinct states.
        /// </summary>
        public Nullable<short> SystemDefinedId { get; set; }
        /// <summary>
        /// DivisionId is a short, the same type as BusinessDivision.DivisionId, and is kept apart
        /// from the Division reference.
        /// </summary>
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public short DivisionId { get; set; }
        public string Alias { get; set; }
        public string AccountName { get; set; }
        /// <summary>
        /// Both flags are plain bools and read false until set.
        /// </summary>
        public bool CreatedFromExternalModule { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// All four audit fields are nullable, so an account can exist with no creation or update
        /// stamp. Nothing in this class fills them.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Nullable, unlike the plain bool BusinessConfiguration.EnableCostCenter, so it holds
        /// true, false or null.
        /// </summary>
        public Nullable<bool> EnableCostCenter { get; set; }
        public string ECommerceGSTIN { get; set; }
    
        /// <summary>
        /// Both start as null on a new object, so readers must handle the null case.
        /// </summary>
        public virtual AccountGroup AccountGroup { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes1 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes2 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes3 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes4 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes5 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes6 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes7 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes8 { get; set; }
        public virtual ICollection<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations { get; set; }
        public virtual ICollection<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations1 { get; set; }
        public virtual ICollection<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations2 { get; set; }
        public virtual ICollection<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations3 { get; set; }
        public virtual ICollection<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations { get; set; }
        public virtual ICollection<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations1 { get; set; }
        public virtual ICollection<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations2 { get; set; }
        public virtual ICollection<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations3 { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes1 { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes2 { get; set; }
        /// <summary>
        /// AccountTax holds a single Account reference back, so the two objects can point at each
        /// other one to one.
        /// </summary>
        public virtual AccountTax AccountTax { get; set; }
        public virtual Division Division { get; set; }
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations1 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations2 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations3 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations4 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations5 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations6 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations7 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations1 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations2 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations3 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations4 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations5 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations6 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations7 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations8 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations9 { get; set; }
    }
}
