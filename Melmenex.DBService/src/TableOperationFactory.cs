/*
 * Chooses the table operation implementation that matches a data connection's type and passes it
 * both the connection and the DataCenterContext.
 */
namespace Melmenex.DBService;

public class TableOperationFactory
{
    internal DataCenterContext dataCenterContext;

    private DataConnection connection;

    public TableOperationFactory(DataConnection connection, DataCenterContext dataCenterContext)
    {
        this.connection = connection;
        this.dataCenterContext = dataCenterContext;
    }

    public TableOperationBase GetTableOperation()
    {
        // Any type other than PostgreSql, including unknown values, gets MySqlTableOperation.
        return connection.Type == (int)DataConnectionType.PostgreSql
            ? new PostgreSqlTableOperation(connection, dataCenterContext)
            : new MySqlTableOperation(connection, dataCenterContext);
    }
}
