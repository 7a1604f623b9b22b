namespace RenneLia.BAL.VouchersDataContract
{
    /// <summary>
    /// Marks a voucher BAL as handling one voucher header type with its line item collection.
    /// </summary>
    public interface ICRUDVoucher<TVoucher, TLineItems>
    {
    }
}
