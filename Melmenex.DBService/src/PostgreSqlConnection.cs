/*
 * Wraps one Npgsql connection built from a DataConnection's properties and answers metadata
 * requests about a PostgreSQL database: listing tables, reading one table's column layout and
 * previewing rows. The constructor derives the connection string and database name, and
 * GetItemProfileAsync later uses them to fill the SQL format strings at the bottom. Item paths of
 * the form schema.table are split at the first dot by the small helpers. Values placed inside
 * quoted SQL literals go through EscapeLiteral, while names placed as identifiers go through
 * CheckIdentifier. The wrapped connection is exposed through DbConnection so PostgreSqlConnector
 * can run SQL on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Dapper;
using Grpc.Core;
using Npgsql;
using Serilog;
using Melmenex.Utilities;

namespace Melmenex.DBService
{
    /// <summary>
    /// Postgresql连接器，非直接用于执行Sql的类
    /// </summary>
    public sealed class PostgreSqlConnection : IConnection
    {
        private readonly DataCenterContext dataCenterContext;
        private string connectionString;
        /// <summary>
        /// Database name taken from the connection string or the properties; when none is found it
        /// stays null and GetSchemaWhere adds no catalog filter.
        /// </summary>
        private string dbName;
        /// <summary>
        /// Created once in the constructor and never replaced; Dispose in this class disposes it.
        /// </summary>
        private NpgsqlConnection _dbConnection;
        public NpgsqlConnection DbConnection
        {
            get { return _dbConnection; }
        }

        /// <summary>
        /// Connection string with its Password key removed, used only in the debug log lines so
        /// they do not carry the password.
        /// </summary>
        private string SafeConnectionString
        {
            get
            {
                var builder = new NpgsqlConnectionStringBuilder(connectionString);
                builder.Remove("Password");
                return builder.ConnectionString;
            }
        }

        /// <summary>
        /// The connection string must be derived first because the NpgsqlConnection is created from
        /// it; the connection is left closed.
        /// </summary>
        public PostgreSqlConnection(DataConnection dataConnection, DataCenterContext dataCenterContext)
        {
            this.dataCenterContext = dataCenterContext;
            GetConnectionString(dataConnection);
            _dbConnection = new NpgsqlConnection(connectionString);
        }

        public async Task OpenAsync(CancellationToken token)
        {
            await _dbConnection.OpenAsync(token);
        }

        public async Task CloseAsync(CancellationToken token)
        {
            await _dbConnection.CloseAsync();
        }

        /// <summary>
        /// Navigation asks GetItemProfileAsync for the listTable field alone, so itemPath is
        /// neither validated nor used here.
        /// </summary>
        public async Task<DataExecutorResponse> NavigateAsync(string itemPath, IDictionary<string, object> properties, CancellationToken token)
        {
            return await GetItemProfileAsync(itemPath, new List<string>() { "listTable" }, properties, token);
        }

        /// <summary>
        /// Runs one query per recognized field name and returns all results serialized as one
        /// object keyed by field name; unknown names are ignored, so a list without any known name
        /// yields an empty object. The connection is not opened here, because Dapper opens a closed
        /// connection for each query and closes it again.
        /// </summary>
        public async Task<DataExecutorResponse> GetItemProfileAsync(string itemPath, IList<string> fieldList, IDictionary<string, object> properties, CancellationToken token)
        {
            var dictionary = new Dictionary<string, object>();
            if (fieldList.Contains("listTable"))
            {
                // The placeholder is filled with nothing, so every ordinary table (relkind 'r') in
                // every schema is listed, largest estimated row count first.
                string tableSql = string.Format(GetTablesSql, "");
                Log.Logger.Debug("PostgreSqlConnection:" + SafeConnectionString + ", execute sql:" + tableSql);
                IEnumerable<TableInfo> tables = await _dbConnection.QueryAsync<TableInfo>(tableSql, null, null, null, null);
                dictionary.Add("listTable", tables.ToList());
            }
            if (fieldList.Contains("getTableSchema"))
            {
                if (string.IsNullOrWhiteSpace(itemPath))
                {
                    throw new ArgumentNullException("itemPath");
                }
                // Example: itemPath 'public.orders' gives the filter cl.table_schema ='public' AND
                // plus table name 'orders'; both values go through EscapeLiteral because they sit
                // inside quoted literals.
                string tableSchemaSql = string.Format(GetColumnsSql, GetSchemaWhere(itemPath), EscapeLiteral(GetTableName(itemPath)));
                Log.Logger.Debug("PostgreSqlConnection:" + SafeConnectionString + ", execute sql:" + tableSchemaSql);
                IEnumerable<ColumnInfo> colums = await _dbConnection.QueryAsync<ColumnInfo>(tableSchemaSql, null, null, null, null);
                dictionary.Add("getTableSchema", colums?.ToList());
            }
            if (fieldList.Contains("previewData"))
            {
                if (string.IsNullOrWhiteSpace(itemPath))
                {
                    throw new ArgumentNullException("itemPath");
                }
                // Default number of preview rows when no usable limit is given.
                var dataLimit = 20;
                // A key matching 'limit' regardless of case is read; a non-numeric, zero or
                // negative value keeps the default, so 'abc' or '0' still previews 20 rows.
                if (properties.HasItem(c => "limit".Equals(c.Key, StringComparison.OrdinalIgnoreCase), out var limitProp))
                {
                    if (int.TryParse(limitProp.First().Value?.ToString(), out var intLimit) && intLimit > 0)
                    {
                        dataLimit = intLimit;
                    }
                }

                // The schema part keeps its trailing dot, so 'sales.orders' with limit 5 becomes
                // SELECT * FROM sales.orders LIMIT 5, and a path without a dot gives an empty
                // schema that CheckIdentifier lets through. These names are not inside literals,
                // so they are checked against the identifier pattern instead of being escaped.
                string tableSchemaSql = string.Format(PreviewDataSql, CheckIdentifier(GetSchema(itemPath)), CheckIdentifier(GetTableName(itemPath)), dataLimit);
                Log.Logger.Debug("PostgreSqlConnection:" + SafeConnectionString + ", execute sql:" + tableSchemaSql);
                IEnumerable<dynamic> rows = await _dbConnection.QueryAsync(tableSchemaSql, null, null, null, null);
                dictionary.Add("previewData", rows?.ToList());
            }
            return new DataExecutorResponse() { Result = dictionary.SerializeObject() };
        }

        /// <summary>
        /// A successful test opens and then disposes the wrapped connection, so it is left disposed
        /// afterwards. Any failure is rethrown as SqlException with code 'Connect Fail' and only
        /// the original message.
        /// </summary>
        public async Task<DataExecutorResponse> TestConnectionAsync(CancellationToken token)
        {
            try
            {
                await OpenAsync(token);
                _dbConnection.Dispose();
                return new DataExecutorResponse() { Result = "1" };
            }
            catch (Exception ex)
            {
                throw new SqlException("Connect Fail", ex.Message);
            }
        }

        /// <summary>
        /// Returns quietly when no connection exists; otherwise it closes an open connection before
        /// disposing it.
        /// </summary>
        public void Dispose()
        {
            if (_dbConnection is null) return;
            if (_dbConnection.State == ConnectionState.Open)
            {
                _dbConnection.Close();
            }
            _dbConnection.Dispose();
        }

        /// <summary>
        /// Builds the leading filter for GetColumnsSql, which ends in AND whenever it is not empty
        /// so the table_name condition can follow. 'public.orders' filters on schema 'public';
        /// 'orders' filters on catalog dbName if it is known, and otherwise gets no filter.
        /// </summary>
        private string GetSchemaWhere(string tableName)
        {
            if (tableName.Contains("."))
            {
                return " cl.table_schema ='" + EscapeLiteral(tableName.Substring(0, tableName.IndexOf("."))) + "' AND ";
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(dbName))
                {
                    return " cl.table_catalog ='" + EscapeLiteral(dbName) + "' AND ";
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Returns the text up to and including the first dot ('public.orders' gives 'public.'), or
        /// an empty string; keeping the dot lets PreviewDataSql join schema and table without its
        /// own separator.
        /// </summary>
        private string GetSchema(string tableName)
        {
            if (tableName.Contains("."))
            {
                return tableName.Substring(0, tableName.IndexOf(".") + 1);
            }
            else return "";
        }

        /// <summary>
        /// Returns everything after the first dot, so 'a.b.c' gives 'b.c'; a path without a dot is
        /// returned whole.
        /// </summary>
        private string GetTableName(string tableName)
        {
            if (tableName.Contains("."))
            {
                return tableName.Substring(tableName.IndexOf(".") + 1);
            }
            else return tableName;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal: O'Brien becomes
        /// O''Brien. Null stays null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Accepts null or empty, a plain name (a letter or underscore, then letters, digits,
        /// underscores or $), or a double-quoted name with inner quotes doubled, each optionally
        /// followed by one dot. 'public.' and "my table" in double quotes pass; my table or a;b
        /// throw ArgumentException.
        /// </summary>
        private static string CheckIdentifier(string name)
        {
            if (!string.IsNullOrEmpty(name) && !Regex.IsMatch(name, "^(?:[\\p{L}_][\\p{L}\\p{N}_$]*|\"(?:[^\"]|\"\")+\")\\.?$"))
            {
                throw new ArgumentException("Invalid identifier: " + name);
            }
            return name;
        }

        /// <summary>
        /// Fills connectionString and dbName. A non-empty ConnectionString property is used as
        /// given; otherwise a string is assembled from the separate fields.
        /// </summary>
        private void GetConnectionString(DataConnection dataConnection)
        {
            var property = dataConnection.Properties.IsNullOrWhiteSpace() ? null : dataConnection.Properties.DeserializeObject<PostgreSqlDataConnectionProperties>();

            if (property != null && !string.IsNullOrWhiteSpace(property.ConnectionString))
            {
                connectionString = property.ConnectionString;

                string dbNameField = "Database=";
                // dbName is read only when 'Database=' appears after position 0 and a semicolon
                // follows it. 'Host=h;Database=sales;Port=5432' yields 'sales', while a string
                // ending in Database=sales with no semicolon leaves dbName null. The match is
                // case-sensitive.
                if (connectionString.IndexOf(dbNameField) > 0)
                {
                    var startIndex = connectionString.IndexOf(dbNameField) + dbNameField.Length;
                    var endIndex = connectionString.IndexOf(";", startIndex);
                    if (endIndex > 0 && endIndex > startIndex)
                    {
                        dbName = connectionString.Substring(startIndex, endIndex - startIndex);
                    }
                }
            }
            else
            {
                // The field values are inserted as they are, and Database also becomes dbName for
                // the catalog filter in GetSchemaWhere.
                connectionString = $"Host={property.Server};Port={property.Port};Database={property.Database};Username={property.UID};Password={property.PWD};SSL Mode={(property.SslMode ? SslMode.Require : SslMode.Prefer )};";
                dbName = property.Database;
            }
        }
        #region sql
        /// <summary>
        /// {0} is an extra filter slot, filled with an empty string by its only caller. ROWS comes
        /// from reltuples, which is the planner's estimate rather than an exact count.
        /// </summary>
        private const string GetTablesSql = @"SELECT PG_NAMESPACE.NSPNAME AS SCHENMA, RELNAME AS NAME, RELTUPLES AS ROWS
        FROM PG_CLASS
        INNER JOIN PG_NAMESPACE
        ON PG_CLASS.RELNAMESPACE=PG_NAMESPACE.OID
        WHERE RELKIND = 'r' {0}
        ORDER BY ROWS DESC;";

        /// <summary>
        /// Nullable and IsPrimaryKey come back as 0/1. IsPrimaryKey is 1 for a column of the
        /// table's primary key constraint.
        /// </summary>
        private const string GetColumnsSql = @"SELECT cl.column_name AS ColumnName,
        CASE UPPER ( cl.is_nullable ) WHEN 'NO' THEN 0 ELSE 1 END AS Nullable,
	    cl.character_maximum_length AS Length,cl.data_type AS DataType,
	    cl.numeric_precision AS Precision,cl.numeric_scale AS Scale,
        CASE WHEN us.column_name IS NULL THEN 0 ELSE 1 END AS IsPrimaryKey
    FROM   INFORMATION_SCHEMA.COLUMNS cl
	    LEFT JOIN information_schema.key_column_usage us
        ON cl.table_schema = us.constraint_schema
	    AND cl.table_name = us.table_name AND cl.column_name = us.column_name
	    AND us.constraint_name IN (SELECT tc.constraint_name FROM information_schema.table_constraints tc WHERE tc.constraint_type = 'PRIMARY KEY' AND tc.constraint_schema = us.constraint_schema AND tc.table_name = us.table_name)
    WHERE  {0} cl.table_name = '{1}'";

        /// <summary>
        /// {0} is the schema with its dot (or empty), {1} the table and {2} the row limit.
        /// </summary>
        private const string PreviewDataSql = @"SELECT * FROM {0}{1} LIMIT {2}";
        #endregion
    }
}
