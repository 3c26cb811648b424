/*
 * Wraps a MySQL client connection and answers catalog requests against information_schema. The
 * constructor parses the DataConnection's serialized properties into connectionString and dbName,
 * then creates the client connection from them. GetItemProfileAsync fills the schema filter or
 * table name into SQL templates, runs them through Dapper, and returns the results as one
 * serialized dictionary keyed by the requested field names. NavigateAsync asks for a single field
 * and unwraps that entry. The client connection is exposed through DbConnection, and the
 * MySqlConnector uses it to run its own SQL.
 */
using Dapper;
using MySql.Data.MySqlClient;
using Serilog;
using Melmenex.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melmenex.DBService
{
	public sealed class MySqlConnection : IConnection
	{
		
		/// <summary>
		/// Handed to the connector that GetSqlConnector returns when column types are mapped in
		/// getTableSchema.
		/// </summary>
		private readonly DataCenterContext dataCenterContext;

		/// <summary>
		/// Set by GetMySqlConnectionString; dbName can stay null, and then table listings get no
		/// schema filter.
		/// </summary>
		string connectionString;
		string dbName;
		/// <summary>
		/// The same instance is exposed through DbConnection; Dispose and TestConnectionAsync both
		/// dispose it.
		/// </summary>
		MySql.Data.MySqlClient.MySqlConnection _dbConnection;
		public MySql.Data.MySqlClient.MySqlConnection DbConnection
		{
			get { return _dbConnection; }
		}

		/// <summary>
		/// {0} takes GetSchemaWhere output, either empty or ending in "AND ", so the WHERE clause
		/// is valid both ways; MySQL system schemas are excluded.
		/// </summary>
		const string GetTablesSql = @"SELECT
            TABLE_SCHEMA as 'Schema',
            TABLE_NAME AS Name,
            TABLE_ROWS AS 'Rows'
            FROM INFORMATION_SCHEMA.TABLES
            WHERE {0} `ENGINE`='InnoDB'
            AND TABLE_TYPE='BASE TABLE'
            AND TABLE_SCHEMA NOT IN ('mysql', 'performance_schema', 'sys')
            order by TABLE_SCHEMA;";
		const string GetColumnsSql = @"SELECT
            COLUMN_NAME AS ColumnName,
            Data_Type AS DataType,
            CHARACTER_MAXIMUM_LENGTH AS Length,
            NUMERIC_PRECISION as 'Precision',
            NUMERIC_SCALE as 'Scale',
            CASE upper(is_Nullable) WHEN 'NO' THEN false ELSE true END as Nullable,
            CASE upper(column_key) WHEN 'PRI' THEN true ELSE false END as IsPrimaryKey
            FROM information_schema.`COLUMNS`
            WHERE {0} TABLE_NAME=@TableName
            ORDER BY TABLE_SCHEMA,IsPrimaryKey DESC, ORDINAL_POSITION";
		/// <summary>
		/// {0} is empty or a backtick-quoted schema followed by a dot, {1} the table name with
		/// backticks doubled, {2} the integer row limit.
		/// </summary>
		const string PreviewDataSql = @"SELECT * FROM {0}`{1}` LIMIT {2}";

		/// <summary>
		/// Supplies the SQL connector used to map column types in getTableSchema.
		/// </summary>
		private DataConnection _dataConnection;

		public MySqlConnection(DataConnection dataConnection, DataCenterContext dataCenterContext)
		{
			_dataConnection = dataConnection;
			this.dataCenterContext = dataCenterContext;
			
			// Must run before the client connection is created, because it sets connectionString.
			GetConnectionString(dataConnection);
			
			_dbConnection = new MySql.Data.MySqlClient.MySqlConnection(connectionString);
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
			// An empty itemPath lists tables; any other path, for example "shop.orders", fetches
			// that table's columns.
			List<string> fieldList = new List<string> { "listTable" };
			if (!string.IsNullOrEmpty(itemPath)) fieldList = new List<string> { "getTableSchema" };
			// Exactly one key is requested, so the first value of the returned dictionary is
			// re-serialized on its own; if deserialization yields null, Result is null.
			var result =await GetItemProfileAsync(itemPath, fieldList, properties, token);
			//mysql中的属性都是以字段表示的，直接返回方法调用结果
			return new DataExecutorResponse() { Result= SerializeExtension.DeserializeObject<Dictionary<string, object>>(result.Result)?.Values.First()?.SerializeObject() };
		}

		/// <summary>
		/// get profile of target item by parsing the itemPath
		/// </summary>
		public async Task<DataExecutorResponse> GetItemProfileAsync(string itemPath, IList<string> fieldList, IDictionary<string, object> properties, CancellationToken token)
		{			
			// Called with an empty name, so the table listing filter comes from dbName rather than
			// from itemPath.
			string schemaWhere = GetSchemaWhere("");
			// Only the keys named in fieldList are added, and unknown names are ignored, so an
			// empty fieldList serializes an empty dictionary.
			var result = new Dictionary<string, object>();

			//获取所有的表信息
			if (fieldList.Contains("listTable"))
			{
				string getTableSql = string.Format(GetTablesSql, schemaWhere);
				Log.Logger.Debug("MySqlConnection:" + dbName + ", execute sql:" + getTableSql);

				IEnumerable<TableInfo> dbTables = await _dbConnection.QueryAsync<TableInfo>(getTableSql);
				result.Add("listTable", dbTables.ToList());				
			}			

			//获取指定表的属性，返回的是一个DataModelColumn列表
			if (fieldList.Contains("getTableSchema"))
			{
				if (String.IsNullOrWhiteSpace(itemPath)) throw new ArgumentNullException("itemPath");
				string getTableSql = string.Format(GetColumnsSql, GetSchemaWhere(itemPath));
				Log.Logger.Debug("MySqlConnection:" + dbName + ", execute sql:" + getTableSql);

				// For "shop.orders" the filter is TABLE_SCHEMA='shop' and @TableName is "orders";
				// without a dot, the filter falls back to dbName.
				IEnumerable<ColumnInfo> dbColumns = await _dbConnection.QueryAsync<ColumnInfo>(getTableSql, new { TableName = GetTableName(itemPath) });
				// GetSqlConnector is called inside the lambda, so it runs once for each column.
				result.Add("getTableSchema", dbColumns?.Select(c => c.GetDataModelColumn(_dataConnection.GetSqlConnector(this.dataCenterContext))).ToList());				
			}			

			//预览数据，返回的是一个N*m的表格数据，行数是预览的最大行数，预览的列数为相关表的列数
			if (fieldList.Contains("previewData"))
			{
				if (String.IsNullOrWhiteSpace(itemPath)) throw new ArgumentNullException("itemPath");
				//parse top
				int previewDataSize = 20;
				List<KeyValuePair<string, object>> topList;
				// The key "limit" matches in any case and only its first match counts; for example
				// "50" gives LIMIT 50, while "0", "-3" or "abc" keep the default of 20.
				if (properties.HasItem(c => "limit".Equals(c.Key, StringComparison.OrdinalIgnoreCase), out topList))
				{
					if (Int32.TryParse(topList.First().Value?.ToString(), out int outInt) && outInt > 0)
					{
						previewDataSize = outInt;
					}
				}

				string schema = GetSchema(itemPath);
				// For "shop.orders", GetSchema returns "shop.", which becomes "`shop`.", so the
				// query is SELECT * FROM `shop`.`orders` LIMIT 20.
				if (schema.Length > 0) schema = "`" + schema.TrimEnd('.').Replace("`", "``") + "`.";
				string getTableSql = string.Format(PreviewDataSql, schema, GetTableName(itemPath).Replace("`", "``"), previewDataSize);
				Log.Logger.Debug("MySqlConnection:" + dbName + ", execute sql:" + getTableSql);
				// Preview rows are read as dynamic rows, so every column carries its value.
				IEnumerable<dynamic> dbColumns = await _dbConnection.QueryAsync(getTableSql);
				result.Add("previewData", dbColumns?.ToList());
			}
			// All the requested results are serialized together as one string.
			return new DataExecutorResponse() { Result = result.SerializeObject() };
		}
		
		public async Task<DataExecutorResponse> TestConnectionAsync(CancellationToken token)
		{	
			try
			{
				// Success returns "1" and disposes the client connection right after opening it;
				// any failure becomes a SqlException carrying the driver's message.
				await OpenAsync(token);
				_dbConnection.Dispose();
				return new DataExecutorResponse() { Result = "1" };
			}
			catch (Exception ex)
			{
				throw new SqlException("Connect Fail", ex.Message);				
			}
		}

		public void Dispose()
		{
			// Closes the connection only when it is open, then disposes it.
			if (_dbConnection == null) return;
			if (_dbConnection.State == ConnectionState.Open)
			{
				_dbConnection.Close();
			}

			_dbConnection.Dispose();
		}

		#region private methods	

		/// <summary>
		/// Only the first dot splits the name: "shop.orders" gives " TABLE_SCHEMA='shop' AND ",
		/// "orders" with dbName "crm" gives " TABLE_SCHEMA='crm' AND ", and with no dbName it gives
		/// "".
		/// </summary>
		private string GetSchemaWhere(string tableName)
		{
			if (tableName.Contains("."))
			{
				return " TABLE_SCHEMA='" + EscapeSqlLiteral(tableName.Substring(0, tableName.IndexOf("."))) + "' AND ";
			}
			else
			{
				if (!String.IsNullOrWhiteSpace(dbName))
					return " TABLE_SCHEMA='" + EscapeSqlLiteral(dbName) + "' AND ";
				else
					return "";
			}
		}

		/// <summary>
		/// Doubles backslashes and single quotes so the value stays inside one MySQL string
		/// literal; for example O'x becomes O''x.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// Returns the text up to and including the first dot, so "shop.orders" gives "shop."; the
		/// caller trims the dot.
		/// </summary>
		private string GetSchema(string tableName)
		{
			if (tableName.Contains(".")) return tableName.Substring(0, tableName.IndexOf(".")+1);
			else return "";
		}

		/// <summary>
		/// Returns the text after the first dot, so "a.b.c" gives "b.c"; without a dot the whole
		/// name is returned.
		/// </summary>
		private string GetTableName(string tableName)
		{
			if (tableName.Contains(".")) return tableName.Substring(tableName.IndexOf(".")+1);
			else return tableName;
		}

		private void GetConnectionString(DataConnection dataConnection)
		{
            GetMySqlConnectionString(dataConnection);
		}

		private void GetMySqlConnectionString(DataConnection dataConnection)
		{
			// Blank Properties gives null, so neither branch runs and connectionString stays null.
			MySqlDataConnectionProperties properties = StringHelper.IsNullOrWhiteSpace(dataConnection.Properties) ? null : SerializeExtension.DeserializeObject<MySqlDataConnectionProperties>(dataConnection.Properties);

			if (properties != null && !string.IsNullOrWhiteSpace(properties.ConnectionString))
			{
				connectionString = properties.ConnectionString;

				string subString = "Database=";
				// Matching is case-sensitive and needs "Database=" after position 0; the name ends
				// at the next semicolon or the end of the string. Otherwise dbName stays unset and
				// no schema filter is applied.
				if (connectionString.IndexOf(subString) > 0)
				{
					// For "Server=h;Database=crm;Uid=u", start lands just after "Database=" and
					// end at the next semicolon, which gives "crm".
					int start = connectionString.IndexOf(subString) + subString.Length;
					int end = connectionString.IndexOf(";", start);
					if (end < 0) end = connectionString.Length;
					if (end > 0 && end > start) dbName = connectionString.Substring(start, end - start);
				}
			}
			else if (properties != null)
			{
				// Field values are inserted unescaped; SslMode true selects Required, and false
				// selects Preferred.
				connectionString = $@"Server={properties.Server}; Port={properties.Port}; Database={properties.Database}; Uid={properties.User}; Pwd={properties.Password}; SslMode={(properties.SslMode? MySqlSslMode.Required.ToString() : MySqlSslMode.Preferred.ToString())};";

				dbName = properties.Database;
			}
			
		}
		#endregion
	}

	/// <summary>
	/// Deserialized from DataConnection.Properties; a non-blank ConnectionString takes precedence
	/// over the separate fields.
	/// </summary>
	public class MySqlDataConnectionProperties
    {
		public string ConnectionString { get; set; }

		public string Server { get; set; }

		public int Port { get; set; }

		public string User { get; set; }

		public string Password { get; set; }

		public string Database { get; set; }

		public bool SslMode { get; set; }
    }
}
