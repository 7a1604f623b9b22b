/*
 * Holds one invoice expense line: its name and amount, an optional percentage basis, an IsLess
 * flag, a short SerialNumber and FormulaType, and its own taxable flag, rate and tax amount.
 */
using System;

namespace RenneLia.Reports.Core
{
    public class InvoiceExpencesEntity
    {
        public string ExpenceName { get; set; }
        public bool IsLess { get; set; }
        public Nullable<bool> IsPercentage { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public short SerialNumber { get; set; }
        public short FormulaType { get; set; }
        public decimal ExpenceAmount { get; set; }
        public bool IsTaxable { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TaxPercentage { get; set; }       
    }
}
