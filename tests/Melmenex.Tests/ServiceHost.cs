/*
 * Runs the DB service as a child dotnet process on a free loopback port with the chosen metadata
 * store, waits until that port accepts TCP connections, and exposes gRPC clients over one shared
 * channel. Output from both of the service's streams is gathered for failure messages. The Run
 * overloads wrap the service's two-step pattern, an action that returns a task id followed by
 * GetTaskResult, into one call. Dispose kills the process tree so that a later host can reuse the
 * same store.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Grpc.Net.Client;
using Melmenex.DBService;

namespace Melmenex.Tests;

/// <summary>
/// Starts the DB service as README says (its own Main, from its output folder) with one metadata
/// store, and hands out gRPC clients to it.
/// </summary>
public sealed class ServiceHost : IDisposable
{
    public static string MariaDb(string password = "melmenex")
        => $"{{\"connectionType\":\"byConfig\",\"Server\":\"127.0.0.1\",\"Port\":3306,\"Database\":\"melmenex\",\"User\":\"melmenex\",\"Password\":\"{password}\"}}";
    public const string Postgres = "{\"connectionType\":\"byConfig\",\"Server\":\"127.0.0.1\",\"Port\":5432,\"Database\":\"melmenex\",\"UID\":\"melmenex\",\"PWD\":\"melmenex\"}";

    private readonly Process process;
    private readonly GrpcChannel channel;
    public string Output => output.ToString();
    private readonly System.Text.StringBuilder output = new();

    public ServiceHost(string storeType = "Memory", string storeConnection = "")
    {
        // Binding to port 0 lets the OS choose a free port, and the listener is stopped so the
        // service can bind that port itself.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // The service's output folder is found by swapping the test project's path segment for the
        // service project's in this assembly's folder, so both must be built to matching folders.
        var dir = Path.GetDirectoryName(typeof(DataConnectionApi).Assembly.Location)!
            .Replace(Path.Combine("tests", "Melmenex.Tests"), "Melmenex.DBService");
        var start = new ProcessStartInfo("dotnet", "Melmenex.DBService.dll")
        {
            WorkingDirectory = dir,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        start.Environment["GrpcPort"] = port.ToString();
        start.Environment["LD_LIBRARY_PATH"] = Path.Combine(dir, "clidriver", "lib");
        // The test's store name Memory maps to the service's InMemory type, and other names pass
        // through unchanged.
        start.Environment["Database__Type"] = storeType == "Memory" ? "InMemory" : storeType;
        start.Environment["Database__ConnectionString"] = storeConnection;
        process = Process.Start(start)!;
        var started = new TaskCompletionSource();
        // Both handlers run on reader threads, so appends are locked; the start line, or the
        // process exiting, completes the wait below.
        process.OutputDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); if (e.Data?.Contains("DBService start") == true) started.TrySetResult(); };
        process.ErrorDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        process.Exited += (_, _) => started.TrySetResult();
        process.EnableRaisingEvents = true;
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        // The result of the wait is ignored; after it, at most 100 probes 100 ms apart (about ten
        // seconds) check that the port accepts connections.
        started.Task.Wait(TimeSpan.FromSeconds(60));
        // "DBService start" is logged after the migration, just before Kestrel listens.
        for (var i = 0; i < 100 && !process.HasExited; i++)
        {
            try { using var probe = new TcpClient("127.0.0.1", port); break; } catch (SocketException) { Thread.Sleep(100); }
        }
        // A service that ended during startup fails the constructor with everything it printed.
        if (process.HasExited) throw new InvalidOperationException("service ended: " + Output);
        Address = $"http://127.0.0.1:{port}";
        channel = GrpcChannel.ForAddress(Address);
        Connections = new DataConnectionServiceApi.DataConnectionServiceApiClient(channel);
        Models = new DataModelServiceApi.DataModelServiceApiClient(channel);
    }

    public string Address { get; }
    public DataConnectionServiceApi.DataConnectionServiceApiClient Connections { get; }
    public DataModelServiceApi.DataModelServiceApiClient Models { get; }

    /// <summary>Runs one call and reads its task's result.</summary>
    public DataConnectionTaskResultReply Run(Func<DataConnectionServiceApi.DataConnectionServiceApiClient, ActionReply> call)
        => Connections.GetTaskResult(new GetTaskResultReq { TaskId = call(Connections).TaskId });

    public DataModelTaskResultReply Run(Func<DataModelServiceApi.DataModelServiceApiClient, ActionReply> call)
        => Models.GetTaskResult(new GetTaskResultReq { TaskId = call(Models).TaskId });

    /// <summary>Stores a connection to the loopback MariaDB or PostgreSQL and gives its id.</summary>
    public string AddConnection(string name, DataConnectionType type, string properties)
    {
        var reply = Run(c => c.Insert(new ConnectionAddReq
        {
            Name = name,
            Type = type,
            Properties = properties
        }));
        Assert.True(reply.ResultStatus == GetTaskResultStatus.Done, reply.ResultMessage);
        return reply.Result.Id;
    }

    public void Dispose()
    {
        channel.Dispose();
        // Kill(true) ends the whole process tree, and waiting for exit lets the next host open the
        // same store.
        if (!process.HasExited) process.Kill(true);
        process.WaitForExit();
        process.Dispose();
    }
}
