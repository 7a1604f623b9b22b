/*
 * A lookup of duty/tax types with a short key and a name. Tax classes, account tax rows and
 * voucher types refer to it, and the constructor starts those collections empty.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System.Collections.Generic;
    
    public class DutyTaxType
    {
        public DutyTaxType()
        {
            this.AccountTaxes = new HashSet<AccountTax>();
            this.DutyTaxClasses = new HashSet<DutyTaxClass>();
            this.VoucherTypes = new HashSet<VoucherType>();
        }
    
        public short TaxTypeId { get; set; }
        public string TaxTypeName { get; set; }
    
        public virtual ICollection<AccountTax> AccountTaxes { get; set; }
        public virtual ICollection<DutyTaxClass> DutyTaxClasses { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
    }
}
