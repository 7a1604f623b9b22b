/*
 * Gives one voucher's tax for an HSN code as total, CGST, SGST and IGST amounts, each nullable so
 * an absent amount stays null.
 */
using System;


namespace RenneLia.Vouchers.InventoryEntities
{
    public class TaxReconcileHSNCodeEntity
    {
        public Guid VoucherId { get; set; }
        public string HSNCode { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal? CGSTTaxAmount { get; set; }
        public decimal? SGSTTaxAmount { get; set; }
        public decimal? IGSTTaxAmount { get; set; }
    }
}
