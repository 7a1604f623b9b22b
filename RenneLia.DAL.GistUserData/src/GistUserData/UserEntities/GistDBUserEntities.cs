/*
 * Entity Framework context over users, roles, user-role links, permissions and chat users.
 * OnModelCreating throws, so the connection string must name the mapping model; without it the
 * context cannot be used.
 */
namespace RenneLia.DAL.GistUserData.UserEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class GistDBUserEntities : DbContext
    {
        public GistDBUserEntities(string con)
            : base(con)
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<ChatUser> ChatUsers { get; set; }
        public DbSet<Role> Roles { get; set; }
        public DbSet<UserPermission> UserPermissions { get; set; }
        public DbSet<UserRole> UserRoles { get; set; }
        public DbSet<User> Users { get; set; }
    }
}
