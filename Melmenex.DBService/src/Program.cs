/*
 * Starts the database service as a gRPC host. Kestrel listens on one HTTP/2 port, the EF Core
 * context is bound to the provider named in the "Database" configuration section, and the data
 * connection and data model APIs are mapped. Before serving, it creates a scope and runs the
 * context's migration step, except for the in-memory store. A failure there is logged and
 * rethrown, so the process stops before app.Run.
 */
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using Melmenex.DBService;
using Melmenex.Framework;
using Melmenex.Framework.Entities;
using Melmenex.Framework.Middleware;
using Melmenex.Services;
using System.Net;
using System.Threading;

internal class Program {
    private static void Main(string[] args) {
        var builder = WebApplication.CreateBuilder(args);
        builder.Host.UseSerilog();

        builder.WebHost.ConfigureKestrel((options) => {
            // GetValue<int> yields 0 when "GrpcPort" is missing, so any value that is not positive
            // falls back to 50001. The port is bound on all IPv4 interfaces.
            options.Listen(IPAddress.Any, builder.Configuration.GetValue<int>("GrpcPort") > 0 ? builder.Configuration.GetValue<int>("GrpcPort") : 50001, listenOptions => {
                // Only HTTP/2 is accepted, as gRPC needs it. With no TLS configured on this
                // endpoint, clients must open HTTP/2 connections directly.
                listenOptions.Protocols = HttpProtocols.Http2;
            });
        });

        // Add services to the container.
        builder.Services.AddEndpointsApiExplorer();
        builder.Services.AddGrpc();
        var databaseOptions = builder.Configuration.GetSection("Database").Get<DatabaseOptions>();
        // There is one context registration per database type. Both the context and its options
        // are scoped, so each request or scope gets its own instance. Only the MySQL and SQLite
        // branches read the connection string.
        switch (databaseOptions.Type) {
            case DatabaseType.Xml:
                builder.Services.AddDbContext<DBServiceDbContext>(p => p.UseXML("demo"), contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
                break;
            case DatabaseType.InMemory:
                builder.Services.AddDbContext<DBServiceDbContext>(p => p.UseInMemoryDatabase("demo"), contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
                break;
            case DatabaseType.MySql:
                builder.Services.AddDbContext<DBServiceDbContext>(p => p.UseMySql(databaseOptions.ConnectionString, new MySqlServerVersion("8.0.35")), contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
                break;
            case DatabaseType.Sqlite:
                builder.Services.AddDbContext<DBServiceDbContext>(p => p.UseSqlite(databaseOptions.ConnectionString), contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
                break;
        }

        builder.Services.AddAutoMapper(config => {
            config.AddProfile<DataConnectionProfile>();
        });

        // The options object read above is shared as a singleton, so services see the same
        // database type and connection string that chose the provider.
        builder.Services.AddSingleton<DatabaseOptions>(databaseOptions);
        builder.Services.AddSingleton<IExceptionService, ExceptionService>();
        builder.Services.AddSingleton<IHttpContextAccessor, HttpContextAccessor>();
        builder.Services.AddSingleton<IHttpExceptionProcessor, HttpExceptionProcess>();

        builder.Services.AddScoped<IDataConnectionService, DataConnectionService>();
        builder.Services.AddScoped<IDataModelService, DataModelService>();
        builder.Services.AddScoped<IDataModelColumnService, DataModelColumnService>();
        builder.Services.AddScoped<ITableOperationService, TableOperationService>();
        builder.Services.AddScoped<DataCenterContext>();

        builder.Services.AddContextServices();


        var app = builder.Build();
        app.InitLogConfig(builder.Configuration);
        app.UseTrace();
        // The access log buffers whole responses, which gRPC calls cannot have: it logs the plain HTTP requests.
        app.UseWhen(c => c.Request.ContentType?.StartsWith("application/grpc") != true, a => a.UseLogAccess());
        // Configure the HTTP request pipeline.
        app.MapGrpcService<DataConnectionApi>();
        app.MapGrpcService<DataModelApi>();
        app.MapGet("/", () => "Communication with gRPC endpoints must be made through a gRPC client. To learn how to create a client, visit: https://go.microsoft.com/fwlink/?linkid=2086909");
        app.UseRouting();

        app.UseHttpsRedirection();

        // This runs synchronously before app.Run, so no call is served until the migration step
        // has finished or thrown.
        AutoDatabaseMigration(app, CancellationToken.None).GetAwaiter().GetResult();

        app.Run();

        async Task AutoDatabaseMigration(IApplicationBuilder applicationBuilder, CancellationToken token) {
            // The context is scoped, so it is resolved from a scope created here rather than the
            // root provider. Disposing the scope disposes the context.
            using var scope = applicationBuilder.ApplicationServices.CreateScope();
            var logger = scope.ServiceProvider.GetRequiredService<ILogger<DBServiceDbContext>>();
            try {
                // The in-memory store is skipped, so in that case only the startup message is
                // logged.
                if (databaseOptions.Type != DatabaseType.InMemory) {
                    var dbContext = scope.ServiceProvider.GetRequiredService<DBServiceDbContext>();
                    await dbContext.MigrationAsync(token);
                }
                logger.LogInformation("DBService start");
            } catch (Exception ex) {
                logger.LogError(ex, "Create tables failed.");
                // Rethrowing lets the exception escape GetResult in Main, ending startup.
                throw;
            }
        }
    }
}
