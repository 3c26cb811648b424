/*
 * Builds MySQL statements for tables of entities keyed by partitionkey and rowkey, each with an
 * etag, a JSON text column and optional extra longtext columns. Table and database names are
 * quoted through FormatName. Values travel as Dapper parameters named @PartitionKey, @RowKey,
 * @ETag, @NewETag, @JsonContent, plus one per extra column. An optional suffix is appended to
 * every parameter name, so the same statement shape can be repeated with distinct names. Updates
 * and deletes add an "etag=@ETag" condition unless checkETag is false. InitDb creates the database
 * and returns a connection string pointing at it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using Dapper;
using System.Threading.Tasks;

namespace Melmenex.Framework
{
    public static class MySqlHelper
    {
        public static string FormatName(string name)
        {
            // Embedded backticks are doubled, so a`b becomes `a``b`.
            return "`" + name.Replace("`", "``") + "`";
        }

        public static async Task<string> InitDb(string connectionString, string dbName)
        {
            // A blank dbName returns the connection string unchanged and creates nothing.
            if (string.IsNullOrWhiteSpace(dbName))
            {
                return connectionString;
            }

            var connectionStringNew = ChangeDatabaseOfConnectString(connectionString, dbName);

            //create database
            using (var dbConnection = new MySqlConnection(connectionString))
            {
                // The original connection string is used here because connecting with the new one
                // fails if that database does not exist yet.
                await dbConnection.ExecuteAsync(SqlOfCreateDatabase(dbName));
            }

            return connectionStringNew;
        }

        public static string ChangeDatabaseOfConnectString(string oldConnectString, string newDatabase)
        {
            // Every space is removed, including any inside values. For example, "Server=h;
            // Database=a" splits to ["Server=h", "Database=a"] and becomes "Server=h;Database=b".
            // With no Database key, one is appended; a trailing semicolon leaves an empty element,
            // which produces ";;" before it.
            var prms = oldConnectString.Replace(" ", "").Split(';').ToList();
            var isReplaced = false;
            for (var i = 0; i < prms.Count; i++)
            {
                if (prms[i].StartsWith("Database=", true, null))
                {
                    prms[i] = "Database=" + newDatabase;
                    isReplaced = true;
                    break;
                }
            }

            if (!isReplaced)
            {
                prms.Add("Database=" + newDatabase);
            }

            return string.Join(";", prms);
        }

        public static string SqlOfCreateDatabase(string dbName)
        {
            return "CREATE DATABASE IF NOT EXISTS " + FormatName(dbName) +
                   " /*!40100 DEFAULT CHARACTER SET utf8mb4 COLLATE utf8mb4_bin */;";
        }

        /// <summary>
        /// The query returns a row only when the table exists in that schema.
        /// </summary>
        public static (string sql, object param) SqlOfSelectTableInfo(string dbName, string tableName)
        {
            var sql =
                "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = @Schema and TABLE_NAME = @Table";
            return (sql, new {Schema = dbName, Table = tableName});
        }

        public static string SqlOfCreateTable(string tableName)
        {
            // Tables override the database collation with the case-insensitive utf8mb4_general_ci,
            // so keys differing only in case collide on the primary key. Two 380-character utf8mb4
            // keys make a primary key of up to 3040 bytes.
            return
                "CREATE TABLE IF NOT EXISTS " + FormatName(tableName) +
                " (`partitionkey` varchar(380) NOT NULL,`rowkey` varchar(380) NOT NULL,`etag` varchar(50) NOT NULL,`jsoncontent` longtext, PRIMARY KEY(`partitionkey`,`rowkey`)) ENGINE = InnoDB DEFAULT CHARSET = utf8mb4 COLLATE = utf8mb4_general_ci;";
        }

        public static string SqlOfDropTable(string tableName)
        {
            return "DROP TABLE IF EXISTS " + FormatName(tableName) + ";";
        }

        public static (string sql, object param) SqlOfTableColumnsInfo(string dbName, string tableName)
        {
            var sql = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @Schema and TABLE_NAME = @Table";
            return (sql, new {Schema = dbName, Table = tableName});
        }

        public static string SqlOfAddTableColumns(string tableName, IList<string> columns)
        {
            var sql = "ALTER TABLE " + FormatName(tableName);
            for (var i = 0; i < columns.Count; i++)
            {
                // Column names are inserted as given, without FormatName quoting. For example,
                // ["a", "b"] on table t gives "ALTER TABLE `t` ADD COLUMN a longtext, ADD COLUMN b
                // longtext", and an empty list leaves a bare "ALTER TABLE `t`".
                sql += (i > 0 ? "," : "") + " ADD COLUMN " + columns[i] + " longtext";
            }

            return sql;
        }

        public static string SqlOfDeleteTableColumns(string tableName, IList<string> columns)
        {
            var sql = "ALTER TABLE " + FormatName(tableName);
            for (var i = 0; i < columns.Count; i++)
            {
                // As with adding, column names are not quoted, and an empty list yields an ALTER
                // with no clauses.
                sql += (i > 0 ? "," : "") + " DROP " + columns[i];
            }

            return sql;
        }

        public static string SqlOfSelectById(string tableName, string suffix = "")
        {
            return "select * from " + FormatName(tableName) + " where partitionkey=@PartitionKey" + suffix +
                   " and rowkey=@RowKey" + suffix + ";";
        }

        /// <summary>
        /// With checkETag, a changed etag makes the statement match no row instead of deleting.
        /// </summary>
        public static string SqlOfDeleteById(string tableName, bool checkETag = true, string suffix = "")
        {
            var checkEtagSql = checkETag ? " and etag=@ETag" + suffix : "";
            return "delete from " + FormatName(tableName) + " where partitionkey=@PartitionKey" + suffix +
                   " and rowkey=@RowKey" + suffix + " " + checkEtagSql + ";";
        }

        public static string SqlOfInsertEntity(string tableName, Dictionary<string, string> extDatas, string suffix = "")
        {
            var sqlInsertColumns = new StringBuilder();
            var sqlInsertPrms = new StringBuilder();

            if (extDatas != null)
            {
                foreach (var extData in extDatas)
                {
                    // Null values are left out of the insert, so those columns stay NULL; the
                    // replace and upsert builders list every key.
                    if (extData.Value == null)
                    {
                        continue;
                    }
                    sqlInsertColumns.Append("," + extData.Key);
                    sqlInsertPrms.Append(",@" + extData.Key + suffix);
                }
            }

            // With table t, extDatas {a: "x"} and an empty suffix, this yields "insert into `t`
            // (partitionkey, rowkey, etag, jsoncontent ,a) values (@PartitionKey, @RowKey,
            // @NewETag, @JsonContent ,@a);". The insert binds @NewETag and never @ETag.
            return string.Format("insert into {0} (partitionkey, rowkey, etag, jsoncontent {1}) values (@PartitionKey{2}, @RowKey{3}, @NewETag{4}, @JsonContent{5} {6});",
                FormatName(tableName), sqlInsertColumns, suffix, suffix, suffix, suffix, sqlInsertPrms);
        }

        public static string SqlOfReplaceEntity(string tableName, Dictionary<string, string> extDatas, bool checkETag = true, string suffix = "")
        {
            var checkEtagSql = checkETag ? " and etag=@ETag" + suffix : "";
            var sqlUpdate = new StringBuilder();

            if (extDatas != null)
            {
                foreach (var extData in extDatas)
                {
                    sqlUpdate.Append("," + extData.Key + "=@" + extData.Key + suffix);
                }
            }

            // The row gets the new etag; when checkETag is true and the stored etag differs, the
            // update matches no row.
            return string.Format("update {0} set etag=@NewETag{1}, jsoncontent=@JsonContent{2} {3} where partitionkey=@PartitionKey{4} and rowkey=@RowKey{5} {6};",
                FormatName(tableName), suffix, suffix, sqlUpdate, suffix, suffix, checkEtagSql);
        }

        public static string SqlOfUpsertEntity(string tableName, Dictionary<string, string> extDatas, string suffix = "")
        {
            var sqlInsertColumns = new StringBuilder();
            var sqlInsertPrms = new StringBuilder();
            var sqlUpdate = new StringBuilder();
            if (extDatas != null)
            {
                foreach (var extData in extDatas)
                {
                    sqlInsertColumns.Append("," + extData.Key);
                    sqlInsertPrms.Append(",@" + extData.Key + suffix);
                    sqlUpdate.Append("," + extData.Key + "=@" + extData.Key + suffix);
                }
            }

            // On an existing key, the row is overwritten without any etag check.
            return string.Format("insert into {0} (partitionkey, rowkey, etag, jsoncontent {1}) values (@PartitionKey{2}, @RowKey{3}, @NewETag{4}, @JsonContent{5} {6}) on duplicate key update etag=@NewETag{7}, jsoncontent=@JsonContent{8} {9};",
                FormatName(tableName), sqlInsertColumns, suffix, suffix, suffix, suffix, sqlInsertPrms, suffix, suffix, sqlUpdate);
        }

        /// <summary>
        /// These are the four fixed columns every table from SqlOfCreateTable has, as opposed to
        /// the extra columns.
        /// </summary>
        public static List<string> SystemColumns = new List<string>() { "partitionkey", "rowkey", "etag", "jsoncontent" };
    }
}
