using System;

namespace RenneLia.ExternalRecordImportEntity
{
    /// <summary>
    /// The outcome of importing one voucher, shown in the verify form's grid after the import.
    /// </summary>
    public class VoucherImportResultEntity
    {
        public string VoucherNumber { get; set; }
        public Guid? VoucherId { get; set; }
        public bool IsImported { get; set; }
        public string Message { get; set; }
    }
}
