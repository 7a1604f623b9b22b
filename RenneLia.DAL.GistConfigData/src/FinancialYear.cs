/*
 * Financial-year row for one business, keyed by Guid: the year's start and end dates, a separate
 * book start date, and closed and selected flags. Years refer to each other only through nullable
 * id fields, and accounts attach through AccountFinancialYearMappings.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    using System.Collections.Generic;
    
    public class FinancialYear
    {
        public FinancialYear()
        {
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
        }
    
        public System.Guid YearId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.DateTime YearStart { get; set; }
        public System.DateTime YearEnd { get; set; }
        public System.DateTime BookStart { get; set; }
        public bool IsClosed { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// PreviousYearId and NewYearId are plain ids with no navigation property here, so moving
        /// to a neighbouring year needs a separate lookup by YearId.
        /// </summary>
        public Nullable<System.Guid> PreviousYearId { get; set; }
        public bool IsNewYearCreated { get; set; }
        public Nullable<System.Guid> NewYearId { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
    }
}
