/*
 * Names a duty or tax type and lists the tax classes, account taxes and voucher types that refer
 * to it.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class DutyTaxType
    {
        /// <summary>
        /// All three sets start empty, so entries can be added to a new instance directly.
        /// </summary>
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
