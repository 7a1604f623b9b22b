/*
 * Entity Framework 6 context over the import database, exposing one DbSet per entity type in these
 * files for querying and saving. Its model comes from a designer mapping rather than from these
 * classes, so Code First model building is refused.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq.Expressions;
namespace RenneLia.DAL.ImportData.ImportEntities
{
    public class GistDBImportEntities : DbContext
    {
        /// <summary>
        /// The string goes straight to DbContext, which accepts either a connection string or a
        /// named connection.
        /// </summary>
        public GistDBImportEntities(string con)
            : base(con)
        {
     
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework raises this when the context is used as Code First, so a connection
            // lacking model metadata fails here instead of building a model from the classes.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<AccountGroup> AccountGroups { get; set; }
        public DbSet<Account> Accounts { get; set; }
        public DbSet<Sale> Sales { get; set; }
        public DbSet<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public DbSet<SalesLineItem> SalesLineItems { get; set; }
        public DbSet<State> States { get; set; }
        public DbSet<SalesReturn> SalesReturns { get; set; }
        public DbSet<SalesReturnAccountAddress> SalesReturnAccountAddresses { get; set; }
        public DbSet<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public DbSet<ProductBatch> ProductBatches { get; set; }
        public DbSet<Product> Products { get; set; }
    }
}
