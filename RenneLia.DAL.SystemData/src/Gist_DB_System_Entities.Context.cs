/*
 * Entity Framework 6 context that exposes a DbSet for the system lookup entities, such as
 * Countries, Currencies, SubMenus and VoucherTypes, so callers query and track them through one
 * instance. The constructor passes its string straight to DbContext, which accepts either a
 * connection string or a connection-string name. Because OnModelCreating throws, the context works
 * only when that connection supplies a prebuilt model, and building the model by Code First
 * conventions stops with an exception. Instances hold a database connection and must be disposed,
 * which GistSystemDataExtension does for the context it holds.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace RenneLia.DAL.SystemData.SystemEntities
{	
	public class GistDBSystemEntities: DbContext
	{
        /// <summary>
        /// con goes unchanged to DbContext and decides both the database and where the model comes
        /// from.
        /// </summary>
        public GistDBSystemEntities(string con)
            : base(con)
        {
        }
	
		/// <summary>
		/// EF calls this only when it must build the model by convention; throwing here makes a
		/// connection without a prebuilt model fail early instead of inferring a schema.
		/// </summary>
		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			throw new UnintentionalCodeFirstException();
		}
	
		public DbSet<AccountType> AccountTypes { get; set; }
		public DbSet<BillAdjustType> BillAdjustTypes { get; set; }
		public DbSet<BuyerType> BuyerTypes { get; set; }
		public DbSet<ChequePrintTemplate> ChequePrintTemplates { get; set; }
		public DbSet<City> Cities { get; set; }
		public DbSet<Country> Countries { get; set; }
		public DbSet<Currency> Currencies { get; set; }
		public DbSet<CustomInvoiceTemplate> CustomInvoiceTemplates { get; set; }
		public DbSet<DutyTaxClass> DutyTaxClasses { get; set; }
		public DbSet<DutyTaxType> DutyTaxTypes { get; set; }
		public DbSet<EntryMenu> EntryMenus { get; set; }
		public DbSet<Module> Modules { get; set; }
		public DbSet<OrderStatu> OrderStatus { get; set; }
		public DbSet<PaperSize> PaperSizes { get; set; }
		public DbSet<ProductTaxType> ProductTaxTypes { get; set; }
		public DbSet<PurchaseFormula> PurchaseFormulas { get; set; }
		public DbSet<ReportDataType> ReportDataTypes { get; set; }
		public DbSet<SchemeType> SchemeTypes { get; set; }
		public DbSet<State> States { get; set; }
		public DbSet<StockTransferType> StockTransferTypes { get; set; }
		public DbSet<SubMenu> SubMenus { get; set; }
		public DbSet<SystemMonth> SystemMonths { get; set; }
		public DbSet<SystemVoucherType> SystemVoucherTypes { get; set; }
		public DbSet<TaxDealerType> TaxDealerTypes { get; set; }
		public DbSet<VoucherType> VoucherTypes { get; set; }
		public DbSet<WarrantyType> WarrantyTypes { get; set; }
	}
}
