/*
 * Records a dealer's name, addresses and CST and LST numbers against a voucher. The row is
 * identified by voucher type, voucher id, transaction id and account, with an optional dealer
 * type.
 */
using System;
using RenneLia.CommonEntities;


namespace RenneLia.Vouchers.InventoryEntities
{
    public class VoucherDealerInfoEntity
    {
        public Guid Id { get; set; }
        public short VoucherTypeId { get; set; }
        public Guid VoucherId { get; set; }
        public Guid TransactionId { get; set; }
        public short? DealerTypeId { get; set; }
        public Guid AccountId { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string CSTNo { get; set; }
        public string LSTNo { get; set; }

        public TaxDealerTypeEntity TaxDealerType { get; set; }
    }
}
