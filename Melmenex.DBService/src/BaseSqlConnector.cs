/*
 * Base for SQL connectors. It fixes the command timeout once, from the context options, when the
 * connector is built, and gives subclasses shared helpers. Subclasses implement execution, listing
 * and schema reads. They can use ProcessParams to add system values, AddParameters to bind values
 * to an ADO.NET command, and GetColumnInfoAsync to turn a reader's column schema into ColumnInfo
 * records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService;

public abstract class BaseSqlConnector : ISqlConnector
{

    protected readonly DataCenterContext dataCenterContext;
    /// <summary>
    /// Seconds allowed for each command. The configured option wins, and the DataModelConstants
    /// value is used only when the option is null.
    /// </summary>
    protected readonly int sqlCommandTimeoutSeconds;

    public BaseSqlConnector(DataCenterContext dataCenterContext)
    {
        this.dataCenterContext = dataCenterContext;
        sqlCommandTimeoutSeconds = dataCenterContext.DatabaseOptions.SqlCommandTimeoutSeconds ?? DataModelConstants.SqlCommandTimeoutSeconds;
    }

    public abstract Task<DataExecutorResponse> ExecuteSql(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token);

    public abstract Task<DataExecutorResponse<IList<T>>> QueryList<T>(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token);

    public abstract Task<DataExecutorResponse<IList<ColumnInfo>>> GetSchema(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token);

    /// <summary>
    /// Adds the current local and UTC time under the keys System.Now and System.UtcNow, as strings
    /// in the current culture's format, changing the caller's dictionary in place. Add throws
    /// ArgumentException if either key is already present, so one dictionary cannot go through this
    /// twice.
    /// </summary>
    protected virtual void ProcessParams(Dictionary<string, object> runParams)
    {
        runParams = runParams ?? new Dictionary<string, object>();
        runParams.Add("System.Now", DateTime.Now.ToString());
        runParams.Add("System.UtcNow", DateTime.UtcNow.ToString());
    }

    /// <summary>
    /// Binds runParams to the command by name; a null value is bound as DBNull.
    /// </summary>
    protected static void AddParameters(DbCommand command, Dictionary<string, object> runParams)
    {
        // A null dictionary leaves the command without parameters.
        if (runParams == null)
        {
            return;
        }

        foreach (var runParam in runParams)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = runParam.Key;
            parameter.Value = runParam.Value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
    }

    public abstract void Dispose();

    public abstract DataType GetDataType(string dbType);

    /// <summary>
    /// The column schema is read even when the result has zero rows. A missing key flag counts as
    /// not a primary key, and missing nullability counts as nullable.
    /// </summary>
    protected virtual async Task<DataExecutorResponse<IList<ColumnInfo>>> GetColumnInfoAsync(DbDataReader reader, CancellationToken token)
    {
        var columnSchema = await reader.GetColumnSchemaAsync(token);

        // DataType holds the short CLR type name, for example Int32 for an integer column, not the
        // database's own type name.
        return new DataExecutorResponse<IList<ColumnInfo>>()
        {
            Data = columnSchema.Select(c => new ColumnInfo()
            {
                ColumnName = c.ColumnName,
                DataType = c.DataType.Name,
                IsPrimaryKey = c.IsKey ?? false,
                Length = c.ColumnSize,
                Nullable = c.AllowDBNull ?? true,
                Precision = c.NumericPrecision,
                Scale = c.NumericScale

            }).ToList()
        };
    }
}
