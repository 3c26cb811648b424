/*
 * Wraps one SQL Server connection behind IConnection for browsing a database: listing tables,
 * reading a table's columns and previewing rows. The constructor turns the DataConnection's JSON
 * properties into a connection string and database name, then creates the single SqlConnection
 * that every query and Dispose share. GetItemProfileAsync runs one Dapper query for each
 * recognized field and returns the results as one JSON object keyed by field name; NavigateAsync
 * reuses it for the table list. Item paths are read as "schema.table" and split at the first dot.
 */
using AutoMapper;
using Dapper;
using IBM.Data.Db2;
using Microsoft.Data.SqlClient;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MySql.Data.MySqlClient;
using Npgsql;
using Oracle.ManagedDataAccess.Client;
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using Melmenex.Utilities;
using static Dapper.SqlMapper;
using System.Data;

namespace Melmenex.DBService
{
    public sealed class SqlServerConnection : IConnection
    {
        private readonly DataCenterContext dataCenterContext;
        private string? connectionString;
        private string? dbName;
        /// <summary>
        /// Created once in the constructor and shared by every query, TestConnectionAsync and
        /// Dispose; it is not recreated after disposal.
        /// </summary>
        private SqlConnection? _dbConnection;

        /// <summary>
        /// {0} takes the catalog filter from GetSchemaWhere, which is either empty or ends in AND.
        /// Only user tables (XTYPE 'U') are listed; Rows is the largest row count among each
        /// table's SYSINDEXES entries, and TABLE_CATALOG, the database name, is returned as Schema.
        /// </summary>
        private const string GetTablesSql = @"SELECT C.TABLE_CATALOG AS 'Schema',A.NAME AS Name,MAX(B.ROWS) AS Rows
            FROM SYSOBJECTS AS A,SYSINDEXES AS B,INFORMATION_SCHEMA.TABLES C
            WHERE {0} A.ID=B.ID AND A.XTYPE='U' AND  TABLE_TYPE = 'BASE TABLE'
            GROUP BY  C.TABLE_CATALOG,A.NAME
            ORDER BY  MAX(B.ROWS) DESC;";

        private const string GetColumnsSql = @"SELECT SYS.COLUMNS.NAME  AS COLUMNNAME, SYS.TYPES.NAME  AS DataType,
            SYS.COLUMNS.MAX_LENGTH  AS Length, SYS.COLUMNS.PRECISION as 'Precision',
            SYS.COLUMNS.SCALE as 'Scale', SYS.COLUMNS.IS_NULLABLE  as Nullable,
	        CASE WHEN EXISTS
    (SELECT 1
        FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE K
        JOIN INFORMATION_SCHEMA.TABLE_CONSTRAINTS T ON T.CONSTRAINT_NAME=K.CONSTRAINT_NAME AND T.CONSTRAINT_SCHEMA=K.CONSTRAINT_SCHEMA
        WHERE T.CONSTRAINT_TYPE='PRIMARY KEY' AND K.TABLE_NAME=@TableName AND K.TABLE_SCHEMA=SCHEMA_NAME(SYS.TABLES.SCHEMA_ID) AND K.COLUMN_NAME=SYS.COLUMNS.NAME) THEN 1  ELSE 0
            END AS ISPRIMARYKEY
        FROM SYS.COLUMNS,SYS.TABLES,SYS.TYPES
        WHERE SYS.TABLES.OBJECT_ID=SYS.COLUMNS.OBJECT_ID
            AND SYS.TYPES.USER_TYPE_ID=SYS.COLUMNS.USER_TYPE_ID AND
            SYS.TABLES.NAME= @TableName AND (@Schema IS NULL OR SCHEMA_NAME(SYS.TABLES.SCHEMA_ID)=@Schema) ";

        /// <summary>
        /// {0} is a bracketed schema with a trailing dot or empty, {1} the escaped table name and
        /// {2} the row limit; for item "dbo.Orders" and limit 5 it becomes SELECT TOP 5 * FROM
        /// [dbo].[Orders].
        /// </summary>
        private const string PreviewDataSql = @"SELECT TOP {2} * FROM {0}[{1}]";

