/*
 * Exercises the data connection service through ServiceHost against MySQL and PostgreSQL servers
 * on loopback and against a file-backed SQLite store. Each test builds its own host and adds
 * connections with AddConnection, which returns the id that later requests use. Requests go
 * through Run, and the tests check each reply's ResultStatus, ResultMessage and results. Tests
 * that need real tables create them first with direct driver connections through Execute. They
 * drop them in finally blocks, so a failed assertion leaves no schema behind.
 */
using Melmenex.DBService;

namespace Melmenex.Tests;

public class DataConnectionTests
{
    /// <summary>
    /// The steps run in order because each one relies on the state the previous step left behind.
    /// </summary>
    [Fact]
    public void CreateListPageUpdateTestAndDeleteConnections()
    {
        using var host = new ServiceHost();
        var maria = host.AddConnection("maria", DataConnectionType.MySql, ServiceHost.MariaDb());
        var pg = host.AddConnection("pg", DataConnectionType.PostgreSql, ServiceHost.Postgres);

        var all = host.Run(c => c.Query(new ConnectionListQueryReq()));
        // Names are sorted before the comparison because the list order is not asserted.
        Assert.Equal(new[] { "maria", "pg" }, all.Results.Select(r => r.Name).OrderBy(n => n));
        // The listed Properties are expected to show a run of asterisks in place of the stored
        // secret.
        Assert.Contains("********", all.Results.First(r => r.Name == "maria").Properties);
        // With PageSize 1, PageIndex 1 returns the second entry, pg, so pages count from zero;
        // TotalCount still reports both connections.
        var page = host.Run(c => c.Query(new ConnectionListQueryReq { PageIndex = 1, PageSize = 1 }));
        Assert.Equal(2, page.TotalCount);
        Assert.Equal("pg", Assert.Single(page.Results).Name);

        var updated = host.Run(c => c.Update(new ConnectionUpdateReq { Id = maria, Name = "maria", Description = "loopback", Properties = ServiceHost.MariaDb() }));
        Assert.Equal("loopback", updated.Result.Description);
        // Renaming maria to pg, a name another connection already holds, is expected to fail with
        // Error instead of creating a duplicate.
        Assert.Equal(GetTaskResultStatus.Error, host.Run(c => c.Update(new ConnectionUpdateReq { Id = maria, Name = "pg", Properties = ServiceHost.MariaDb() })).ResultStatus);

        Assert.Equal(GetTaskResultStatus.Done, host.Run(c => c.Test(new ConnectionTestReq { Id = maria })).ResultStatus);
        Assert.Equal(GetTaskResultStatus.Done, host.Run(c => c.Test(new ConnectionTestReq { Id = pg })).ResultStatus);
        // Test also accepts an unsaved connection given by Type and Properties. The properties
        // built with "wrong" are rejected by the server, and the driver's Access denied text comes
        // back in ResultMessage.
        var wrong = host.Run(c => c.Test(new ConnectionTestReq { Type = DataConnectionType.MySql, Properties = ServiceHost.MariaDb("wrong") }));
        Assert.Equal(GetTaskResultStatus.Error, wrong.ResultStatus);
        Assert.Contains("Access denied", wrong.ResultMessage);

        host.Run(c => c.Delete(new DeleteReq { Id = pg }));
        Assert.Equal("maria", Assert.Single(host.Run(c => c.Query(new ConnectionListQueryReq())).Results).Name);
        // After the delete, Get on the removed id reports Error, not an empty result.
        Assert.Equal(GetTaskResultStatus.Error, host.Run(c => c.Get(new GetReq { Id = pg })).ResultStatus);
    }

    [Fact]
    public void NameFilterFindsConnectionsInASqliteStore()
    {
        // A unique file name in the temp folder keeps repeated or parallel runs apart.
        var file = Path.Combine(Path.GetTempPath(), "melmenex-" + Guid.NewGuid().ToString("N") + ".db");
        try
        {
            // The host is declared inside try, so it is disposed at the end of that block, before
            // finally deletes the database file.
            using var host = new ServiceHost("Sqlite", $"Data Source={file}");
            host.AddConnection("Line A", DataConnectionType.MySql, ServiceHost.MariaDb());
            host.AddConnection("store", DataConnectionType.MySql, ServiceHost.MariaDb());
            // NameLike "line" matches "Line A" but not "store", so the match is expected to be
            // partial and case-insensitive.
            var found = host.Run(c => c.Query(new ConnectionListQueryReq { NameLike = "line" }));
            // Passing ResultMessage makes a failure show the service's own error text.
            Assert.True(found.ResultStatus == GetTaskResultStatus.Done, found.ResultMessage);
            Assert.Equal("Line A", Assert.Single(found.Results).Name);
        }
        finally
        {
            File.Delete(file);
        }
    }

