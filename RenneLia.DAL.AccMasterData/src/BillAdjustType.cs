/*
 * A lookup of bill adjustment kinds with a short key and a name. VoucherBillAdjustment refers to
 * it through AdjustTypeId.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System.Collections.Generic;
    
    public class BillAdjustType
    {
        public BillAdjustType()
        {
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
        }
    
        public short TypeId { get; set; }
        public string TypeName { get; set; }
    
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
    
    }
}
