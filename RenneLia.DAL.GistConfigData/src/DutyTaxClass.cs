/*
 * Tax class entity with an int key, a short tax type id and a name, linked to account taxes and
 * state tax classes.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System.Collections.Generic;
    
    public class DutyTaxClass
    {
        public DutyTaxClass()
        {
            this.AccountTaxes = new HashSet<AccountTax>();
            this.StateTaxClasses = new HashSet<StateTaxClass>();
        }
    
        public int ClassId { get; set; }
        public short TaxTypeId { get; set; }
        public string TaxClassName { get; set; }
        /// <summary>
        /// ShowInPurchase and ShowInSales are independent flags, so a class may show in both lists,
        /// in one, or in neither.
        /// </summary>
        public bool ShowInPurchase { get; set; }
        public bool ShowInSales { get; set; }
    
        public virtual ICollection<AccountTax> AccountTaxes { get; set; }
        public virtual ICollection<StateTaxClass> StateTaxClasses { get; set; }
    }
}
