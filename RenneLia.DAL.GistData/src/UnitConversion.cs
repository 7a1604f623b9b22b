/*
 * Records a decimal conversion factor between two units of one business, stored as the FromUnit
 * and ToUnit ids and ConversionValue. It also carries audit stamps and references to its business
 * and to two units.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class UnitConversion
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid FromUnit { get; set; }
        public System.Guid ToUnit { get; set; }
        public decimal ConversionValue { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
    }
}
