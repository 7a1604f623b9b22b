/*
 * Names a bill-adjustment type by a short id and collects the VoucherBillAdjustment rows of that
 * type, starting from an empty set.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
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
