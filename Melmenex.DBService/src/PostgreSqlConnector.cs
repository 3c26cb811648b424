/*
 * Runs caller-supplied SQL over the Npgsql connection held by a PostgreSqlConnection and shapes
 * the results for the rest of the service. ExecuteSql returns either serialized rows or an
 * affected-row count depending on the command type, QueryList maps rows to a caller type, and
 * GetSchema executes the statement only to read the column layout of its result. Each of these
 * three wraps failures in SqlException, keeping only the original message, and disposing the
 * connector disposes the shared connection. GetDataType turns PostgreSQL type names into the
 * service's DataType values.
 */
using Dapper;
using Grpc.Core;
using Npgsql;
using Npgsql.Schema;
using Serilog;
using Melmenex.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService
{
    /// <summary>
    /// Postgresql链接（实际用于执行Sql）
    /// </summary>
    public sealed class PostgreSqlConnector : BaseSqlConnector
    {    
        /// <summary>
        /// Disposed together with this connector in Dispose below.
        /// </summary>
        private PostgreSqlConnection dbConnection;

        public PostgreSqlConnector(PostgreSqlConnection dbConnection, DataCenterContext dataCenterContext) : base(dataCenterContext)
        {
            this.dbConnection = dbConnection;   
        }

        /// <summary>
        /// Query commands return all rows as a serialized list of dynamic objects. Any other
        /// command type runs ExecuteAsync and returns the serialized affected-row count, for
        /// example 3 for an UPDATE that touches three rows. Dapper opens and closes the connection
        /// around each call when it starts out closed.
        /// </summary>
        public override async Task<DataExecutorResponse> ExecuteSql(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException("sql");
            }
            // ProcessParams is empty in this class, so runParams reach Dapper unchanged as named
            // parameters.
            ProcessParams(runParams);
            try
            {
                Log.Logger.Debug("PostgreSqlConnector execute sql:" + sql + ", runParams:" + runParams.SerializeObject());            
                if (commandType == SqlCommandType.Query)
                {
                    var rsp = new DataExecutorResponse();
                    IEnumerable<dynamic> list = await dbConnection.DbConnection.QueryAsync(sql, runParams, null, sqlCommandTimeoutSeconds, null);
                    rsp.Result = list.SerializeObject();
                    return rsp;
                }
                else
                {
                    var rsp = new DataExecutorResponse();
                    int row = await dbConnection.DbConnection.ExecuteAsync(sql, runParams, null, sqlCommandTimeoutSeconds, null);
                    rsp.Result = row.SerializeObject();
                    return rsp;
                }
            }
            catch (Exception ex)
            {
                // The original exception is not attached as an inner exception; only its message
                // is carried into the new one.
                throw new SqlException("Failed To Execute Sql", $"Failed To Execute Sql, error:{ex.Message}");
            }
        }

        /// <summary>
        /// Follows the query branch of ExecuteSql, but Dapper maps each row to T by column name and
        /// the list is returned in Data without serializing. commandType is not consulted.
        /// </summary>
        public override async Task<DataExecutorResponse<IList<T>>> QueryList<T>(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException("sql");
            }
            ProcessParams(runParams);
            try
            {
                Log.Logger.Debug("PostgreSqlConnector execute sql:" + sql + ", runParams:" + runParams.SerializeObject());                
                var rsp = new DataExecutorResponse<IList<T>>();
                IEnumerable<T> list = await dbConnection.DbConnection.QueryAsync<T>(sql, runParams, null, sqlCommandTimeoutSeconds, null);
                rsp.Data = list.ToList();
                return rsp;
            }
            catch (Exception ex)
            {
                throw new SqlException("Failed To Execute Sql", $"Failed To Execute Sql, error:{ex.Message}");
            }
        }

        /// <summary>
        /// Opens the connection explicitly because it uses a raw command and reader rather than
        /// Dapper; the finally block closes it again whether the read succeeds or throws.
        /// </summary>
        public override async Task<DataExecutorResponse<IList<ColumnInfo>>> GetSchema(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException("sql");
            }
            ProcessParams(runParams);
            try
            {
                Log.Logger.Debug("PostgreSqlConnector execute sql:" + sql + ", runParams:" + runParams.SerializeObject());                
                await dbConnection.DbConnection.OpenAsync(token);
                using (var command = dbConnection.DbConnection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;
                    // runParams are attached through the base-class helper, since this path does
                    // not go through Dapper.
                    AddParameters(command, runParams);
                    NpgsqlDataReader reader = await command.ExecuteReaderAsync(token);
                    // The column schema is available even when the result has zero rows.
                    ReadOnlyCollection<NpgsqlDbColumn> columnSchema = await reader.GetColumnSchemaAsync(token);
                    // Missing key information counts as not a key and missing nullability counts
                    // as nullable. DataType carries the server's type name, which GetDataType can
                    // translate.
                    return new DataExecutorResponse<IList<ColumnInfo>>()
                    {
                        Data = columnSchema.Select(c => new ColumnInfo()
                        {
                            ColumnName = c.ColumnName,
                            DataType = c.DataTypeName,
                            IsPrimaryKey = c.IsKey ?? false,
                            Length = c.ColumnSize == null ? null : c.ColumnSize,
                            Nullable = c.AllowDBNull ?? true,
                            Precision = c.NumericPrecision,
                            Scale = c.NumericScale
                        }).ToList()
                    };
                }
            }
            catch (Exception ex)
            {
                throw new SqlException("Failed To Execute Sql", $"Failed To Execute Sql, error:{ex.Message}");
            }
            finally
            {
                if (dbConnection.DbConnection.State == ConnectionState.Open)
                    await dbConnection.DbConnection.CloseAsync();
            }
        }

        /// <summary>
        /// Left empty, so parameters are used exactly as supplied.
        /// </summary>
        protected override void ProcessParams(Dictionary<string, object> runParams)
        {
        }

        /// <summary>
        /// Delegates to PostgreSqlConnection.Dispose, which closes the connection first if it is
        /// open.
        /// </summary>
        public override void Dispose()
        {
            dbConnection.Dispose();
        }

        /// <summary>
        /// Maps PostgreSQL's type names (as the schema reader gives them); other names are String.
        /// </summary>
        public override DataType GetDataType(string dbType)
        {
            // Matching is exact and case-sensitive: 'integer' gives Integer, but 'INTEGER' or
            // 'character varying' give String. 'real' and 'double precision' join 'numeric' under
            // Decimal.
            switch (dbType)
            {
                case "boolean":
                    return DataType.Bool;
                case "bigint":
                    return DataType.Long;
                case "smallint":
                case "integer":
                    return DataType.Integer;
                case "real":
                case "double precision":
                case "numeric":
                    return DataType.Decimal;
                case "date":
                case "timestamp without time zone":
                case "timestamp with time zone":
                    return DataType.Datetime;
                default:
                    return DataType.String;
            }
        }
    }

    /// <summary>
    /// Deserialized from DataConnection.Properties by PostgreSqlConnection. A non-empty
    /// ConnectionString wins and the other fields are then ignored; SslMode true means Require and
    /// false means Prefer.
    /// </summary>
    public class PostgreSqlDataConnectionProperties
    {
        public string ConnectionString { get; set; }
        public string Server { get; set; }
        public int Port { get; set; }
        public string UID { get; set; }
        public string PWD { get; set; }
        public string Database { get; set; }
        public bool SslMode { get; set; }
    }
}
