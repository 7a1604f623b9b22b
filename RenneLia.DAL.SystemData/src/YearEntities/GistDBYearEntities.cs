namespace RenneLia.DAL.FinancialYearData.YearEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Database-first context of the year model (YearBaseClass); no caller queries a set of it yet.
    /// </summary>
    public class GistDBYearEntities : DbContext
    {
        public GistDBYearEntities(string con)
            : base(con)
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    }
}
