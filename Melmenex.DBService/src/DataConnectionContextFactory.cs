/*
 * Builds the EF Core DbContext for design-time tooling such as migrations. The constructor reads
 * the Database section of appsettings.json from the current working directory, and CreateDbContext
 * points a SQLite provider at that section's ConnectionString.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Melmenex.Framework.Entities;
using System.IO;

namespace Melmenex.DBService
{
    public class DataConnectionContextFactory : IDesignTimeDbContextFactory<DBServiceDbContext>
    {
        private readonly DatabaseOptions databaseOptions;
        public DataConnectionContextFactory()
        {
            // Configuration is bound once per factory, so a missing or unreadable appsettings.json
            // fails at construction rather than in CreateDbContext.
            var configuration = BuildConfiguration();
            databaseOptions = configuration.GetSection("Database").Get<DatabaseOptions>();
        }

        public DBServiceDbContext CreateDbContext(string[] args)
        {
            var optionsBuilder = new DbContextOptionsBuilder<DBServiceDbContext>();
            optionsBuilder.UseSqlite(databaseOptions.ConnectionString);
            return new DBServiceDbContext(optionsBuilder.Options);
        }

        /// <summary>
        /// 从 appsettings.json 文件中加载配置文件对象
        /// </summary>
        /// <returns></returns>
        private static IConfigurationRoot BuildConfiguration()
        {
            // optional: false makes Build throw when the file is absent; the base path is the
            // process's working directory, not the assembly folder.
            var builder = new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json", optional: false);
            return builder.Build();
        }
    }
}
