/*
 * Checks the "trend updatestorage" batch command on a SQLite file written by hand at version 3,
 * with one configuration row and two data rows. After the update to 4, it checks the version, a
 * new empty diagram table, a new index, new columns that are null in old rows, the kept data, and
 * that no copy table is left behind. It then runs the update again on the same file. Scalar opens
 * and disposes its own connection for each query.
 */
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace ElreVia.Tests.TrendRecording
{
    public class TrendStorageUpdateTests
    {
        /// <summary>
        /// ExecuteScalar returns the first column of the first row. SQLite hands back integers as
        /// long values, hence the 4L and 0L comparisons.
        /// </summary>
        static object Scalar(string stFile, string stSql)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + stFile))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand(stSql, connection))
                    return command.ExecuteScalar();
            }
        }

        [Fact]
        public void AnOldStorageIsUpdatedToVersion4KeepingItsData()
        {
            // A random name in the temp folder keeps runs from sharing a file.
            string stFile = Path.Combine(Path.GetTempPath(), "trend-" + Path.GetRandomFileName() + ".db");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + stFile))
            {
                connection.Open();
                foreach (string stSql in new[] {
                    "CREATE TABLE TblVersion (Version INTEGER)", "INSERT INTO TblVersion VALUES (3)",
                    "CREATE TABLE TblTrendConfiguration (Id INTEGER, VarIdx INTEGER, Name TEXT)",
                    "INSERT INTO TblTrendConfiguration VALUES (1, 0, 'level')",
                    "CREATE TABLE TblTrendData (IdRecording INTEGER, Value1 BLOB)",
                    "INSERT INTO TblTrendData VALUES (7, 12.5)", "INSERT INTO TblTrendData VALUES (8, 13.5)" })
                    using (SQLiteCommand command = new SQLiteCommand(stSql, connection))
                        command.ExecuteNonQuery();
            }
            try
            {
                // The setup connection is disposed before this call, so the command finds the file
                // complete.
                Host.Batch("trend updatestorage " + stFile + " 4");
                Assert.Equal(4L, Scalar(stFile, "SELECT Version FROM TblVersion"));
                Assert.Equal(0L, Scalar(stFile, "SELECT COUNT(*) FROM TblDiagramConfiguration"));
                Assert.Equal(1L, Scalar(stFile, "SELECT COUNT(*) FROM sqlite_master WHERE name = 'IdxIdVarIdx'"));
                Assert.Equal(1L, Scalar(stFile, "SELECT COUNT(*) FROM TblTrendConfiguration WHERE DisplayVariableName IS NULL"));
                // 12.5 + 13.5 = 26, so both rows were kept and the new Value3 column is null in
                // each.
                Assert.Equal(26.0, Scalar(stFile, "SELECT SUM(Value1) FROM TblTrendData WHERE Value3 IS NULL"));
                Assert.Equal(0L, Scalar(stFile, "SELECT COUNT(*) FROM sqlite_master WHERE name = 'TblTrendDataCopy'"));
                // A second run finds version 4 and leaves the file alone (the creators would throw).
                Host.Batch("trend updatestorage " + stFile + " 4");
            }
            finally
            {
                // Releases pooled connections that can keep the file open; File.Delete can fail
                // while one still holds it.
                SQLiteConnection.ClearAllPools();
                File.Delete(stFile);
            }
        }
    }
}
