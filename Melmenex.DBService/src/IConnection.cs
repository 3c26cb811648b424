namespace Melmenex.DBService;

/// <summary>
/// A live connection to one stored data connection's database: open, close, browse and test it.
/// </summary>
public interface IConnection : IDisposable
{
    Task OpenAsync(CancellationToken token);

    Task CloseAsync(CancellationToken token);

    Task<DataExecutorResponse> NavigateAsync(string itemPath, IDictionary<string, object> properties, CancellationToken token);

    Task<DataExecutorResponse> GetItemProfileAsync(string itemPath, IList<string> fieldList, IDictionary<string, object> properties, CancellationToken token);

    Task<DataExecutorResponse> TestConnectionAsync(CancellationToken token);
}
