namespace RenneLia.BusinessEntities
{
    using System;

    /// <summary>
    /// This entity is used to handle Financial Year details of businesses.
    /// </summary>
    public class FinancialYearEntity
    {
        /// <summary>
        /// One financial year of a business. YearId identifies it, and BusinessId links it to its
        /// business.
        /// </summary>
        public Guid YearId { get; set; }
        public Guid BusinessId { get; set; }
        /// <summary>
        /// YearStart should come before YearEnd. BookStart is the date from which entries are
        /// booked in this year.
        /// </summary>
        public System.DateTime YearStart { get; set; }
        public System.DateTime YearEnd { get; set; }
        public System.DateTime BookStart { get; set; }
        /// <summary>
        /// A closed year is marked by this flag. Callers decide what that permits.
        /// </summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// This Flag is to indicates that user is Selected this FinancialYear
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
