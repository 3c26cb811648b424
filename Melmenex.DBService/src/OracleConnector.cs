/*
 * Runs caller-supplied SQL on the client connection held by an OracleConnection and wraps the
 * results for the base connector's callers. ExecuteSql serializes either query rows or an
 * affected-row count, QueryList maps rows to T, and GetSchema returns only a result's column
 * metadata. All three pass runParams through ProcessParams, log the SQL with its parameters, apply
 * sqlCommandTimeoutSeconds and turn any failure into a SqlException carrying the original message.
 * GetSchema opens and closes the connection itself. The other two leave that to Dapper, which
 * opens a closed connection for the duration of the call.
 */
using Dapper;
using Oracle.ManagedDataAccess.Client;
using Serilog;
using Melmenex.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService
{
    public sealed class OracleConnector : BaseSqlConnector
    {
        /// <summary>
        /// Dispose on this connector also disposes this shared connection.
        /// </summary>
        private readonly OracleConnection dbConnection;

        public OracleConnector(OracleConnection dbConnection, DataCenterContext dataCenterContext) : base(dataCenterContext)
        {
            this.dbConnection = dbConnection;
        }

        public override async Task<DataExecutorResponse> ExecuteSql(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
        {
            // ProcessParams does nothing in this class, so runParams reach Dapper unchanged.
            ProcessParams(runParams);

            var response = new DataExecutorResponse();

            try
            {
                Log.Logger.Debug($"{nameof(OracleConnector)} execute sql:{sql}, runParams:{runParams.SerializeObject()}");

                // This check sits inside the try block, so a blank sql surfaces as SqlException
                // rather than ArgumentNullException.
                if (string.IsNullOrWhiteSpace(sql))
                {
                    throw new ArgumentNullException(nameof(sql));
                }

                if (commandType == SqlCommandType.Query)
                {
                    // The rows are Dapper's dynamic rows, serialized as a list.
                    response.Result = (await dbConnection.DbConnection.QueryAsync(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).SerializeObject();
                }
                else
                {
                    // For non-query commands, Result holds the serialized affected-row count, for
                    // example "3".
                    response.Result = (await dbConnection.DbConnection.ExecuteAsync(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).SerializeObject();
                }
            }
            catch (Exception ex)
            {
                // Only the message text is kept; the original exception is not attached.
                throw new SqlException("Failed To Execute Sql", $"Failed To Execute Sql, error:{ex.Message}");
            }

            return response;
        }

        public override async Task<DataExecutorResponse<IList<T>>> QueryList<T>(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
        {
            ProcessParams(runParams);

            var response = new DataExecutorResponse<IList<T>>();
            try
            {
                if (string.IsNullOrWhiteSpace(sql))
                {
                    throw new ArgumentNullException(nameof(sql));
                }

                Log.Logger.Debug($"{nameof(OracleConnector)} execute sql:{sql}, runParams:{runParams.SerializeObject()}");

                // response is replaced only on success. On failure, the SqlException below is what
                // callers receive.
                response = new DataExecutorResponse<IList<T>>
                {
                    Data = (await dbConnection.DbConnection.QueryAsync<T>(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).ToList(),
                };
            }
            catch (Exception ex)
            {
                throw new SqlException("Failed To Execute Sql", $"Failed To Execute Sql, error:{ex.Message}");
            }

            return response;
        }

        public async override Task<DataExecutorResponse<IList<ColumnInfo>>> GetSchema(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
        {
            // Unlike in the other methods, this check sits outside the try block, so a blank sql
            // throws ArgumentNullException directly.
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException(nameof(sql));
            }

            ProcessParams(runParams);

            try
            {
                Log.Logger.Debug($"{nameof(OracleConnector)} execute sql:{sql}, runParams:{runParams.SerializeObject()}");

                // Opened explicitly because a raw ADO.NET command needs an open connection, unlike
                // Dapper calls. The finally block closes it again.
                await dbConnection.DbConnection.OpenAsync(token);
                using var command = dbConnection.DbConnection.CreateCommand();
                command.CommandText = sql;
                command.CommandType = CommandType.Text;
                if (command is OracleCommand oracleCommand)
                {
                    // ODP.NET binds parameters by position unless this flag is set, so without it
                    // the order of runParams would have to match the placeholders.
                    oracleCommand.BindByName = true;
                }

                AddParameters(command, runParams);

                // Only the reader's column metadata is used. The parameters are bound by name
                // to this command.
                var reader = await command.ExecuteReaderAsync(token);
                return await GetColumnInfoAsync(reader, token);
            }
            catch (Exception ex)
            {
                throw new SqlException("Failed To Execute Sql", $"Failed To Execute Sql, error:{ex.Message}");
            }
            finally
            {
                // Runs on success and on failure, so the connection is left closed after GetSchema
                // even if it was open before the call.
                if (dbConnection.DbConnection.State == ConnectionState.Open) await dbConnection.DbConnection.CloseAsync();
            }
        }

        /// <summary>
        /// Leaves runParams unchanged for Oracle.
        /// </summary>
        protected override void ProcessParams(Dictionary<string, object> runParams)
        {
        }

        public override void Dispose()
        {
            dbConnection.Dispose();
        }

        public override DataType GetDataType(string dbType)
        {
            // Every call throws NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
