/*
 * Turns a stored DataConnection into working objects by switching on its integer Type, compared
 * against cast DataConnectionType values. GetConnection returns a bare connection for one of six
 * database kinds, and GetSqlConnector wraps a newly built connection of the same kind in its
 * matching connector. Both throw through the context's ExceptionService for a Type outside those
 * six. EnsureValidAsync checks the entity for a null value and a blank Name.
 */
using Melmenex.Framework;
using Melmenex.Services;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService
{
    public static class DataConnectionExtension
    {
        public static IConnection GetConnection(this DataConnection entity, DataCenterContext dataCenterContext)
        {
            // Type is stored as an int, so each arm casts an enum member to compare; adding a
            // database kind means adding an arm here and in GetSqlConnector.
            return entity.Type switch
            {
                (int)DataConnectionType.MySql => new MySqlConnection(entity, dataCenterContext),
                (int)DataConnectionType.Sqlserver => new SqlServerConnection(entity, dataCenterContext),
                (int)DataConnectionType.PostgreSql => new PostgreSqlConnection(entity, dataCenterContext),
                (int)DataConnectionType.Oracle => new OracleConnection(entity, dataCenterContext),
                (int)DataConnectionType.MongoDb => new MongoDbConnection(entity, dataCenterContext),
                (int)DataConnectionType.Db2 => new Db2Connection(entity, dataCenterContext),
                _ => throw dataCenterContext.ExceptionService.Exception("Invalid Data Connection Type"),
            };
        }

        public static ISqlConnector GetSqlConnector(this DataConnection entity, DataCenterContext dataCenterContext)
        {
            // Each call builds its own connection object for the connector instead of reusing one
            // returned by GetConnection.
            return entity.Type switch
            {
                (int)DataConnectionType.MySql => new MySqlConnector(new MySqlConnection(entity, dataCenterContext), dataCenterContext),
                (int)DataConnectionType.Sqlserver => new SqlServerConnector(new SqlServerConnection(entity, dataCenterContext), dataCenterContext),
                (int)DataConnectionType.PostgreSql => new PostgreSqlConnector(new PostgreSqlConnection(entity, dataCenterContext), dataCenterContext),
                (int)DataConnectionType.Oracle => new OracleConnector(new OracleConnection(entity, dataCenterContext), dataCenterContext),
                (int)DataConnectionType.MongoDb => new MongoDbConnector(new MongoDbConnection(entity, dataCenterContext), dataCenterContext),
                (int)DataConnectionType.Db2 => new Db2Connector(new Db2Connection(entity, dataCenterContext), dataCenterContext),
                _ => throw dataCenterContext.ExceptionService.Exception("Invalid Data Connection Type"),
            };
        }

        /// <summary>
        /// No await runs, so the method completes synchronously and any exception is carried by the
        /// returned task; a null entity goes through the exception service, while a blank Name
        /// throws ArgumentException directly.
        /// </summary>
        public static async Task EnsureValidAsync(this DataConnection entity, IExceptionService exceptionService, CancellationToken token)
        {
            if (null == entity)
            {
                throw exceptionService.Exception("Invalid Param");
            }
            if (string.IsNullOrWhiteSpace(entity.Name))
            {
                throw new System.ArgumentException("Name");
            }
        }
    }
}
