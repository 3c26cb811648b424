/*
 * Wraps one Oracle client connection built from stored connection settings and offers table
 * browsing on it. The constructor first derives the connection string and database name, then
 * creates the client connection that every other member reaches through DbConnection.
 * GetItemProfileAsync runs one query for each requested field name and gathers the results into a
 * single serialized dictionary. NavigateAsync asks it for the table list only and unwraps that one
 * entry. Dispose closes the connection if it is open and then disposes it.
 */
using Dapper;
using Microsoft.Extensions.Configuration;
using Oracle.ManagedDataAccess.Client;
using Melmenex.Framework.Dto;
using Melmenex.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using OracleClientConnection = Oracle.ManagedDataAccess.Client.OracleConnection;

namespace Melmenex.DBService
{
    public sealed class OracleConnection : IConnection
    {
        private readonly DataCenterContext dataCenterContext;

        private string connectionString;

        /// <summary>
        /// Set only by GetConnectionString and read only by GetSchemaWhere, where it becomes the
        /// catalog condition for names without a dot.
        /// </summary>
        private string dbName;
        private OracleClientConnection _dbConnection;

        public OracleClientConnection DbConnection => _dbConnection;

        private const string GetTablesSql = "select table_name from user_tables;";
        /// <summary>
        /// The ":owner is null" test lets one query serve both qualified and unqualified names.
        /// When owner is bound as null, the columns of every table with that name are returned,
        /// whatever its owner.
        /// </summary>
        private const string GetColumnsSql = @"select column_name,data_type,data_length,DATA_PRECISION ,DATA_SCALE
            from all_tab_columns where table_name=:tableName and (:owner is null or owner=:owner)";
        /// <summary>
        /// The placeholders are the quoted schema prefix with its trailing dot (or empty), the
        /// table name with embedded quotes doubled, and the row count. Quoting {1} makes Oracle
        /// match the table name case-sensitively.
        /// </summary>
        private const string PreviewDataSql = "SELECT TOP {2} * FROM {0}\"{1}\"";

        public OracleConnection(DataConnection dataConnection, DataCenterContext dataCenterContext)
        {
            this.dataCenterContext = dataCenterContext;

            // Must run before the client connection is created because it fills connectionString.
            // When Properties is blank, connectionString stays null.
            GetConnectionString(dataConnection);

            _dbConnection = new OracleClientConnection(connectionString);
        }

        public async Task OpenAsync(CancellationToken token)
        {
            await _dbConnection.OpenAsync(token);
        }

        public async Task CloseAsync(CancellationToken token)
        {
            await _dbConnection.CloseAsync();
        }

        public async Task<DataExecutorResponse> NavigateAsync(string itemPath, IDictionary<string, object> properties, CancellationToken token)
        {
            // Only listTable is requested, so the dictionary holds one entry and First() picks the
            // table list, which is re-serialized without its key. If Result deserializes to null,
            // the response Result is null.
            var profile = await GetItemProfileAsync(itemPath, new List<string>() { "listTable" }, properties, token);

            return new DataExecutorResponse
            {
                Result = profile.Result.DeserializeObject<Dictionary<string, object>>()?.Values.First().SerializeObject()
            };
        }

        public async Task<DataExecutorResponse> GetItemProfileAsync(string itemPath, IList<string> fieldList, IDictionary<string, object> properties, CancellationToken token)
        {
            var schemaWhere = GetSchemaWhere("");

            var response = new Dictionary<string, object>();

            // Each requested field name adds its own key to response. Field names not tested here
            // add nothing.
            if (fieldList.Contains("listTable"))
            {
                // GetTablesSql has no format placeholder, so the formatted text equals the
                // constant and schemaWhere does not change it.
                var extractTableSql = string.Format(GetTablesSql, schemaWhere);
                Serilog.Log.Logger.Debug($"OracleConnection execute sql:{extractTableSql}");
                response.Add("listTable", (await this.DbConnection.QueryAsync<TableInfo>(extractTableSql)).ToList());
            }

            if (fieldList.Contains("getTableSchema"))
            {
                if (string.IsNullOrWhiteSpace(itemPath))
                {
                    throw new ArgumentException("itemPath can't be null", nameof(itemPath));
                }

                var extractSchemaSql = GetColumnsSql;
                Serilog.Log.Logger.Debug($"OracleConnection execute sql:{extractSchemaSql}");
                // The table name and owner are bound as parameters. For "HR.EMP" the table is "EMP"
                // and the owner is "HR"; without a dot every owner is matched.
                response.Add("getTableSchema", (await this.DbConnection.QueryAsync<ColumnInfo>(extractSchemaSql, new { tableName = GetTableName(itemPath), owner = itemPath.Contains(".") ? itemPath.Substring(0, itemPath.IndexOf(".")) : null }))?.ToList());
            }

            if (fieldList.Contains("previewData"))
            {
                if (string.IsNullOrWhiteSpace(itemPath))
                {
                    throw new ArgumentException("itemPath can't be null", nameof(itemPath));
                }

                // The default is 20 rows. A "limit" property, with its key matched
                // case-insensitively, replaces it only when its first value parses to a positive
                // integer: "50" gives 50, while "0" or "abc" keep 20.
                int previewRowCount = 20;
                List<KeyValuePair<string, object>> limit = null;
                if (properties.HasItem(c => "limit".Equals(c.Key, StringComparison.OrdinalIgnoreCase), out limit))
                {
                    if (int.TryParse(limit.First().Value?.ToString(), out int userLimit) && userLimit > 0)
                    {
                        previewRowCount = userLimit;
                    }
                }

                // For "HR.EMP" with the default limit this builds SELECT TOP 20 * FROM "HR"."EMP".
                // Embedded double quotes are doubled so each name stays inside its quoted
                // identifier.
                var extractDataSql = string.Format(PreviewDataSql, GetSchema(itemPath), GetTableName(itemPath).Replace("\"", "\"\""), previewRowCount);
                Serilog.Log.Logger.Debug($"OracleConnection execute sql:{extractDataSql}");
                response.Add("previewData", (await this.DbConnection.QueryAsync(extractDataSql))?.ToList());
            }

            return new DataExecutorResponse
            {
                Result = response.SerializeObject()
            };
        }

