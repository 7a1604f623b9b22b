using System;

namespace RenneLia.ExternalRecordImportEntity
{
    /// <summary>
    /// A charge of an imported invoice (shipping, gift wrap), booked to the account named
    /// ExpenseName; AccountId is set when such an account exists.
    /// </summary>
    public class SaleImportExpencesEntity
    {
        public string ExpenseName { get; set; }
        public decimal ExpenseAmount { get; set; }
        public bool IsTaxable { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
        public Guid? AccountId { get; set; }
    }
}
