/*
 * Adapts a SqlServerConnection to the BaseSqlConnector contract, running SQL text against the
 * SqlConnection that the wrapper exposes through DbConnection. ExecuteSql and QueryList pass the
 * SQL and the runParams dictionary straight to Dapper. GetSchema instead builds an ADO.NET
 * command, opens and closes the connection around it, and hands the reader to the base class's
 * GetColumnInfoAsync. Each of these methods rejects blank SQL with ArgumentNullException and turns
 * any execution error into a SqlException carrying only the message. All of them share one
 * wrapper, whose connection is also disposed with this connector.
 */
using AutoMapper;
using Melmenex.Services;
using Melmenex.Utilities;
using Dapper;
using Microsoft.Data.SqlClient;
using System.Collections.Concurrent;
using System.Data;

namespace Melmenex.DBService
{
    /// <summary>
    /// Runs SQL through the connection held by a SqlServerConnection; disposing this connector
    /// disposes that connection.
    /// </summary>
    public sealed class SqlServerConnector : BaseSqlConnector
    {
        /// <summary>
        /// The same wrapper may be reached by other code; its TestConnectionAsync disposes the
        /// SqlConnection, after which every query here fails.
        /// </summary>
        private SqlServerConnection dbConnection;
        public SqlServerConnector(SqlServerConnection dbConnection, DataCenterContext dataCenterContext) : base(dataCenterContext)
        {
            this.dbConnection = dbConnection;
        }

        public override async Task<DataExecutorResponse> ExecuteSql(string sql, SqlCommandType commandType, Dictionary<string, object?> runParams, CancellationToken token)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                // Empty and whitespace-only text is rejected here too, before anything is logged
                // or run.
                throw new ArgumentNullException("sql");
            }
            // Left empty for SQL Server, so parameters reach Dapper unchanged.
            ProcessParams(runParams);

            try
            {
                // Parameter values are written to the debug log in full, serialized with the SQL.
                Serilog.Log.Logger.Debug($"SqlServerConnector execute sql:{sql}, runParams:{runParams.SerializeObject()}");
                // Any command type other than Query runs as a non-query, where ExecuteAsync yields
                // the affected row count, so Result holds that count serialized.
                if (commandType == SqlCommandType.Query)
                {
                    //query
                    return new DataExecutorResponse { Result = (await dbConnection.DbConnection.QueryAsync(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).SerializeObject() };
                }
                else
                {
                    //NonQuery
                    return new DataExecutorResponse { Result = (await dbConnection.DbConnection.ExecuteAsync(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).SerializeObject() };
                }
            }
            catch (Exception ex)
            {
                // The original exception is not kept as the inner exception; only its message is
                // passed on.
                throw new SqlException("Failed To Execute Sql", string.Format("Failed To Execute Sql, error:{0}", ex.Message));
            }
        }

        public override async Task<DataExecutorResponse<IList<T>>> QueryList<T>(string sql, SqlCommandType commandType, Dictionary<string, object?> runParams, CancellationToken token)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException("sql");
            }
            ProcessParams(runParams);
            try
            {
                Serilog.Log.Logger.Debug($"SqlServerConnector execute sql:{sql}, runParams:{runParams.SerializeObject()}");
                // Dapper maps each row to T by column name, and ToList reads every row before the
                // response is built.
                return new DataExecutorResponse<IList<T>> { Data = (await dbConnection.DbConnection.QueryAsync<T>(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).ToList() };
            }
            catch (Exception ex)
            {
                throw new SqlException("Failed To Execute Sql", string.Format("Failed To Execute Sql, error:{0}", ex.Message));
            }
        }

        public override async Task<DataExecutorResponse<IList<ColumnInfo>>> GetSchema(string sql, SqlCommandType commandType, Dictionary<string, object?> runParams, CancellationToken token)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException("sql");
            }
            ProcessParams(runParams);
            try
            {
                Serilog.Log.Logger.Debug($"SqlServerConnector execute sql:{sql}, runParams:{runParams.SerializeObject()}");
                // Opens the connection itself and always closes it in finally, so the connection
                // must not already be open when this is called.
                await dbConnection.DbConnection.OpenAsync(token);
                using (var command =  dbConnection.DbConnection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;
                    // The parameters in runParams are bound to the command before it runs.
                    AddParameters(command, runParams);
                    // The reader is disposed when the method returns, after GetColumnInfoAsync has
                    // read it and before finally closes the connection.
                    using var reader = await command.ExecuteReaderAsync(token);
                    return await this.GetColumnInfoAsync(reader, token);
                }
            }
            catch (Exception ex)
            {
                throw new SqlException("Failed To Execute Sql", string.Format("Failed To Execute Sql, error:{0}", ex.Message));
            }
            finally
            {
                // The null and state checks let finally run safely when OpenAsync itself threw and
                // the connection never opened.
                if (dbConnection.DbConnection != null && dbConnection.DbConnection.State == ConnectionState.Open)
                    await dbConnection.DbConnection.CloseAsync();
            }
        }

        protected override void ProcessParams(Dictionary<string, object?> runParams)
        {
        }

        public override void Dispose()
        {
            // SqlServerConnection.Dispose does nothing when it holds no connection, and otherwise
            // closes an open connection before disposing it.
            dbConnection.Dispose();
        }

        public override DataType GetDataType(string dbType)
        {
            // Every dbType value throws, so no type mapping is available through this connector.
            throw new NotSupportedException();
        }
    }
}
