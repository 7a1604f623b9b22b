/*
 * A tax class under one duty/tax type, with an int key, a name, and flags for whether it shows in
 * purchase and in sales. AccountTax rows point to it through TaxClassId.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System.Collections.Generic;
    
    public class DutyTaxClass
    {
        public DutyTaxClass()
        {
            this.AccountTaxes = new HashSet<AccountTax>();
        }
    
        public int ClassId { get; set; }
        public short TaxTypeId { get; set; }
        public string TaxClassName { get; set; }
        public bool ShowInPurchase { get; set; }
        public bool ShowInSales { get; set; }
    
        public virtual ICollection<AccountTax> AccountTaxes { get; set; }
        public virtual DutyTaxType DutyTaxType { get; set; }
    }
}
