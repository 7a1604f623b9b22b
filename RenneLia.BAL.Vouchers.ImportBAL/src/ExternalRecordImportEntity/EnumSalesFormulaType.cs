namespace RenneLia.ExternalRecordImportEntity
{
    /// <summary>
    /// How an imported invoice's amounts are given (SaleImportEntity.FormulaType).
    /// </summary>
    public enum EnumSalesFormulaType
    {
        /// <summary>
        /// Rates and totals as the report gives them, tax included in the grand total.
        /// </summary>
        GrossAmount = 1
    }
}
