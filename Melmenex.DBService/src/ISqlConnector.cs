namespace Melmenex.DBService;

/// <summary>
/// Runs SQL on one engine and maps its type names to DataType.
/// </summary>
public interface ISqlConnector : IDisposable
{
    Task<DataExecutorResponse> ExecuteSql(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token);

    Task<DataExecutorResponse<IList<T>>> QueryList<T>(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token);

    Task<DataExecutorResponse<IList<ColumnInfo>>> GetSchema(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token);

    DataType GetDataType(string dbType);
}
