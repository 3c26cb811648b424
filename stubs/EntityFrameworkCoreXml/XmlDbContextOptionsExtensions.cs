// Stand-in for an EF Core provider that keeps a context's data in an XML file: the data live in
// an in-memory SQLite database (so tables, queries and migrations work as usual), which is read
// from "<name>.xml" when first opened and written back there after each change.
using System.Collections.Concurrent;
using System.Data.Common;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Microsoft.EntityFrameworkCore
{
    public static class XmlDbContextOptionsExtensions
    {
        private static readonly ConcurrentDictionary<string, SqliteConnection> Stores = new();

        /// <summary>
        /// Keeps the data in the file "name.xml" of the current directory.
        /// </summary>
        public static DbContextOptionsBuilder UseXML(this DbContextOptionsBuilder builder, string name)
        {
            var file = Path.GetFullPath(name + ".xml");
            var connectionString = $"Data Source=xml-{name};Mode=Memory;Cache=Shared";
            // One connection stays open for the life of the process, so the memory database lives.
            Stores.GetOrAdd(file, f => XmlStore.Load(f, connectionString));
            return builder.UseSqlite(connectionString).AddInterceptors(new XmlStore(file));
        }
    }

    internal sealed class XmlStore : DbConnectionInterceptor
    {
        private readonly string file;

        public XmlStore(string file) => this.file = file;

        public static SqliteConnection Load(string file, string connectionString)
        {
            var keeper = new SqliteConnection(connectionString);
            keeper.Open();
            if (!File.Exists(file))
            {
                return keeper;
            }
            var tables = XDocument.Load(file).Root.Elements("table").ToList();
            foreach (var table in tables)
            {
                Execute(keeper, (string)table.Attribute("sql"));
            }
            foreach (var table in tables)
            {
                foreach (var row in table.Elements("row"))
                {
                    var values = row.Elements("value").ToList();
                    using var command = keeper.CreateCommand();
                    command.CommandText = $"INSERT INTO \"{(string)table.Attribute("name")}\" ({string.Join(",", values.Select(v => $"\"{(string)v.Attribute("column")}\""))}) VALUES ({string.Join(",", values.Select((v, i) => "$p" + i))})";
                    for (var i = 0; i < values.Count; i++)
                    {
                        command.Parameters.AddWithValue("$p" + i, ReadValue(values[i]));
                    }
                    command.ExecuteNonQuery();
                }
            }
            return keeper;
        }

        public override InterceptionResult ConnectionClosing(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
        {
            Save(connection);
            return result;
        }

        public override ValueTask<InterceptionResult> ConnectionClosingAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
        {
            Save(connection);
            return ValueTask.FromResult(result);
        }

        /// <summary>
        /// Writes every table (its CREATE statement and its rows) when this connection changed something.
        /// </summary>
        private void Save(DbConnection connection)
        {
            using (var changes = connection.CreateCommand())
            {
                changes.CommandText = "SELECT total_changes()";
                if (Convert.ToInt64(changes.ExecuteScalar()) == 0)
                {
                    return;
                }
            }
            var root = new XElement("database");
            var tables = new List<(string Name, string Sql)>();
            using (var list = connection.CreateCommand())
            {
                list.CommandText = "SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY rowid";
                using var reader = list.ExecuteReader();
                while (reader.Read())
                {
                    tables.Add((reader.GetString(0), reader.GetString(1)));
                }
            }
            foreach (var (name, sql) in tables)
            {
                var table = new XElement("table", new XAttribute("name", name), new XAttribute("sql", sql));
                using var select = connection.CreateCommand();
                select.CommandText = $"SELECT * FROM \"{name}\"";
                using var reader = select.ExecuteReader();
                while (reader.Read())
                {
                    var row = new XElement("row");
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        row.Add(WriteValue(reader.GetName(i), reader.GetValue(i)));
                    }
                    table.Add(row);
                }
                root.Add(table);
            }
            lock (typeof(XmlStore))
            {
                new XDocument(root).Save(file);
            }
        }

        private static XElement WriteValue(string column, object value)
        {
            var element = new XElement("value", new XAttribute("column", column));
            switch (value)
            {
                case DBNull:
                    element.Add(new XAttribute("type", "null"));
                    break;
                case long number:
                    element.Add(new XAttribute("type", "integer"), number);
                    break;
                case double number:
                    element.Add(new XAttribute("type", "real"), number);
                    break;
                case byte[] bytes:
                    element.Add(new XAttribute("type", "blob"), Convert.ToBase64String(bytes));
                    break;
                default:
                    element.Add(value.ToString());
                    break;
            }
            return element;
        }

        private static object ReadValue(XElement value) => (string)value.Attribute("type") switch
        {
            "null" => DBNull.Value,
            "integer" => (long)value,
            "real" => (double)value,
            "blob" => Convert.FromBase64String(value.Value),
            _ => value.Value
        };

        private static void Execute(SqliteConnection connection, string sql)
        {
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
    }
}
