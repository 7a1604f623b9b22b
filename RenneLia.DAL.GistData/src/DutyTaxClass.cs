/*
 * Defines a tax class under one duty tax type, with flags for showing it in purchases and in
 * sales. It lists the account taxes and state tax classes that use it.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class DutyTaxClass
    {
        /// <summary>
        /// Both sets start empty. The DutyTaxType reference stays null until it is assigned.
        /// </summary>
        public DutyTaxClass()
        {
            this.AccountTaxes = new HashSet<AccountTax>();
            this.StateTaxClasses = new HashSet<StateTaxClass>();
        }
    
        public int ClassId { get; set; }
        public short TaxTypeId { get; set; }
        public string TaxClassName { get; set; }
        public bool ShowInPurchase { get; set; }
        public bool ShowInSales { get; set; }
    
        public virtual ICollection<AccountTax> AccountTaxes { get; set; }
        public virtual DutyTaxType DutyTaxType { get; set; }
        public virtual ICollection<StateTaxClass> StateTaxClasses { get; set; }
    }
}
