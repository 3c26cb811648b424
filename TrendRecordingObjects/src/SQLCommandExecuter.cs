namespace PELTELOR.ElreVia.TrendRecordingObjects
{
	/// <summary>
	/// Runs SQL on a trend storage file; its result codes are those of the SQLite engine.
	/// </summary>
	internal static class SQLCommandExecuter
	{
		internal enum EResultSQLiteDatabaseEngine
		{
			SQLITE_OK = 0,
			SQLITE_ERROR = 1
		}
	}
}