    /// <summary>
    /// Every case points at port 1 on loopback, where no server listens, so each driver fails and
    /// its own error text is expected to surface.
    /// </summary>
    [Theory]
    [InlineData(DataConnectionType.Sqlserver, "Server=127.0.0.1,1;Database=x;User ID=u;Password=p;Connect Timeout=3", "Could not open a connection to SQL Server")]
    [InlineData(DataConnectionType.Oracle, "Data Source=127.0.0.1:1/x;User Id=u;Password=p", "ORA-50201")]
    [InlineData(DataConnectionType.Db2, "Server=127.0.0.1:1;Database=x;UID=u;PWD=p", "SQL30081N")]
    [InlineData(DataConnectionType.MongoDb, "mongodb://127.0.0.1:1/?serverSelectionTimeoutMS=1000", "Connection refused")]
    public void EnginesWithoutServerAnswerWithTheirDriversError(DataConnectionType type, string connectionString, string error)
    {
        using var host = new ServiceHost();
        // The doubled braces in the interpolated string produce a JSON object
        // {"ConnectionString":"..."}; none of the values contains a quote or backslash, so no
        // escaping is needed.
        var reply = host.Run(c => c.Test(new ConnectionTestReq { Type = type, Properties = $"{{\"ConnectionString\":\"{connectionString}\"}}" }));
        // The driver error may arrive in ResultMessage or in ExecuteResult.Result, so both are
        // concatenated; a null ExecuteResult adds nothing.
        Assert.Contains(error, reply.ResultMessage + reply.ExecuteResult?.Result);
    }

    /// <summary>
    /// Takes ownership of db: it opens the connection, runs one non-query statement and disposes
    /// the connection when done.
    /// </summary>
    private static void Execute(System.Data.Common.DbConnection db, string sql)
    {
        using (db)
        {
            db.Open();
            using var command = db.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
    }

    [Fact]
    public void PostgreSqlConnectionListsItsTables()
    {
        const string pgConnection = "Host=127.0.0.1;Port=5432;Database=melmenex;Username=melmenex;Password=melmenex";
        // IF NOT EXISTS lets a rerun succeed after an aborted run left the table behind.
        Execute(new Npgsql.NpgsqlConnection(pgConnection), "CREATE TABLE IF NOT EXISTS navigate_stock (id int PRIMARY KEY)");
        try
        {
            using var host = new ServiceHost();
            var pg = host.AddConnection("pg", DataConnectionType.PostgreSql, ServiceHost.Postgres);
            // Navigate with only an Id lists the connection's items; the table name is expected in
            // double quotes, as JSON string output.
            var reply = host.Run(c => c.Navigate(new ConnectionNavigateReq { Id = pg }));
            Assert.True(reply.ResultStatus == GetTaskResultStatus.Done, reply.ResultMessage);
            Assert.Contains("\"navigate_stock\"", reply.ExecuteResult.Result);
        }
        finally
        {
            Execute(new Npgsql.NpgsqlConnection(pgConnection), "DROP TABLE IF EXISTS navigate_stock");
        }
    }

    [Fact]
    public void MySqlConnectionGivesColumnsOfATableInAnotherSchema()
    {
        const string mariaConnection = "Server=127.0.0.1;Port=3306;Database=melmenex;User=melmenex;Password=melmenex";
        // The connector runs both statements in one command. The table lives in a second database,
        // so ItemPath has to name that schema.
        Execute(new MySql.Data.MySqlClient.MySqlConnection(mariaConnection), "CREATE DATABASE IF NOT EXISTS navigate_other; CREATE TABLE IF NOT EXISTS navigate_other.stock (id int PRIMARY KEY, qty int)");
        try
        {
            using var host = new ServiceHost();
            var maria = host.AddConnection("maria", DataConnectionType.MySql, ServiceHost.MariaDb());
            // ItemPath given as schema.table asks for that table's columns; the qty column can
            // only come from navigate_other.stock.
            var reply = host.Run(c => c.Navigate(new ConnectionNavigateReq { Id = maria, ItemPath = "navigate_other.stock" }));
            Assert.True(reply.ResultStatus == GetTaskResultStatus.Done, reply.ResultMessage);
            Assert.Contains("\"qty\"", reply.ExecuteResult.Result);
        }
        finally
        {
            Execute(new MySql.Data.MySqlClient.MySqlConnection(mariaConnection), "DROP DATABASE IF EXISTS navigate_other");
        }
    }
}
