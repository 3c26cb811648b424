/*
 * Supplies the MySQL dialect for a table-operation base class: backtick-quoted SQL format strings
 * for table, column, index and row work, the physical column types with the filter operators each
 * one allows, and the physical types each primary-key kind may use. Filters arrive as condition
 * groups and are turned into a WHERE body whose @n parameter names follow one running index across
 * all groups. GetDbName reads the database name from the connection's Properties JSON, and
 * GetSchemaWhere turns it into the schema filter placed in the {0} slot of the information_schema
 * queries. JoinColumnSql uses GetPhysicalType and the DataTypes list to turn a logical column type
 * into a MySQL column definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Extensions.Logging;
using Melmenex.Utilities;

namespace Melmenex.DBService
{
    /// <summary>
    /// MySQL implementation of TableOperationBase; the constructor wires the connection and logger
    /// and replaces the empty type lists declared below.
    /// </summary>
    public class MySqlTableOperation : TableOperationBase
    {
        /// <summary>
        /// Identifiers are wrapped in backticks; CheckConditionGroupAndGetWhereSql also doubles any
        /// backtick inside a column name before wrapping it.
        /// </summary>
        protected override string SqlPrefix { get; set; } = "`";
        protected override string SqlSubfix { get; set; } = "`";
        /// <summary>
        /// MySQL's LAST_INSERT_ID() returns the auto-increment value produced by the most recent
        /// insert on the same connection.
        /// </summary>
        protected override string IdentityFunction { get; set; } = "LAST_INSERT_ID()";
        /// <summary>
        /// {0} takes GetSchemaWhere's output, which either ends in "AND" or is empty, so the WHERE
        /// stays valid in both cases; only InnoDB base tables outside the MySQL system schemas are
        /// listed.
        /// </summary>
        protected override string GetTablesSql { get; set; } =
            "SELECT \r\n            TABLE_SCHEMA as 'Schema', \r\n            TABLE_NAME AS Name,\r\n            TABLE_ROWS AS 'Rows' \r\n            FROM INFORMATION_SCHEMA.TABLES \r\n            WHERE {0} `ENGINE`='InnoDB'\r\n            AND TABLE_TYPE='BASE TABLE' \r\n            AND TABLE_SCHEMA NOT IN ('mysql', 'performance_schema', 'sys') \r\n            order by TABLE_SCHEMA;";

        /// <summary>
        /// {2} is the key column, used both as the column and as the primary key, and {3} is its
        /// type definition; IF NOT EXISTS makes a repeated create do nothing.
        /// </summary>
        protected override string CreateTableSql { get; set; } =
            "CREATE TABLE IF NOT EXISTS {0}`{1}` (\r\n\t\t        `{2}` {3},\r\n\t            PRIMARY KEY (`{2}`)\r\n\t        ) ENGINE = INNODB DEFAULT CHARSET = utf8;";

        /// <summary>
        /// The new name {2} has no {0} prefix, so MySQL resolves it against the connection's
        /// default database.
        /// </summary>
        protected override string AlterTableSql { get; set; } = "RENAME TABLE {0}`{1}` TO `{2}`;";
        protected override string DeleteTableSql { get; set; } = "DROP TABLE IF EXISTS {0}`{1}`";

        /// <summary>
        /// The CASE expressions turn is_nullable and column_key into true/false values, and the
        /// ORDER BY lists primary-key columns first, then the rest by their position in the table.
        /// </summary>
        protected override string GetColumnsSql { get; set; } =
            "SELECT \r\n            COLUMN_NAME AS ColumnName, \r\n            Data_Type AS DataType, \r\n            CHARACTER_MAXIMUM_LENGTH AS Length, \r\n\t\t\tNUMERIC_PRECISION as 'Precision',\r\n\t\t\tNUMERIC_SCALE as 'Scale',\r\n            CASE upper(is_Nullable) WHEN 'NO' THEN false ELSE true END as Nullable, \r\n            CASE upper(column_key) WHEN 'PRI' THEN true ELSE false END as IsPrimaryKey\r\n            FROM information_schema.`COLUMNS`\r\n            WHERE {0} TABLE_NAME='{1}'\r\n            ORDER BY TABLE_SCHEMA,IsPrimaryKey DESC, ORDINAL_POSITION";

        protected override string AddColumnSql { get; set; } = "ALTER TABLE {0}`{1}` ADD COLUMN `{2}` {3}";
        /// <summary>
        /// CHANGE renames {2} to {3} and sets its full definition {4} in one statement, so a
        /// complete type must be passed even for a plain rename.
        /// </summary>
        protected override string UpdateColumnSql { get; set; } = "ALTER TABLE {0}`{1}` CHANGE `{2}` `{3}` {4}";
        protected override string SetPKColumnSql { get; set; } = "ALTER TABLE {0}`{1}` {2} `{3}` {4} PRIMARY KEY {5}";
        protected override string DeleteColumnSql { get; set; } = "ALTER TABLE {0}`{1}` DROP COLUMN `{2}`";

        /// <summary>
        /// STATISTICS holds one row per column of each index, so an index over several columns
        /// comes back as several rows with the same IndexName.
        /// </summary>
        protected override string GetIndexsSql { get; set; } =
            "SELECT \r\n            INDEX_NAME AS IndexName,\r\n            COLUMN_NAME AS ColumnName,\r\n            NON_UNIQUE AS NonUnique\r\n            FROM INFORMATION_SCHEMA.STATISTICS \r\n            WHERE {0} TABLE_NAME='{1}' ORDER BY TABLE_SCHEMA";

        /// <summary>
        /// Always creates a UNIQUE index; the column list {3} is inserted verbatim, so the caller
        /// quotes each column.
        /// </summary>
        protected override string CreateIndexSql { get; set; } =
            "ALTER TABLE {0}`{1}` ADD UNIQUE INDEX `{2}` ({3})";

        /// <summary>
        /// Uses {0}, {1} and {2} in the same roles as the other templates even though the index
        /// name comes first in the text.
        /// </summary>
        protected override string DeleteIndexSql { get; set; } = "DROP INDEX `{2}` ON {0}`{1}`";

        /// <summary>
        /// MySQL accepts VALUE as a synonym for VALUES; {4} is placed after the insert as a
        /// separate statement.
        /// </summary>
        protected override string InsertSql { get; set; } =
            "INSERT INTO {0}`{1}` ({2}) VALUE ({3});{4};";

        protected override string UpdateSql { get; set; } = "UPDATE {0}`{1}` SET {2} WHERE `{3}`=@0;";
        protected override string DeleteSql { get; set; } = "DELETE FROM {0}`{1}` WHERE `{2}`=@0;";
        protected override string GetItemSql { get; set; } = "SELECT * FROM {0}`{1}` WHERE `{2}`=@0;";
        protected override string QuerySql { get; set; } = "SELECT * FROM {0}`{1}` WHERE {2}";

        protected override string ListSql { get; set; } =
            "SELECT * FROM {0}`{1}` WHERE {2} LIMIT @offset,@limit";

        /// <summary>
        /// {2} is a WHERE body, so a caller with no filter can pass " 1=1 ", the default from
        /// CheckConditionGroupAndGetWhereSql.
        /// </summary>
        protected override string CountSql { get; set; } = "SELECT count(1) AS `count` FROM {0}`{1}` WHERE {2}";

        protected override string InsertListSql { get; set; } =
            "INSERT INTO {0}`{1}` ({2}) VALUES {3};";

        protected override string DeleteListSql { get; set; } = "DELETE FROM {0}`{1}` WHERE FIND_IN_SET(`{2}`,@0);";

        protected override string UpdateListSql { get; set; } = "";
        protected override string UpdateWhereSql { get; set; } = "UPDATE {0}`{1}` SET {2} WHERE {3};";
        /// <summary>
        /// Both collections start empty and are replaced in the constructor.
        /// </summary>
        protected override IList<DataTypeModel> DataTypes { get; set; } = new List<DataTypeModel>();
        protected override Dictionary<PrimaryKeyType, string[]> PrimaryKeyTypeDataTypeDict { get; set; } = new();
        /// <summary>
        /// Operators offered for numeric columns: comparisons and null checks, with no pattern
        /// matching.
        /// </summary>
        readonly OperatorType[] valueTypeDataTypes = new[]
        {
            OperatorType.Is, OperatorType.IsNot, OperatorType.LessThan, OperatorType.LessThanOrEqualTo,
            OperatorType.GreaterThan, OperatorType.GreaterThanOrEqualto, OperatorType.IsNull, OperatorType.IsNotNull
        };

        /// <summary>
        /// Operators offered for text columns: equality, the substring and prefix/suffix matches,
        /// and null checks, with no ordering comparisons.
        /// </summary>
        readonly OperatorType[] stringTypeDataTypes = new[]
        {
            OperatorType.Is, OperatorType.IsNot, OperatorType.Contains, OperatorType.DoseNotContain,
            OperatorType.StartWith, OperatorType.EndWith, OperatorType.IsNull, OperatorType.IsNotNull
        };

        /// <summary>
        /// Same operator set as the numeric columns.
        /// </summary>
        readonly OperatorType[] datetimeTypeDataTypes = new[]
        {
            OperatorType.Is, OperatorType.IsNot, OperatorType.LessThan, OperatorType.LessThanOrEqualTo,
            OperatorType.GreaterThan, OperatorType.GreaterThanOrEqualto, OperatorType.IsNull, OperatorType.IsNotNull
        };

        public MySqlTableOperation(DataConnection dataConnection, DataCenterContext dataCenterContext)
        {
            DataConnection = dataConnection;
            DataCenterContext = dataCenterContext;
            SqlConnector = dataConnection.GetSqlConnector(dataCenterContext);

            this.Logger = dataCenterContext.LoggerFactory.CreateLogger<MySqlTableOperation>();
            // JoinColumnSql looks entries up by name and picks its output format by whether an
            // entry's MaxLength or Precision is nonzero; decimal is the only entry built with two
            // extra numbers, and char and varchar the only ones built with a length.
            this.DataTypes = new List<DataTypeModel>()
            {
                new DataTypeModel("tinyint", valueTypeDataTypes),
                new DataTypeModel("smallint", valueTypeDataTypes),
                new DataTypeModel("mediumint", valueTypeDataTypes),
                new DataTypeModel("int", valueTypeDataTypes),
                new DataTypeModel("bigint", valueTypeDataTypes),
                new DataTypeModel("float", valueTypeDataTypes),
                new DataTypeModel("double", valueTypeDataTypes),
                new DataTypeModel("decimal", valueTypeDataTypes, 30, 9),
                new DataTypeModel("date", datetimeTypeDataTypes),
                new DataTypeModel("time", datetimeTypeDataTypes),
                new DataTypeModel("year", datetimeTypeDataTypes),
                new DataTypeModel("datetime", datetimeTypeDataTypes),
                new DataTypeModel("timestamp", datetimeTypeDataTypes),
                new DataTypeModel("char", stringTypeDataTypes, 255L),
                new DataTypeModel("varchar", stringTypeDataTypes, 20000L)
                    { DefaultLength = 500L },
                new DataTypeModel("tinytext", stringTypeDataTypes),
                new DataTypeModel("text", stringTypeDataTypes),
                new DataTypeModel("mediumtext", stringTypeDataTypes),
                new DataTypeModel("longtext", stringTypeDataTypes),
            };
            // Lists the physical types that can hold each primary-key kind: integers for
            // auto-increment and text types for GUID keys.
            this.PrimaryKeyTypeDataTypeDict = new Dictionary<PrimaryKeyType, string[]>
            {
                { PrimaryKeyType.AutoIncrement, new[] { "int", "bigint" } },
                { PrimaryKeyType.RandomGuid, new[] { "char", "varchar", "text", "longtext" } },
            };
        }

        public override bool CheckConditionGroupAndGetWhereSql(
            IList<QueryConditionGroup> conditionGroups,
            out string whereSql,
            out int index)
        {
            // The default lets a caller put the result straight after WHERE when nothing filters.
            whereSql = " 1=1 ";
            index = 0;

            // No groups means no filter, which is a success rather than an error.
            if (!conditionGroups.HasItem())
            {
                return true;
            }

            //检查条件组是否正确
            if (!conditionGroups.All(c => c.LogicCondition == conditionGroups.First().LogicCondition))
            {
                return false;
            }

            List<StringBuilder> groupWhereSqls = new List<StringBuilder>();
            foreach (var group in conditionGroups)
            {
                if (!group.Conditions.HasItem())
                {
                    return false;
                }

                if (!group.Conditions.All(c => c.LogicCondition == group.Conditions.First().LogicCondition))
                {
                    return false;
                }

                List<StringBuilder> conditionWhereSqls = new List<StringBuilder>();
                foreach (var condition in group.Conditions)
                {
                    // Doubling backticks keeps a column name from ending the quoted identifier
                    // early; names are lowercased first.
                    string column = condition.ColumnName.ToLower();
                    // The parameter number is the condition's position across all groups, so
                    // values must be bound in the same order, counting skipped conditions too.
                    string valueName = $"@{index}";
                    string columnName = $"{SqlPrefix}{column.Replace("`", "``")}{SqlSubfix}";
                    StringBuilder conditionWhereSql = new StringBuilder();
                    switch (condition.OperatorType)
                    {
                        case OperatorType.Is:
                            conditionWhereSql.Append($"{columnName} = {valueName}");
                            break;

                        case OperatorType.IsNot:
                            conditionWhereSql.Append($"{columnName} <> {valueName}");
                            break;

                        case OperatorType.LessThan:
                            conditionWhereSql.Append($"{columnName} < {valueName}");
                            break;

                        case OperatorType.LessThanOrEqualTo:
                            conditionWhereSql.Append($"{columnName} <= {valueName}");
                            break;

                        case OperatorType.GreaterThan:
                            conditionWhereSql.Append($"{columnName} > {valueName}");
                            break;

                        case OperatorType.GreaterThanOrEqualto:
                            conditionWhereSql.Append($"{columnName} >= {valueName}");
                            break;

                        // An empty or null value drops the condition but still advances index, so
                        // later @n names keep matching their condition positions.
                        case OperatorType.Contains:
                            if (condition.Value == null || condition.Value.ToString() == string.Empty)
                            {
                                index++;
                                continue;
                            }

                            var condValue = condition.Value.ToString();
                            // The pattern is written back into condition.Value, so the caller
                            // binds "%ab%" for an input of "ab"; a value already starting or
                            // ending with % is not wrapped again on that side.
                            if (!condValue.StartsWith("%"))
                            {
                                condition.Value = "%" + condition.Value.ToString();
                            }

                            if (!condValue.EndsWith("%"))
                            {
                                condition.Value = condition.Value.ToString() + "%";
                            }

                            conditionWhereSql.Append($"{columnName} like {valueName}");
                            break;

                        case OperatorType.DoseNotContain:
                            if (condition.Value == null || condition.Value.ToString() == string.Empty)
                            {
                                index++;
                                continue;
                            }

                            // LOCATE returns 0 when the value does not occur in the column, so
                            // only rows without the substring match; the value is not given %
                            // wildcards.
                            conditionWhereSql.Append($" locate({valueName},{columnName})=0 ");
                            break;

                        case OperatorType.StartWith:
                            if (condition.Value == null || condition.Value.ToString() == string.Empty)
                            {
                                index++;
                                continue;
                            }

                            // "ab" becomes "ab%", again stored back into condition.Value for
                            // binding.
                            var condValue2 = condition.Value.ToString();
                            if (!condValue2.EndsWith("%"))
                            {
                                condition.Value = condValue2 + "%";
                            }

                            conditionWhereSql.Append($"{columnName} like {valueName}");
                            break;

                        case OperatorType.EndWith:
                            if (condition.Value == null || condition.Value.ToString() == string.Empty)
                            {
                                index++;
                                continue;
                            }

                            // "ab" becomes "%ab", stored back into condition.Value.
                            var condValue3 = condition.Value.ToString();
                            if (!condValue3.StartsWith("%"))
                            {
                                condition.Value = "%" + condValue3;
                            }

                            conditionWhereSql.Append($"{columnName} like {valueName}");
                            break;

                        // The null checks use no parameter, but index still advances below, so
                        // numbering stays tied to position.
                        case OperatorType.IsNull:
                            conditionWhereSql.Append($"{columnName} is null");
                            break;

                        case OperatorType.IsNotNull:
                            conditionWhereSql.Append($"{columnName} is not null");
                            break;
                    }

                    index++;
                    conditionWhereSqls.Add(conditionWhereSql);
                }

                // A group whose conditions were all dropped adds nothing; if every group is
                // dropped, whereSql keeps " 1=1 ".
                if (conditionWhereSqls.Any())
                {
                    // Conditions are joined with the group's own connector and wrapped in
                    // parentheses so the group-level connector applies to each group as a whole.
                    StringBuilder groupWhereSql = new StringBuilder(string.Join(
                        " " + group.Conditions.First().LogicCondition.ToString() + " ",
                        conditionWhereSqls.Select(c => c.ToString())));
                    groupWhereSql.Insert(0, " (");
                    groupWhereSql.Append(") ");
                    groupWhereSqls.Add(groupWhereSql);
                }
            }

            if (groupWhereSqls.Any())
            {
                // Groups are joined with the first group's connector, which the check above made
                // equal for all groups.
                whereSql = string.Join(" " + conditionGroups.First().LogicCondition.ToString() + " ",
                    groupWhereSqls.Select(c => c.ToString()));
            }

            return true;
        }

        /// <summary>
        /// Lowercases the whole Properties JSON before parsing it, so both keys and values are
        /// lowercase. With a connectionstring entry such as "Server=h; Database=Shop;Uid=u", spaces
        /// are removed and the text after "database=" gives "shop"; otherwise the "database" entry
        /// is read directly.
        /// </summary>
        protected override string GetDbName()
        {
            string dbname = "";
            Dictionary<string, object> dicProperty = this.DataConnection.Properties.IsNullOrWhiteSpace()
                ? new Dictionary<string, object>()
                : this.DataConnection.Properties.ToLower().DeserializeObject<Dictionary<string, object>>();
            if (dicProperty.ContainsKey("connectionstring".ToLower()))
            {
                string connString = dicProperty["connectionstring".ToLower()].ToString().ToLower()
                    .Replace(" ", "");
                string flag = "database=";
                if (connString.IndexOf(flag) >= 0)
                {
                    int startIndex = connString.IndexOf(flag) + flag.Length;
                    int endIndex = connString.IndexOf(";", startIndex);
                    if (endIndex < 0)
                    {
                        endIndex = connString.Length;
                    }
                    // The database value runs up to the next ';', or to the end of the string when
                    // it is the last item.
                    if (endIndex > 0 && endIndex > startIndex)
                    {
                        dbname = connString.Substring(startIndex, endIndex - startIndex);
                    }
                }
            }
            else
            {
                dbname = dicProperty["database"].ToString().Trim();
            }

            return dbname;
        }

        /// <summary>
        /// "shop.orders" gives " TABLE_SCHEMA='shop' AND "; a name without a dot uses GetDbName,
        /// and an empty result gives "" so the template's "WHERE {0} TABLE_NAME" still reads
        /// correctly.
        /// </summary>
        protected override string GetSchemaWhere(string tableName)
        {
            if (tableName.Contains("."))
            {
                return " TABLE_SCHEMA='" + EscapeLiteral(tableName.Substring(0, tableName.IndexOf("."))) + "' AND ";
            }
            else
            {
                string schema = GetDbName();
                if (!String.IsNullOrWhiteSpace(schema))
                {
                    return " TABLE_SCHEMA='" + EscapeLiteral(schema) + "' AND ";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Prepares text for a single-quoted MySQL literal by doubling backslashes and quotes, so
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Produces the type part of a column definition. Example: String with length 100 maps to
        /// varchar, which has a MaxLength, giving " varchar(100) NOT NULL" when not nullable; for
        /// decimal, a precision or scale that is missing or below zero falls back to the DataTypes
        /// entry's Precision and Scale.
        /// </summary>
        protected override string JoinColumnSql(DataType type, bool nullable, long? length, int? precision,
            int? scale)
        {
            string physicalType = this.GetPhysicalType(type, length);
            // Single throws when no entry or more than one entry matches, so every name
            // GetPhysicalType can return must appear exactly once in DataTypes.
            var dataTypeModel =
                DataTypes.Single(c => c.Name.Equals(physicalType, StringComparison.OrdinalIgnoreCase));
            if (dataTypeModel == null)
            {
                return "";
            }

            // Types with neither a length limit nor a precision, such as int, text or datetime,
            // are written without parentheses.
            if (dataTypeModel.MaxLength == 0 && dataTypeModel.Precision == 0)
            {
                return $" {physicalType} " + (nullable ? "" : "NOT NULL");
            }

            if (dataTypeModel.Precision > 0)
            {
                int newPrecision = (precision.HasValue && precision.Value > -1)
                    ? precision.Value
                    : dataTypeModel.Precision;
                int newScale = (scale.HasValue && scale.Value > -1) ? scale.Value : dataTypeModel.Scale;
                return $" {physicalType}({newPrecision},{newScale}) {(nullable ? "" : "NOT NULL")}";
            }
            else
            {
                return $" {physicalType}({length.Value}) {(nullable ? "" : "NOT NULL")}";
            }
        }

        /// <summary>
        /// String and Enumeration use varchar only for lengths 1 to 1999, so 100 gives varchar
        /// while 5000, 0 or no length gives text; Bool is stored as tinyint.
        /// </summary>
        private string GetPhysicalType(DataType dataType, long? length)
        {
            switch (dataType)
            {
                case DataType.String:
                    return length.HasValue && length.Value > 0 && length.Value < 2000 ? "varchar" : "text";
                case DataType.Integer: return "int";
                case DataType.Long: return "bigint";
                case DataType.Decimal: return "decimal";
                case DataType.Bool: return "tinyint";
                case DataType.Datetime: return "datetime";
                case DataType.Enumeration:
                    return length.HasValue && length.Value > 0 && length.Value < 2000 ? "varchar" : "text";
                default: return "text";
            }
        }

        /// <summary>
        /// Auto-increment keys become a bigint AUTO_INCREMENT column and GUID keys a 50-character
        /// utf8 varchar; any other kind returns an empty definition.
        /// </summary>
        protected override string JoinPrimaryKeyColumnSql(PrimaryKeyType primaryKeyType)
        {
            switch (primaryKeyType)
            {
                case PrimaryKeyType.AutoIncrement:
                    return "bigint NOT NULL AUTO_INCREMENT";
                case PrimaryKeyType.RandomGuid:
                    return "varchar(50) CHARACTER SET utf8 NOT NULL";
                default: return "";
            }
        }
    }
}
