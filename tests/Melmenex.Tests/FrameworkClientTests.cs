/*
 * Runs three framework helpers against real endpoints. The blob client works against local
 * development storage. A Refit client registered through AddServiceClient calls an in-process web
 * server. MySqlHelper creates a database on the loopback MySQL server. IEchoApi is the minimal
 * Refit contract for the client test: one GET whose body comes back as a string.
 */
using Melmenex.Framework;
using Melmenex.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Refit;

namespace Melmenex.Tests;

public interface IEchoApi
{
    [Get("/echo")]
    Task<string> Echo();
}

public class FrameworkClientTests
{
    [Fact]
    public async Task BlobClientStoresReadsAndDeletesStrings()
    {
        // Azurite (.ci/services/melmenex-databases) answers as the development storage account.
        var blobs = new AzureBlobClient(new StorageOptions { AzureBlobConnectionString = "UseDevelopmentStorage=true" });
        // An eight-character random suffix gives each run its own group.
        var group = "melmenex-" + Guid.NewGuid().ToString("N")[..8];
        // Uploading an empty string is expected to return null; the other uploads' return values
        // are not checked.
        Assert.Null(await blobs.UploadStringAsync(group, "empty.json", "", default));
        await blobs.UploadStringAsync(group, "a.json", "{\"a\":1}", default);
        // The ü shows that non-ASCII text survives the round trip unchanged.
        await blobs.UploadStringAsync(group, "b.json", "{\"b\":\"ü\"}", default);
        Assert.Equal("{\"b\":\"ü\"}", await blobs.DownloadStringAsync(group, "b.json", default));
        await blobs.DeleteFileAsync(group, "a.json", default);
        // A second delete of the same file is expected not to throw, and reading a missing blob
        // returns null instead of throwing.
        await blobs.DeleteFileAsync(group, "a.json", default);
        Assert.Null(await blobs.DownloadStringAsync(group, "a.json", default));
        // Deleting the group also removes the remaining b.json.
        await blobs.DeleteGroupAsync(group, default);
        Assert.Null(await blobs.DownloadStringAsync(group, "b.json", default));
    }

    [Fact]
    public async Task ServiceClientsRetryAndSendTraceAndLanguage()
    {
        var calls = 0;
        var server = WebApplication.CreateBuilder();
        // Port 0 picks a free port; app.Urls holds the bound address after StartAsync.
        server.WebHost.UseUrls("http://127.0.0.1:0");
        await using var app = server.Build();
        // Calls start at 0, so ++calls gives 1 and 2, which get 503, and then 3, which gets the
        // text. With MaxRetryCount 2, one call plus two retries reaches that third answer.
        app.MapGet("/echo", (HttpContext c) => ++calls < 3
            ? Results.StatusCode(503)
            : Results.Text($"{c.Request.Headers["trace-id"]} {c.Request.Headers["Accept-Language"]}"));
        await app.StartAsync();

        var services = new ServiceCollection();
        var config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ServiceEndpoints:echo:BaseAddress"] = app.Urls.First(),
            ["ServiceEndpoints:echo:MaxRetryCount"] = "2",
            ["ServiceEndpoints:echo:RetryIntervalMilliseconds"] = "10"
        }).Build();
        var http = new DefaultHttpContext();
        // The trace id is set in HttpContext.Items, not in headers. The echo expects the client to
        // send it as a trace-id header and CurrentUICulture as Accept-Language.
        http.Items["trace-id"] = "trace-9";
        services.AddSingleton<IHttpContextAccessor>(new HttpContextAccessor { HttpContext = http });
        services.AddServiceClient<IEchoApi>(config, "echo");
        using var provider = services.BuildServiceProvider();
        System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");

        Assert.Equal("trace-9 de-DE", await provider.GetRequiredService<IEchoApi>().Echo());
        Assert.Equal(3, calls);
        // From -5, ++calls gives -4, -3 and -2, all below 3, so the first try and both retries get
        // 503 and Refit throws ApiException.
        calls = -5;
        await Assert.ThrowsAsync<ApiException>(() => provider.GetRequiredService<IEchoApi>().Echo());
    }

    [Fact]
    public async Task MySqlHelperCreatesTheDatabaseOfTheConnectionString()
    {
        var name = "melmenex_init_" + Guid.NewGuid().ToString("N")[..8];
        var server = "Server=127.0.0.1;Port=3306;User=melmenex;Password=melmenex";
        // InitDb receives a connection string for an existing database plus the new name. The
        // string it returns is expected to differ only in its Database part.
        var connection = await MySqlHelper.InitDb(server + ";Database=melmenex", name);
        Assert.Equal($"Server=127.0.0.1;Port=3306;User=melmenex;Password=melmenex;Database={name}", connection);
        // When the string has no Database part, ChangeDatabaseOfConnectString appends one.
        Assert.Equal(server + ";Database=x", MySqlHelper.ChangeDatabaseOfConnectString(server, "x"));
        using var db = new MySql.Data.MySqlClient.MySqlConnection(connection);
        db.Open();
        using var drop = db.CreateCommand();
        // The name passes through FormatName before it goes into the DROP statement.
        drop.CommandText = $"DROP DATABASE {MySqlHelper.FormatName(name)}";
        drop.ExecuteNonQuery();
    }
}
