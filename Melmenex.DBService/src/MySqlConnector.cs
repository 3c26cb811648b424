/*
 * Runs caller-supplied SQL through Dapper on the client connection exposed by a MySqlConnection,
 * and maps MySQL type names to DataType values. Each query method rejects a blank sql, calls
 * ProcessParams, and logs the SQL with its parameters. It then wraps any failure in a SqlException
 * carrying the original message. Commands use sqlCommandTimeoutSeconds as their timeout. GetSchema
 * opens the connection itself and closes it in its finally block.
 */
using Dapper;
using MySql.Data.MySqlClient;
using Serilog;
using Melmenex.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService
{
	public sealed class MySqlConnector : BaseSqlConnector
	{
		/// <summary>
		/// Owned by this connector; Dispose disposes it, and with it the client connection.
		/// </summary>
		MySqlConnection dbConnection;      

		public MySqlConnector(MySqlConnection dbConnection, DataCenterContext dataCenterContext) : base(dataCenterContext)
        {
			this.dbConnection = dbConnection;			
		}

		public async override Task<DataExecutorResponse> ExecuteSql(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
		{
			if (string.IsNullOrWhiteSpace(sql)) throw new ArgumentNullException("sql");
			ProcessParams(runParams);
			try
			{				
				Log.Logger.Debug("MySqlConnector execute sql:" + sql + ", runParams:" + SerializeExtension.SerializeObject(runParams));

				// A Query returns the serialized rows; any other command type returns the
				// serialized affected-row count from ExecuteAsync.
				if (commandType == SqlCommandType.Query)
				{
					DataExecutorResponse result = new DataExecutorResponse();
					result.Result = SerializeExtension.SerializeObject(await SqlMapper.QueryAsync(dbConnection.DbConnection, sql, runParams, null, sqlCommandTimeoutSeconds));
					return result;
				}
				else
				{
					DataExecutorResponse result = new DataExecutorResponse();
					result.Result = SerializeExtension.SerializeObject(await SqlMapper.ExecuteAsync(dbConnection.DbConnection, sql, runParams, null, sqlCommandTimeoutSeconds));
					return result;
				}
			}
			catch (Exception ex)
			{
				throw new SqlException("Failed To Execute Sql", string.Format("Failed To Execute Sql, error:{0}", ex.Message));
			}

		}

		public async override Task<DataExecutorResponse<IList<T>>> QueryList<T>(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
		{
			if (string.IsNullOrWhiteSpace(sql)) throw new ArgumentNullException("sql");
			ProcessParams(runParams);
			try
			{
				Log.Logger.Debug("MySqlConnector execute sql:" + sql + ", runParams:" + SerializeExtension.SerializeObject(runParams));
				DataExecutorResponse<IList<T>> response = new DataExecutorResponse<IList<T>>();
				// Each row is mapped to T, and the result is materialized into a list.
				response.Data= (await SqlMapper.QueryAsync<T>(dbConnection.DbConnection, sql, runParams, null, sqlCommandTimeoutSeconds)).ToList();
				return response;
			}
			catch (Exception ex)
			{
				throw new SqlException("Failed To Execute Sql", string.Format("Failed To Execute Sql, error:{0}", ex.Message));
			}
		}

		public async override Task<DataExecutorResponse<IList<ColumnInfo>>> GetSchema(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
		{
			if (string.IsNullOrWhiteSpace(sql)) throw new ArgumentNullException("sql");
			ProcessParams(runParams);

			try
			{
				Log.Logger.Debug("MySqlConnector execute sql:" + sql + ", runParams:" + SerializeExtension.SerializeObject(runParams));

				// A raw command and reader are used here instead of Dapper, so the connection is
				// opened explicitly and the reader goes to GetColumnInfoAsync.
				await dbConnection.DbConnection.OpenAsync(token);
				using (var command = dbConnection.DbConnection.CreateCommand())
				{
					command.CommandText = sql;
					command.CommandType = CommandType.Text;
					AddParameters(command, runParams);
					var reader = await command.ExecuteReaderAsync(token);
					return await GetColumnInfoAsync(reader, token);
				}
			}
			catch (Exception ex)
			{
				throw new SqlException("Failed To Execute Sql", string.Format("Failed To Execute Sql, error:{0}", ex.Message));
			}
			finally
			{
				// Runs on success and on failure alike, so the connection is left closed either
				// way.
				if (dbConnection.DbConnection.State == ConnectionState.Open)
					await dbConnection.DbConnection.CloseAsync();
			}
		}

		public override void Dispose()
		{
			dbConnection.Dispose();
		}

		/// <summary>
		/// Matching is exact and case-sensitive: "bigint" gives Long, but "BIGINT", "timestamp" or
		/// "varchar(20)" fall to the default and give String.
		/// </summary>
		public override DataType GetDataType(string dbType)
		{
			switch (dbType)
			{
				case "tinyint":
					return DataType.Bool;
				case "bigint":
					return DataType.Long;
				case "double":
				case "decimal":
				case "float":
					return DataType.Decimal;
				case "int":
				case "mediumint":
				case "smallint":
					return DataType.Integer;
				case "date":
				case "time":
				case "datetime":
					return DataType.Datetime;
				case "varchar":
				case "longtext":
				case "tinytext":
				case "mediumtext":
				case "char":
				default:
					return DataType.String;
			}
		}
	}
}
