/*
 * Checks that each of the Sqlite, MySql and Xml metadata stores is migrated when the service
 * starts and keeps a stored connection across a restart of the service on the same store.
 */
using Melmenex.DBService;

namespace Melmenex.Tests;

public class MetadataStoreTests
{
    [Theory]
    [InlineData("Sqlite")]
    [InlineData("MySql")]
    [InlineData("Xml")]
    public void StoreIsMigratedAtStartAndKeepsConnections(string store)
    {
        var file = Path.Combine(Path.GetTempPath(), "melmenex-" + Guid.NewGuid().ToString("N"));
        // A short Guid slice gives each run its own MySql database, which the cleanup drops.
        var database = "melmenex_store_" + Guid.NewGuid().ToString("N")[..8];
        var connection = store switch
        {
            "Sqlite" => $"Data Source={file}.db",
            "MySql" => $"Server=127.0.0.1;Port=3306;Database={database};User=melmenex;Password=melmenex",
            _ => ""
        };
        var xml = Path.Combine(Path.GetDirectoryName(typeof(DataConnectionApi).Assembly.Location)!
            .Replace(Path.Combine("tests", "Melmenex.Tests"), "Melmenex.DBService"), "demo.xml");
        // Deleting demo.xml makes the Xml store start empty, so the migration must run and the
        // kept connection cannot be left over from an earlier run.
        if (store == "Xml") File.Delete(xml);
        try
        {
            using (var host = new ServiceHost(store, connection))
            {
                host.AddConnection("kept", DataConnectionType.MySql, ServiceHost.MariaDb());
            }
            using (var host = new ServiceHost(store, connection))
            {
                // Exactly one connection means the second startup's migration neither lost nor
                // duplicated the stored one.
                Assert.Equal("kept", Assert.Single(host.Run(c => c.Query(new ConnectionListQueryReq())).Results).Name);
            }
            if (store == "Xml") Assert.Contains("20231206030115_init", File.ReadAllText(xml));
        }
        finally
        {
            File.Delete(file + ".db");
            if (store == "MySql")
            {
                using var admin = new MySql.Data.MySqlClient.MySqlConnection("Server=127.0.0.1;Port=3306;User=melmenex;Password=melmenex");
                admin.Open();
                using var drop = admin.CreateCommand();
                drop.CommandText = $"DROP DATABASE IF EXISTS {database}";
                drop.ExecuteNonQuery();
            }
        }
    }
}
