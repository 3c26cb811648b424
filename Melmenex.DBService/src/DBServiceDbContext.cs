/*
 * EF Core context exposing the data connection, data model and model column tables, plus a startup
 * helper that applies migrations.
 */
using Microsoft.EntityFrameworkCore;

namespace Melmenex.DBService
{
    public class DBServiceDbContext : DbContext
    {
        public DbSet<DataConnection> DataConnection { get; set; } = null!;
        public DbSet<DataModel> DataModel { get; set; } = null!;
        public DbSet<DataModelColumn> DataModelColumn { get; set; } = null!;

        public DBServiceDbContext(DbContextOptions<DBServiceDbContext> options) : base(options)
        {
        }

        public async Task MigrationAsync(CancellationToken token)
        {
            //已经应用过的迁移不再进行更新
            var allMigrations = Database.GetAppliedMigrations().ToList();
            // Migrations run only while the init migration is missing from the applied list; once
            // it is recorded, this method applies nothing further.
            if(!allMigrations.Any(c => c == "20231206030115_init"))
            {
                await Database.MigrateAsync(token);
            }
        }
    }
}
