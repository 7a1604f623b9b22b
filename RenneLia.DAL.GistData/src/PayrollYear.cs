/*
 * Records one payroll year of a business as a required start date and end date under a
 * PayRollYearId, with a reference to the business configuration.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class PayrollYear
    {
        public System.Guid PayRollYearId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.DateTime StartDate { get; set; }
        public System.DateTime EndDate { get; set; }
        
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
