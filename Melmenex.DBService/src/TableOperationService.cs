/*
 * Runs table and column schema changes on a given data connection by forwarding each call to a
 * table operation. Every method builds a new TableOperationFactory from the connection and the
 * shared DataCenterContext, takes the operation it returns, and passes the arguments through
 * unchanged. The service holds no state other than that context, so calls do not depend on each
 * other or on their order.
 */
using Melmenex.Services;

namespace Melmenex.DBService;

public class TableOperationService : BaseService, ITableOperationService
{
    private readonly DataCenterContext _dataCenterContext;

    public TableOperationService(DataCenterContext dataCenterContext)
    {
        _dataCenterContext = dataCenterContext;
    }

    public async Task<DataExecutorResponse> CreateTableAsync(DataConnection connection, string tableName, string primaryKeyColumnName, PrimaryKeyType primaryKeyType, CancellationToken token)
    {
        // A factory is built per call because the operation it returns depends on the connection
        // passed in. Nothing is cached between calls.
        var tableOperation = new TableOperationFactory(connection, _dataCenterContext).GetTableOperation();
        return await tableOperation.CreateTableAsync(tableName, primaryKeyColumnName, primaryKeyType, token);
    }

    public async Task<DataExecutorResponse> UpdateTableAsync(DataConnection connection, string oldName, string newName, CancellationToken token)
    {
        var tableOperation = new TableOperationFactory(connection, _dataCenterContext).GetTableOperation();
        return await tableOperation.UpdateTableAsync(oldName, newName, token);
    }

    public async Task<DataExecutorResponse> DeleteTableAsync(DataConnection connection, string tableName, CancellationToken token)
    {
        var tableOperation = new TableOperationFactory(connection, _dataCenterContext).GetTableOperation();
        return await tableOperation.DeleteTableAsync(tableName, token);
    }

    public async Task<DataExecutorResponse<DataModelColumn>> AddColumnAsync(DataConnection connection, string tableName, string colName, DataType type, bool nullable, CancellationToken token, long? length = null, int? precision = null, int? scale = null)
    {
        var tableOperation = new TableOperationFactory(connection, _dataCenterContext).GetTableOperation();
        // The optional length, precision and scale are forwarded as given, including null. The
        // column the operation describes comes back in the typed response.
        return await tableOperation.AddColumnAsync(tableName, colName, type, nullable, token, length, precision, scale);
    }

    public async Task<DataExecutorResponse<DataModelColumn>> UpdateColumnAsync(DataConnection connection, string tableName, string oldName, string newName, DataType type, bool nullable, CancellationToken token, long? length = null, int? precision = null, int? scale = null)
    {
        var tableOperation = new TableOperationFactory(connection, _dataCenterContext).GetTableOperation();
        // Renaming and changing the type, nullability and size happen in one call, with oldName
        // naming the existing column and newName its new name.
        return await tableOperation.UpdateColumnAsync(tableName, oldName, newName, type, nullable, token, length, precision, scale);
    }

    public async Task<DataExecutorResponse> DeleteColumnAsync(DataConnection connection, string tableName, string colName, CancellationToken token)
    {
        var tableOperation = new TableOperationFactory(connection, _dataCenterContext).GetTableOperation();
        return await tableOperation.DeleteColumnAsync(tableName, colName, token);
    }
}
