namespace RenneLia.BAL.VouchersDataContract
{
    /// <summary>
    /// Marks a voucher BAL as offering searches that return vouchers of the given type.
    /// </summary>
    public interface ICRUDVoucherSearch<TVoucher>
    {
    }
}
