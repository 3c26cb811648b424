/*
 * Runs SQL against DB2 on top of a Db2Connection, which it also disposes. ExecuteSql and QueryList
 * pass the dictionary straight to Dapper as parameters with the configured timeout. GetSchema
 * builds a command by hand and returns only the result's column layout. Any failure inside their
 * try blocks, including the empty-SQL check in the first two, surfaces as SqlException carrying
 * the original message.
 */
using Dapper;
using IBM.Data.Db2;
using Melmenex.Framework.Dto;
using Melmenex.Utilities;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService;

public sealed class Db2Connector : BaseSqlConnector
{
    Db2Connection dbConnection;

    public Db2Connector(Db2Connection dbConnection, DataCenterContext dataCenterContext) : base(dataCenterContext)
    {
        this.dbConnection = dbConnection;
    }

    public override async Task<DataExecutorResponse> ExecuteSql(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
    {
        // Runs before the SQL check, so the system time values are added even when the call then
        // fails.
        ProcessParams(runParams);

        var response = new DataExecutorResponse();

        try
        {
            Serilog.Log.Logger.Debug("Db2Connector execute sql:" + sql + ", runParams:" + runParams.SerializeObject());

            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException(nameof(sql));
            }

            // A Query returns the rows, serialized; any other command type returns the
            // affected-row count, serialized.
            if (commandType == SqlCommandType.Query)
            {
                response.Result = (await dbConnection.DbConnection.QueryAsync(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).SerializeObject();
            }
            else
            {
                response.Result = (await dbConnection.DbConnection.ExecuteAsync(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).SerializeObject();
            }
        }
        catch (Exception ex)
        {
            // Only the original message is carried into the new exception's text.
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
            Serilog.Log.Logger.Debug("Db2Connector execute sql:" + sql + ", runParams:" + runParams.SerializeObject());

            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException(nameof(sql));
            }

            // Dapper maps each row to T by column name.
            response.Data = (await dbConnection.DbConnection.QueryAsync<T>(sql, runParams, commandTimeout: sqlCommandTimeoutSeconds)).ToList();
        }
        catch (Exception ex)
        {
            throw new SqlException("Failed To Execute Sql", $"Failed To Execute Sql, error:{ex.Message}");
        }

        return response;
    }

    /// <summary>
    /// Unlike the other methods, this checks sql before adding parameters. It opens the connection
    /// itself and closes it in finally. runParams are bound to the command.
    /// </summary>
    public override async Task<DataExecutorResponse<IList<ColumnInfo>>> GetSchema(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
    {
        // This check sits outside the try, so an empty sql escapes as ArgumentNullException rather
        // than SqlException.
        if (string.IsNullOrWhiteSpace(sql))
        {
            throw new ArgumentNullException(nameof(sql));
        }
        ProcessParams(runParams);

        try
        {
            await dbConnection.DbConnection.OpenAsync(token);

            using (var command = dbConnection.DbConnection.CreateCommand())
            {
                command.CommandText = sql;
                command.CommandType = CommandType.Text;
                AddParameters(command, runParams);

                // Returning from inside the using block disposes the command, and the finally then
                // closes the connection whether reading succeeded or not.
                var reader = await command.ExecuteReaderAsync(token);

                return await GetColumnInfoAsync(reader, token);
            }

        }
        catch (Exception ex)
        {
            throw new SqlException("Failed To Execute Sql", $"Failed To Execute Sql, error:{ex.Message}");
        }
        finally
        {
            if (dbConnection.DbConnection.State == ConnectionState.Open) await dbConnection.DbConnection.CloseAsync();
        }
    }

    public override void Dispose()
    {
        dbConnection.Dispose();
    }

    /// <summary>
    /// Type mapping is not available for DB2 and always throws NotSupportedException.
    /// </summary>
    public override DataType GetDataType(string dbType) => throw new NotSupportedException();
}
