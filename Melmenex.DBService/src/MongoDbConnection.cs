/*
 * Wraps a MongoDB client built from a stored DataConnection and lists the collections of the
 * server's first listed database. MongoClient has no explicit open step, so OpenAsync and
 * TestConnectionAsync check connectivity by listing database names, and CloseAsync does nothing.
 * NavigateAsync reuses GetItemProfileAsync and unwraps its serialized dictionary to return just
 * the collection list.
 */
using MongoDB.Driver;
using Melmenex.Framework.Dto;
using Melmenex.Utilities;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService;

public sealed class MongoDbConnection : IConnection
{
    public MongoClient DbConnection => _dbConnection;


    readonly DataCenterContext dataCenterContext;
    string connectionString;
    string dbName;
    MongoClient _dbConnection;

    public MongoDbConnection(DataConnection dataConnection, DataCenterContext dataCenterContext)
    {
        this.dataCenterContext = dataCenterContext;
        GetConnectionString(dataConnection);
        _dbConnection = new MongoClient(connectionString);
    }

    public async Task OpenAsync(CancellationToken token)
    {
        // Listing database names forces a round trip to the server, so this throws when the server
        // cannot be reached or rejects the credentials.
        await _dbConnection.ListDatabaseNamesAsync(token);
    }

    public Task CloseAsync(CancellationToken token)
    {
        return Task.CompletedTask;
    }

    public async Task<DataExecutorResponse> NavigateAsync(string itemPath, IDictionary<string, object> properties, CancellationToken token)
    {
        var response = new DataExecutorResponse();

        var tableListResponse = await GetItemProfileAsync(itemPath, new List<string>() { "listTable" }, properties, token);

        // Example: a profile result {"listTable":["orders","users"]} becomes ["orders","users"].
        // First takes the only entry, because a single field was requested.
        var tableListResult = tableListResponse.Result.DeserializeObject<Dictionary<string, object>>();

        response.Result = tableListResult?.Values?.First()?.SerializeObject();

        return response;
    }

    public async Task<DataExecutorResponse> GetItemProfileAsync(string itemPath, IList<string> fieldList, IDictionary<string, object> properties, CancellationToken token)
    {

        Dictionary<string, object> result = new Dictionary<string, object>();

        // This local shadows the dbName field: the database used is the first one the server
        // lists, not the one from the connection settings. With no databases listed, First throws.
        string dbName=_dbConnection.ListDatabaseNames().First();

        // listTable is the only field handled; any other request returns an empty serialized
        // dictionary.
        if (fieldList.Contains("listTable"))
        {
            var databaseList = (await _dbConnection.GetDatabase(dbName).ListCollectionNamesAsync()).ToList();
            result.Add("listTable", databaseList);
        }

        var response = new DataExecutorResponse() { Result = result.SerializeObject() };

        return response;
    }

    public async Task<DataExecutorResponse> TestConnectionAsync(CancellationToken token)
    {
        // Result stays "1" on success and is replaced by a serialized HttpErrorDto when listing
        // fails.
        var response = new DataExecutorResponse() { Result = "1" };

        try
        {
            await OpenAsync(token);
        }
        catch (Exception ex)
        {
            response.Result = new HttpErrorDto("Connect Fail", ex.Message).SerializeObject();
        }

        return response;
    }

    public void Dispose()
    {

    }
    /// <summary>
    /// Same path helpers as the DB2 connection: the path is split at the first dot, the schema part
    /// keeps its dot, and the catalog filter falls back to dbName.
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

    string GetSchema(string tableName)
    {
        if (tableName.Contains("."))
        {
            return tableName.Substring(0, tableName.IndexOf(".") + 1);
        }
        else return "";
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

        // Parsed by the same rules as the DB2 connection. A raw ConnectionString wins, and dbName
        // is read after Database= up to the next semicolon. Otherwise the text is assembled from
        // the separate fields.
        var connectionProperties = StringHelper.IsNullOrWhiteSpace(dataConnection.Properties) ? null : dataConnection.Properties.DeserializeObject<SqlServerDataConnectionProperties>();

        if (connectionProperties != null && !string.IsNullOrWhiteSpace(connectionProperties.ConnectionString))
        {
            connectionString = connectionProperties.ConnectionString;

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
            connectionString = $"Server={connectionProperties.Server},{connectionProperties.Port};Database={connectionProperties.Database};User ID={connectionProperties.UID};Password={connectionProperties.PWD};Encrypt={(connectionProperties.Encrypt ? "true" : "false")};";
            dbName = connectionProperties.Database;
        }
    }
}
