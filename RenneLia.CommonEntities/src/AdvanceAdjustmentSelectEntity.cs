/*
 * Holds one row for choosing an advance to adjust: receipt number and date, advance reference,
 * optional line item link, amount and tax percentage.
 */
using System;

namespace RenneLia.CommonEntities
{
    public class AdvanceAdjustmentSelectEntity
    {
        public string ReceiptNumber { get; set; }

        public string AdvanceReferenceNumber { get; set; }

        public Guid? ReferenceLineitemId { get; set; }

        public DateTime ReceiptDate { get; set; }

        public decimal AdvanceAmount { get; set; }

        public decimal AdvanceTaxPercentage { get; set; }

    }
}
