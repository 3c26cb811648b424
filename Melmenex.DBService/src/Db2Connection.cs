/*
 * Wraps an IBM DB2 connection built from a stored DataConnection and answers profile requests
 * about its tables. The constructor parses the settings into connectionString and dbName, then
 * creates the client connection. GetItemProfileAsync runs one Dapper query for each requested
 * field and returns the results as one serialized dictionary keyed by field name. The path helpers
 * split an item path such as schema.table at its first dot, and each query logs its SQL at debug
 * level before running.
 */
using Dapper;
using IBM.Data.Db2;
using Melmenex.Framework.Dto;
using Melmenex.Utilities;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService;

public sealed class Db2Connection : IConnection
{
    public DB2Connection DbConnection => _dbConnection;

    readonly DataCenterContext dataCenterContext;
    string connectionString;
    string dbName;
    DB2Connection _dbConnection;


    const string GetTablesSql =
@"select table_name from user_tables;";


    const string GetColumnsSql =
@"select column_name,data_type,data_length,DATA_PRECISION ,DATA_SCALE
            from all_tab_columns where table_name=@TableName";

    /// <summary>
    /// Placeholders: {0} is the quoted schema with its trailing dot, or empty; {1} is the table
    /// name placed inside double quotes; {2} is the row count.
    /// </summary>
    const string PreviewDataSql = @"SELECT TOP {2} * FROM {0}""{1}""";

    public Db2Connection(DataConnection dataConnection, DataCenterContext dataCenterContext)
    {
        this.dataCenterContext = dataCenterContext;
        GetConnectionString(dataConnection);
        _dbConnection = new DB2Connection(connectionString);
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
        var response = new DataExecutorResponse();

        return response;
    }

    public async Task<DataExecutorResponse> GetItemProfileAsync(string itemPath, IList<string> fieldList, IDictionary<string, object> properties, CancellationToken token)
    {
        var schemaWhere = GetSchemaWhere("");

        Dictionary<string, object> dic = new Dictionary<string, object>();

        // Each recognised field name adds one entry under the same key. Names not checked here are
        // ignored, so an empty list yields an empty serialized dictionary.
        if (fieldList.Contains("listTable"))
        {
            var getTableListSql = string.Format(GetTablesSql, schemaWhere);
            Serilog.Log.Logger.Debug("Db2Connection:" + dbName + ", execute sql:" + getTableListSql);

            var tables = await _dbConnection.QueryAsync<TableInfo>(getTableListSql);
            dic.Add("listTable", tables.ToList());
        } // list table name
        if (fieldList.Contains("getTableSchema"))
        {
            if (string.IsNullOrWhiteSpace(itemPath)) throw new ArgumentException("itemPath can't be null", nameof(itemPath));

            // A schema in the path ("sales.Orders") is matched as the upper-cased owner.
            var getTableSchemaSql = GetColumnsSql + (itemPath.Contains(".") ? " and owner=@Owner" : "");
            Serilog.Log.Logger.Debug("Db2Connection:" + dbName + ", execute sql:" + getTableSchemaSql);
            // Example: for "sales.Orders", Owner is bound as SALES and TableName as Orders; the
            // table name keeps its case.
            var columns = await _dbConnection.QueryAsync<ColumnInfo>(getTableSchemaSql, new { TableName = GetTableName(itemPath), Owner = GetSchema(itemPath).TrimEnd('.').ToUpperInvariant() });
            dic.Add("getTableSchema", columns?.ToList());
        } // get table schema
        if (fieldList.Contains("previewData"))
        {
            if (string.IsNullOrWhiteSpace(itemPath)) throw new ArgumentException("itemPath can't be null", nameof(itemPath));

            int previewDataNumber = 20;
            // The first property whose key equals limit, in any case, sets the row count. A value
            // that is not a positive integer keeps the default of 20.
            if (properties.HasItem(c => "limit".Equals(c.Key, StringComparison.OrdinalIgnoreCase), out var values))
            {
                if (int.TryParse(values.First().Value?.ToString(), out int num))
                {
                    if (num > 0) previewDataNumber = num;
                }
            }

            // Example: "sales.Orders" with limit 5 gives SELECT TOP 5 * FROM "SALES"."Orders".
            // Double quotes inside names are doubled so they stay inside the quoted identifier.
            var sql = string.Format(PreviewDataSql, QuoteSchema(GetSchema(itemPath)), GetTableName(itemPath).Replace("\"", "\"\""), previewDataNumber);
            Serilog.Log.Logger.Debug("Db2Connection:" + dbName + ", execute sql:" + sql);
            var result = await _dbConnection.QueryAsync(sql);
            dic.Add("previewData", result?.ToList());

        }// preview table data

        var response = new DataExecutorResponse() { Result = dic.SerializeObject() };

        return response;
    }

