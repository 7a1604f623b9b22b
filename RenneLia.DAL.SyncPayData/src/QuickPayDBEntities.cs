/*
 * Entity Framework 6 context over an existing database. It is built from the connection string or
 * name passed to DbContext, and it exposes one DbSet for each entity class in this namespace for
 * queries and changes.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class QuickPayDBEntities : DbContext
    {
        public QuickPayDBEntities(string con) : base(con) { }

        /// <summary>
        /// Throwing UnintentionalCodeFirstException stops Entity Framework from building the model
        /// by Code First conventions, so the connection string has to name the mapping metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual DbSet<AccountGroup> AccountGroups { get; set; }
        public virtual DbSet<AccountLedger> AccountLedgers { get; set; }
        public virtual DbSet<AccountOption> AccountOptions { get; set; }
        public virtual DbSet<Account> Accounts { get; set; }
        public virtual DbSet<AccountShipAddress> AccountShipAddresses { get; set; }
        public virtual DbSet<AccountType> AccountTypes { get; set; }
        public virtual DbSet<BusinessConfiguration> BusinessConfigurations { get; set; }
        public virtual DbSet<FinancialYear> FinancialYears { get; set; }
        public virtual DbSet<Sale> Sales { get; set; }
        public virtual DbSet<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<AccountMailingAddress> AccountMailingAddresses { get; set; }
    }
}
