/*
 * Flat record for one account in a batch, with its group, opening amount, type and date, credit
 * terms and an optional system-defined id.
 */
namespace RenneLia.Master.Account.Entities
{
    using System;

    public class MultipleAccountEntity
    {
        public Guid AccountId { get; set; }

        public string AccountName { get; set; }

        public Guid GroupId { get; set; }

        public string GroupName { get; set; }

        public decimal? OpeningAmount { get; set; }

        public string OpeningType { get; set; }

        public DateTime OpeningDate { get; set; }

        /// <summary>
        /// Holds the opening date as text beside the DateTime OpeningDate, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        public string StrOpeningDate { get; set; }

        public string BillAdjustment { get; set; }

        public decimal? CreditLimit { get; set; }

        public short? CreditDays { get; set; }

        public decimal? ChargesAfterDue { get; set; }

        public short? SystemDefinedId { get; set; }
    }
}