    public async Task<DataExecutorResponse> TestConnectionAsync(CancellationToken token)
    {
        var response = new DataExecutorResponse();
        try
        {
            await OpenAsync(token);

            // On success the connection is disposed right away and Result is left unset. Only a
            // failure fills Result, with a serialized HttpErrorDto.
            _dbConnection.Dispose();
        }
        catch (Exception ex)
        {
            response.Result = new HttpErrorDto("Connect Fail", ex.Message).SerializeObject();
        }

        return response;
    }
    public void Dispose()
    {
        if (_dbConnection == null) return;
        if (_dbConnection.State == System.Data.ConnectionState.Open)
        {
            _dbConnection.Close();
        }
        _dbConnection.Dispose();
    }

    /// <summary>
    /// Builds a catalog filter fragment ending in AND. It takes the catalog from the part before
    /// the first dot, else from dbName, else returns empty text. Example: "sales.Orders" gives "
    /// C.TABLE_CATALOG='sales' AND ".
    /// </summary>
    string GetSchemaWhere(string tableName)
    {
        if (tableName.Contains("."))
        {
            return " C.TABLE_CATALOG='" + tableName.Substring(0, tableName.IndexOf(".")) + "' AND ";
        }
        else
        {
            if (!string.IsNullOrWhiteSpace(dbName))
            {
                return " C.TABLE_CATALOG='" + dbName + "' AND ";
            }
            else
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Returns the part up to and including the first dot, so "a.b.c" gives "a." while GetTableName
    /// gives "b.c". A path with no dot gives an empty string.
    /// </summary>
    string GetSchema(string tableName)
    {
        if (tableName.Contains("."))
        {
            return tableName.Substring(0, tableName.IndexOf(".") + 1);
        }
        else return "";
    }

    /// <summary>
    /// Turns "sales." into "SALES". (quoted, upper-cased, with the trailing dot restored). An empty
    /// schema yields empty text, so the table name goes unqualified.
    /// </summary>
    string QuoteSchema(string schema)
    {
        if (string.IsNullOrEmpty(schema)) return "";
        return "\"" + schema.TrimEnd('.').ToUpperInvariant().Replace("\"", "\"\"") + "\".";
    }

    string GetTableName(string tableName)
    {
        if (tableName.Contains("."))
        {
            return tableName.Substring(tableName.IndexOf(".") + 1);
        }
        else return tableName;
    }

    void GetConnectionString(DataConnection dataConnection)
    {

        // Properties is JSON read into SqlServerDataConnectionProperties. A blank value leaves
        // connectionString and dbName unset.
        var connectionProperties = StringHelper.IsNullOrWhiteSpace(dataConnection.Properties) ? null : dataConnection.Properties.DeserializeObject<SqlServerDataConnectionProperties>();

        if (connectionProperties != null && !string.IsNullOrWhiteSpace(connectionProperties.ConnectionString))
        {
            connectionString = connectionProperties.ConnectionString;

            // Example: "Server=h;Database=sales;" yields dbName sales. The key must appear after
            // position 0 and be followed by a semicolon, otherwise dbName stays unset.
            string databaseKey = "Database=";
            if (connectionString.IndexOf(databaseKey) > 0)
            {
                int startIndex = connectionString.IndexOf(databaseKey) + databaseKey.Length;
                int endindex = connectionString.IndexOf(";", startIndex);
                if (endindex > 0 && endindex > startIndex)
                {
                    dbName = connectionString.Substring(startIndex, endindex - startIndex);
                }
            }
        }
        else if (connectionProperties != null)
        {
            // Without a raw connection string, the text is assembled from the separate fields,
            // with the port joined to the server after a comma.
            connectionString = $"Server={connectionProperties.Server},{connectionProperties.Port};Database={connectionProperties.Database};User ID={connectionProperties.UID};Password={connectionProperties.PWD};Encrypt={(connectionProperties.Encrypt ? "true" : "false")};";
            dbName = connectionProperties.Database;
        }
    }
}
