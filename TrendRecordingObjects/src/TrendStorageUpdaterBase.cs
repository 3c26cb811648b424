using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;

namespace PELTELOR.ElreVia.TrendRecordingObjects.StorageUpdater
{
	/// <summary>
	/// Base of the storage updaters: the connection to the storage file and the SQL they share.
	/// </summary>
	internal abstract class TrendStorageUpdater
	{
		protected readonly string _stTrendStorageFileName;

		protected TrendStorageUpdater(string stTrendStorageFileName)
		{
			_stTrendStorageFileName = stTrendStorageFileName;
		}

		protected static SQLiteConnection OpenConnection(string stFileName)
		{
			SQLiteConnection connection = new SQLiteConnection("Data Source=" + stFileName + ";FailIfMissing=True");
			connection.Open();
			return connection;
		}

		protected static SQLiteConnection CloseConnection(SQLiteConnection connection)
		{
			connection?.Dispose();
			return null;
		}

		protected static void ExecuteCommand(SQLiteConnection connection, string stSql)
		{
			using (SQLiteCommand command = new SQLiteCommand(stSql, connection))
				command.ExecuteNonQuery();
		}

		/// <summary>
		/// Notes the root page of each table and index, as sqlite_master holds it after a change.
		/// </summary>
		protected static void UpdateTblRootPages(SQLiteConnection connection)
		{
			ExecuteCommand(connection, "CREATE TABLE IF NOT EXISTS TblRootPages (Name TEXT, RootPage INTEGER)");
			ExecuteCommand(connection, "DELETE FROM TblRootPages");
			ExecuteCommand(connection, "INSERT INTO TblRootPages SELECT name, rootpage FROM sqlite_master WHERE type IN ('table', 'index') AND name <> 'TblRootPages'");
		}

		/// <summary>
		/// Creates TblTrendData with the recording's id and iCountColumns - 1 value columns.
		/// </summary>
		protected static void CreateTblTrendData(SQLiteConnection connection, int iCountColumns)
		{
			StringBuilder sb = new StringBuilder("CREATE TABLE TblTrendData (IdRecording INTEGER");
			for (int i = 1; i < iCountColumns; i++)
				sb.Append(", Value").Append(i).Append(" BLOB");
			ExecuteCommand(connection, sb.Append(")").ToString());
		}

		/// <summary>
		/// Copies the first iCountColumns columns of TblTrendDataCopy into the same places of TblTrendData.
		/// </summary>
		protected static void InsertIntoTblTrendData(SQLiteConnection connection, int iCountColumns)
		{
			List<string> source = Columns(connection, "TblTrendDataCopy");
			List<string> target = Columns(connection, "TblTrendData");
			int iCount = System.Math.Min(iCountColumns, System.Math.Min(source.Count, target.Count));
			ExecuteCommand(connection, string.Format("INSERT INTO TblTrendData ({0}) SELECT {1} FROM TblTrendDataCopy",
				string.Join(", ", target.GetRange(0, iCount)), string.Join(", ", source.GetRange(0, iCount))));
		}

		static List<string> Columns(SQLiteConnection connection, string stTable)
		{
			List<string> columns = new List<string>();
			using (SQLiteCommand command = new SQLiteCommand("PRAGMA table_info(" + stTable + ")", connection))
			using (SQLiteDataReader reader = command.ExecuteReader())
				while (reader.Read())
					columns.Add("\"" + reader.GetString(1) + "\"");
			return columns;
		}
	}
}