        public SqlConnection? DbConnection
        {
            get
            {
                return _dbConnection;
            }
        }

        /// <summary>
        /// The connection string is resolved before the SqlConnection is built; when the properties
        /// are empty it stays null.
        /// </summary>
        public SqlServerConnection(DataConnection dataConnection, DataCenterContext dataCenterContext)
        {
            this.dataCenterContext = dataCenterContext;
            GetConnectionString(dataConnection);
            _dbConnection = new SqlConnection(connectionString);
        }

        public async Task OpenAsync(CancellationToken token)
        {
            await _dbConnection.OpenAsync(token);
        }

        public async Task CloseAsync(CancellationToken token)
        {
            // The token is not passed on to CloseAsync.
            await _dbConnection.CloseAsync();
        }

        public async Task<DataExecutorResponse> NavigateAsync(string itemPath, IDictionary<string, object> properties, CancellationToken token)
        {
            //列出表
            DataExecutorResponse resultItems = new DataExecutorResponse();
            // Only the table list is requested, so the result object has a single entry; that
            // entry's value is re-serialized, which makes the response a JSON array of tables
            // rather than an object.
            string result = (await GetItemProfileAsync(itemPath, new List<string>() { "listTable" }, properties, token)).Result;
            resultItems.Result = SerializeExtension.DeserializeObject<Dictionary<string, object>>(result)?.Values.First().SerializeObject();
            return resultItems;
        }

        public async Task<DataExecutorResponse> GetItemProfileAsync(string itemPath, IList<string> fieldList, IDictionary<string, object> properties, CancellationToken token)
        {
            // An empty name has no dot, so the catalog filter comes only from dbName and is empty
            // when no database name was found in the settings.
            string schemaWhere = GetSchemaWhere("");
            Dictionary<string,object> resultMap = new ();
            //列出表
            if (fieldList.Contains("listTable"))
            {
                string listTableSql = string.Format(GetTablesSql, schemaWhere);
                Serilog.Log.Logger.Debug($"SqlServerConnection:{dbName}, execute sql:{listTableSql}");
                var tableResult = await _dbConnection.QueryAsync<TableInfo>(listTableSql);
                resultMap.Add("listTable", tableResult.ToList());
            }
            //获取表schema
            if (fieldList.Contains("getTableSchema"))
            {
                // A blank itemPath throws ArgumentNullException before any column query runs.
                if (string.IsNullOrWhiteSpace(itemPath))
                {
                    throw new ArgumentNullException("itemPath");
                }
                string getColumnsSql = GetColumnsSql;
                Serilog.Log.Logger.Debug($"SqlServerConnection:{dbName}, execute sql:{getColumnsSql}");
                // For "sales.Orders" the table is Orders and the schema is sales; without a dot
                // the schema is null and any schema matches.
                var columnResult = await _dbConnection.QueryAsync<ColumnInfo>(getColumnsSql, new { TableName = GetTableName(itemPath), Schema = itemPath.Contains(".") ? itemPath.Substring(0, itemPath.IndexOf(".")) : null });
                resultMap.Add("getTableSchema", columnResult?.ToList());
            }
            //预览数据
            if (fieldList.Contains("previewData"))
            {
                if (string.IsNullOrWhiteSpace(itemPath))
                {
                    throw new ArgumentNullException("itemPath");
                }
                int limit = 20;
                // The limit key is matched ignoring case; a missing, non-numeric, zero or negative
                // value keeps the default of 20.
                if (properties.HasItem(c => "limit".Equals(c.Key, StringComparison.OrdinalIgnoreCase), out var limitParam))
                {
                    int limitNum;
                    bool parseResult = int.TryParse(limitParam.First().Value?.ToString(), out limitNum);
                    if (parseResult && limitNum > 0)
                    {
                        limit = limitNum;
                    }
                }
                // Closing brackets are doubled so the name stays inside its [...] quoting;
                // GetSchema does the same for the schema.
                string previewDataSql = string.Format(PreviewDataSql, GetSchema(itemPath), GetTableName(itemPath).Replace("]", "]]"), limit);
                Serilog.Log.Logger.Debug($"SqlServerConnection:{dbName}, execute sql:{previewDataSql}");
                var previewDataResult = await _dbConnection.QueryAsync(previewDataSql);
                resultMap.Add("previewData", previewDataResult?.ToList());
            }
            // Keys in the result are the requested field names that were recognized; other names
            // in fieldList are ignored.
            return new DataExecutorResponse { Result = resultMap.SerializeObject() };
        }