        public async Task<DataExecutorResponse> TestConnectionAsync(CancellationToken token)
        {
            // Result is "1" when the connection opens. Any exception from opening is caught, and
            // Result then carries the serialized error with the exception message instead of the
            // exception propagating.
            var response = new DataExecutorResponse() { Result = "1" };
            try
            {
                await OpenAsync(token);
                // After a successful test, this instance's client connection is disposed.
                this._dbConnection.Dispose();
            }
            catch (Exception ex)
            {
                response.Result = new Melmenex.Framework.Dto.HttpErrorDto("Connect Fail", ex.Message).SerializeObject();
            }

            return response;
        }

        public void Dispose()
        {
            // A null connection is skipped. An open one is closed before it is disposed.
            if (this._dbConnection == null) return;

            if (this._dbConnection.State == ConnectionState.Open)
            {
                this._dbConnection.Close();
            }

            this._dbConnection.Dispose();
        }

        /// <summary>
        /// Takes the catalog from the part before the first dot, otherwise from dbName, otherwise
        /// returns an empty string. For example, "HR.EMP" gives " C.TABLE_CATALOG='HR' AND ".
        /// </summary>
        private string GetSchemaWhere(string tableName)
        {
            if (tableName.Contains("."))
            {
                return " C.TABLE_CATALOG='" + tableName.Substring(0, tableName.IndexOf(".")) + "' AND ";
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(this.dbName))
                {
                    return " C.TABLE_CATALOG='" + this.dbName + "' AND ";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Returns the part before the first dot as a quoted prefix with a trailing dot, so
        /// "HR.EMP" gives "HR". with quotes around HR. Without a dot it returns an empty string.
        /// </summary>
        private string GetSchema(string tableName)
        {
            if (tableName.Contains("."))
            {
                return "\"" + tableName.Substring(0, tableName.IndexOf(".")).Replace("\"", "\"\"") + "\".";
            }
            else
                return "";
        }

        /// <summary>
        /// Only the first dot splits the name, so "A.B.C" yields "B.C".
        /// </summary>
        private string GetTableName(string tableName)
        {
            if (tableName.Contains("."))
            {
                return tableName.Substring(tableName.IndexOf(".") + 1);
            }
            else
                return tableName;
        }

        /// <summary>
        /// Properties holds JSON. A non-blank ConnectionString takes precedence; otherwise a
        /// connection string is assembled from the separate fields.
        /// </summary>
        private void GetConnectionString(DataConnection dataConnection)
        {
            var settings = string.IsNullOrWhiteSpace(dataConnection.Properties) ? null : dataConnection.Properties.DeserializeObject<SqlServerDataConnectionProperties>();

            if (settings != null && !string.IsNullOrWhiteSpace(settings.ConnectionString))
            {
                this.connectionString = settings.ConnectionString;
                var dbstr = "Database=";
                // A "Database=" at position 0 is skipped. The name is taken only when a ';'
                // follows it, so "User Id=x;Database=ORCL;" gives ORCL, while a trailing
                // "Database=ORCL" with no ';' leaves dbName unset.
                if (connectionString.IndexOf(dbstr) > 0)
                {
                    var dbIndex = connectionString.IndexOf(dbstr) + dbstr.Length;
                    var dbComma = connectionString.IndexOf(";", dbIndex);
                    if (dbComma > 0 && dbComma > dbIndex)
                    {
                        this.dbName = connectionString.Substring(dbIndex, dbComma - dbIndex);
                    }
                }
            }
            else if (settings != null)
            {
                // Server and port are joined with a comma, for example "Server=db1,1521".
                this.connectionString = $"Server={settings.Server},{settings.Port};Database={settings.Database};User ID={settings.UID};Password={settings.PWD};Encrypt={ (settings.Encrypt ? "true" : "false") };";
                this.dbName = settings.Database;
            }
        }
    }
}
