/*
 * Wraps a MongoDbConnection behind the SQL connector interface, but none of its query methods
 * touch the database. ExecuteSql, QueryList and GetSchema each pass runParams to ProcessParams,
 * which changes nothing, and return a new empty response as an already completed task. QueryList
 * and GetSchema reject a blank sql, in different ways. Dispose releases the wrapped connection.
 */
using Dapper;
using Serilog;
using Melmenex.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService
{
	public sealed class MongoDbConnector : BaseSqlConnector
	{
		/// <summary>
		/// Owned by this connector; Dispose disposes it.
		/// </summary>
		MongoDbConnection dbConnection;

		public MongoDbConnector(MongoDbConnection dbConnection, DataCenterContext dataCenterContext) : base(dataCenterContext)
        {
			this.dbConnection = dbConnection;
		}

		public override Task<DataExecutorResponse> ExecuteSql(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
        {
			ProcessParams(runParams);
			DataExecutorResponse result = new DataExecutorResponse();

			return Task.FromResult(result);
		}

		public override Task<DataExecutorResponse<IList<T>>> QueryList<T>(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
		{
			ProcessParams(runParams);
			DataExecutorResponse<IList<T>> result = new DataExecutorResponse<IList<T>>();
			// A blank sql raises ArgumentNullException here, which the catch turns into a
			// SqlException carrying its message; a non-blank sql returns the empty response.
			try
			{
				if (string.IsNullOrWhiteSpace(sql)) throw new ArgumentNullException("sql");
			}
			catch (Exception ex)
			{
				throw new SqlException("Failed To Execute Sql", string.Format("Failed To Execute Sql, error:{0}", ex.Message));
			}

			return Task.FromResult(result);
		}

		public override Task<DataExecutorResponse<IList<ColumnInfo>>> GetSchema(string sql, SqlCommandType commandType, Dictionary<string, object> runParams, CancellationToken token)
		{
			// Unlike QueryList, a blank sql escapes as a plain ArgumentNullException, raised
			// before ProcessParams runs.
			if (string.IsNullOrWhiteSpace(sql)) throw new ArgumentNullException("sql");
			ProcessParams(runParams);
			DataExecutorResponse<IList<ColumnInfo>> result = new DataExecutorResponse<IList<ColumnInfo>>();

			return Task.FromResult(result);
		}

		/// <summary>
		/// Empty override, so runParams reach the callers exactly as given.
		/// </summary>
		protected override void ProcessParams(Dictionary<string, object> runParams)
		{
			
		}

		public override void Dispose()
		{
			// Disposes the MongoDbConnection passed in at construction.
			dbConnection.Dispose();
		}

		/// <summary>
		/// MongoDB has no column types to map, so every call throws.
		/// </summary>
		public override DataType GetDataType(string dbType) => throw new NotSupportedException();
    }
}