        public async Task<DataExecutorResponse> TestConnectionAsync(CancellationToken token)
        {
            // After a successful open the shared connection is disposed and the result is the
            // string 1; any failure is rethrown as SqlException carrying Connect Fail and the
            // original message.
            try
            {
                await OpenAsync(token);
                _dbConnection.Dispose();
                return new DataExecutorResponse { Result = "1" };
            }catch(Exception ex)
            {
                throw new SqlException("Connect Fail", ex.Message);
            }
        }
        public void Dispose()
        {
            // A null connection is skipped, and an open connection is closed before it is
            // disposed.
            if (_dbConnection == null) return;

            if (_dbConnection.State == ConnectionState.Open)
            {
                _dbConnection.Close();
            }

            _dbConnection.Dispose();
        }

        /// <summary>
        /// Single quotes are doubled for the SQL literal. With dbName Shop the result is "
        /// C.TABLE_CATALOG='Shop' AND ", which is placed before the join conditions of
        /// GetTablesSql.
        /// </summary>
        private string GetSchemaWhere(string tableName)
        {
            if (tableName.Contains("."))
            {
                return " C.TABLE_CATALOG='" + tableName.Substring(0, tableName.IndexOf(".")).Replace("'", "''") + "' AND ";
            }
            else
            {
                if(!string.IsNullOrWhiteSpace(this.dbName))
                {
                    return " C.TABLE_CATALOG='" + dbName.Replace("'", "''") + "' AND ";
                }
                else
                {
                    return "";
                }
            }
        }

        private string GetSchema(string tableName)
        {
            if (tableName.Contains("."))
            {
                return "[" + tableName.Substring(0, tableName.IndexOf(".")).Replace("]", "]]") + "].";
            }else
                return "";
        }

        /// <summary>
        /// Splits at the first dot only: "a.b.c" gives table "b.c", while GetSchema gives "[a].".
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
        /// A non-empty ConnectionString takes precedence over the separate fields. Its database
        /// name is read only when a case-sensitive "Database=" appears past index 0 and a semicolon
        /// follows it: "Server=x;Database=Shop;" gives Shop, but a trailing "Database=Shop" with no
        /// semicolon leaves dbName null.
        /// </summary>
        private void GetConnectionString(DataConnection dataConnection)
        {
            var properties = StringHelper.IsNullOrWhiteSpace(dataConnection.Properties) ? null : SerializeExtension.DeserializeObject<SqlServerDataConnectionProperties>(dataConnection.Properties);
            if (properties != null && !StringHelper.IsNullOrWhiteSpace(properties.ConnectionString))
            {
                this.connectionString = properties.ConnectionString;
                string key = "Database=";
                if (this.connectionString.IndexOf(key) > 0)
                {
                    int start = this.connectionString.IndexOf(key) + key.Length;
                    int end = this.connectionString.IndexOf(";", start);
                    if(end > 0&&end>start)
                    {
                       this.dbName = this.connectionString.Substring(start, end - start);
                    }
                }
            }
            else if (properties != null)
            {
                // Built from the separate fields as Server=host,port followed by Database, User
                // ID, Password and Encrypt true or false; dbName is taken directly from Database.
                this.connectionString = $"Server={properties.Server},{properties.Port};Database={properties.Database};User ID={properties.UID};Password={properties.PWD};Encrypt={(properties.Encrypt ? "true" : "false")};";
                this.dbName = properties.Database;
            }
        }
    }
}
