/*
 * Each operation takes the data connection to run against and a table name, and reports its
 * outcome as a DataExecutorResponse; the two operations that add or change a column answer with a
 * response typed with DataModelColumn.
 */
namespace Melmenex.DBService;

/// <summary>
/// Creates, renames and drops the tables and columns behind the data models.
/// </summary>
public interface ITableOperationService
{
    /// <summary>
    /// The new table gets a primary key column of the given name and PrimaryKeyType.
    /// </summary>
    Task<DataExecutorResponse> CreateTableAsync(DataConnection connection, string tableName, string primaryKeyColumnName, PrimaryKeyType primaryKeyType, CancellationToken token);

    Task<DataExecutorResponse> UpdateTableAsync(DataConnection connection, string oldName, string newName, CancellationToken token);

    Task<DataExecutorResponse> DeleteTableAsync(DataConnection connection, string tableName, CancellationToken token);

    /// <summary>
    /// Length, precision and scale are optional and come after the token, so a caller may leave any
    /// of them out.
    /// </summary>
    Task<DataExecutorResponse<DataModelColumn>> AddColumnAsync(DataConnection connection, string tableName, string colName, DataType type, bool nullable, CancellationToken token, long? length = null, int? precision = null, int? scale = null);

    Task<DataExecutorResponse<DataModelColumn>> UpdateColumnAsync(DataConnection connection, string tableName, string oldName, string newName, DataType type, bool nullable, CancellationToken token, long? length = null, int? precision = null, int? scale = null);

    Task<DataExecutorResponse> DeleteColumnAsync(DataConnection connection, string tableName, string colName, CancellationToken token);
}
