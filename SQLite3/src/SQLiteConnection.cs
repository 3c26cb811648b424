using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace PELTELOR.ElreVia.SQLite3
{
	/// <summary>
	/// A connection to a SQLite database file (made where it is missing). Statements are given as
	/// text; the values of a result come back as text.
	/// </summary>
	public class SQLiteConnection : IDisposable
	{
		private System.Data.SQLite.SQLiteConnection _conn;

		public SQLiteConnection(string stDatabaseFile)
		{
			_conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + stDatabaseFile);
			_conn.Open();
		}

		/// <summary>Runs the statements of the text one after another.</summary>
		public void ExecuteBatch(string stSql)
		{
			using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(stSql, Connection))
				cmd.ExecuteNonQuery();
		}

		/// <summary>Runs one statement and gives its rows (none for a statement that returns none).</summary>
		public ISQLiteResultSet ExecuteSql(string stSql)
		{
			List<SQLiteResultRow> rows = new List<SQLiteResultRow>();
			using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(stSql, Connection))
			using (System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					string[] values = new string[reader.FieldCount];
					for (int i = 0; i < values.Length; i++)
						values[i] = reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
					rows.Add(new SQLiteResultRow(values));
				}
			}
			return new ResultSet(rows);
		}

		public void Close()
		{
			Dispose();
		}

		public void Dispose()
		{
			_conn?.Dispose();
			_conn = null;
		}

		private System.Data.SQLite.SQLiteConnection Connection => _conn ?? throw new ObjectDisposedException("SQLiteConnection");

		private class ResultSet : ISQLiteResultSet
		{
			private readonly List<SQLiteResultRow> _rows;

			internal ResultSet(List<SQLiteResultRow> rows)
			{
				_rows = rows;
			}

			public IEnumerator<SQLiteResultRow> GetEnumerator() => _rows.GetEnumerator();

			IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

			public void Dispose()
			{
			}
		}
	}

	/// <summary>The rows of a statement.</summary>
	public interface ISQLiteResultSet : IEnumerable<SQLiteResultRow>, IDisposable
	{
	}

	/// <summary>A row of a result: its values as text (null for NULL).</summary>
	public class SQLiteResultRow
	{
		private readonly string[] _values;

		internal SQLiteResultRow(string[] values)
		{
			_values = values;
		}

		public int Count => _values.Length;

		public string GetValue(int nColumn) => _values[nColumn];
	}
}
