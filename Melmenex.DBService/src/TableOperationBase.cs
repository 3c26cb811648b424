/*
 * Builds SQL text for table, column, index and row operations and runs it through SqlConnector,
 * leaving every dialect-specific piece to a derived class: identifier quoting, the format-string
 * templates, type mapping and WHERE generation. Each public method splits a possibly
 * schema-qualified table name, fills the matching template with string.Format and passes the text
 * plus a parameter dictionary to the connector. RunQueryAsync is the single entry for row
 * operations. It first asks the derived class to check the condition groups and return a WHERE
 * clause and a parameter index, then branches on the operation type. ImportFromStreamAsync reads a
 * sheet into row dictionaries and goes through the InsertList branch of RunQueryAsync. The builder
 * helpers number @n placeholders upward from a start index, so value placeholders can follow the
 * condition placeholders in one merged dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using Melmenex.Utilities;

namespace Melmenex.DBService
{
    /// <summary>
    /// Holds no database-specific text of its own. Every abstract template and hook below must be
    /// supplied by a subclass before any operation can produce usable SQL.
    /// </summary>
    public abstract class TableOperationBase
    {
        /// <summary>
        /// Its Id prefixes every TableInfo.Id built in GetTablesAsync.
        /// </summary>
        internal DataConnection DataConnection { get; set; }
        /// <summary>
        /// Every generated statement is executed through this connector. The SqlCommandType
        /// argument tells it whether a result set is expected.
        /// </summary>
        internal ISqlConnector SqlConnector { get; set; }
        internal IHttpContextAccessor ContextAccessor { get; set; }
        /// <summary>
        /// Supplies the ExceptionService used for import errors.
        /// </summary>
        internal DataCenterContext DataCenterContext { get; set; }
        /// <summary>
        /// Receives the generated SQL of the InsertList, UpdateList and UpdateWhere branches at
        /// information level.
        /// </summary>
        internal ILogger Logger { get; set; }

        protected abstract string GetDbName();

        /// <summary>
        /// SqlPrefix and SqlSubfix are written before and after every quoted column name.
        /// QuoteOrderByIdentifier also doubles SqlSubfix inside a name.
        /// </summary>
        protected abstract string SqlPrefix { get; set; }
        protected abstract string SqlSubfix { get; set; }
        /// <summary>
        /// Inserted verbatim after SELECT in the auto-increment insert, so it must be an expression
        /// that yields the new key.
        /// </summary>
        protected abstract string IdentityFunction { get; set; }
        /// <summary>
        /// Each SQL template is a composite format string filled positionally. For most of them {0}
        /// is the schema part (with its trailing dot, or empty) and {1} is the bare table name; the
        /// later slots depend on the calling method.
        /// </summary>
        protected abstract string GetTablesSql { get; set; }
        protected abstract string CreateTableSql { get; set; }
        protected abstract string AlterTableSql { get; set; }
        protected abstract string DeleteTableSql { get; set; }
        protected abstract string GetColumnsSql { get; set; }
        protected abstract string AddColumnSql { get; set; }
        protected abstract string UpdateColumnSql { get; set; }
        protected abstract string SetPKColumnSql { get; set; }
        protected abstract string DeleteColumnSql { get; set; }
        protected abstract string GetIndexsSql { get; set; }
        protected abstract string CreateIndexSql { get; set; }
        protected abstract string DeleteIndexSql { get; set; }
        protected abstract string InsertSql { get; set; }
        protected abstract string UpdateSql { get; set; }
        protected abstract string DeleteSql { get; set; }
        protected abstract string GetItemSql { get; set; }
        protected abstract string ListSql { get; set; }
        protected abstract string QuerySql { get; set; }
        protected abstract string CountSql { get; set; }

        /// <summary>
        /// Returned as-is by GetDataTypes; a subclass can override that method instead.
        /// </summary>
        protected abstract IList<DataTypeModel> DataTypes { get; set; }
        protected abstract string InsertListSql { get; set; }
        protected abstract string DeleteListSql { get; set; }
        protected abstract string UpdateListSql { get; set; }
        /// <summary>
        /// Filled with schema, table, the SET list from BuildUpdateWhereSql and the WHERE clause,
        /// in that order.
        /// </summary>
        protected abstract string UpdateWhereSql { get; set; }

        public virtual IList<DataTypeModel> GetDataTypes()
        {
            return this.DataTypes;
        }

        /// <summary>
        /// Called with "" to list tables and with the full name when reading columns. A non-empty
        /// result for "" makes GetTablesAsync drop schema names from its ids.
        /// </summary>
        protected abstract string GetSchemaWhere(string tableName);
        /// <summary>
        /// Returns the column definition text that CreateTableAsync places in the fourth slot of
        /// CreateTableSql, after the key column name.
        /// </summary>
        protected abstract string JoinPrimaryKeyColumnSql(PrimaryKeyType primaryKeyType);
        /// <summary>
        /// Maps each key strategy to the data type names allowed for its column.
        /// IsValidPrimaryKeyTypeDataType reads it.
        /// </summary>
        protected abstract Dictionary<PrimaryKeyType, string[]> PrimaryKeyTypeDataTypeDict { get; set; }

        /// <summary>
        /// Produces the type-and-nullability clause placed after the column name in AddColumnSql
        /// and UpdateColumnSql.
        /// </summary>
        protected abstract string JoinColumnSql(DataType type, bool nullable, long? length, int? precision, int? scale);

        /// <summary>
        /// Must report whether the groups are valid and output the WHERE text plus an index.
        /// RunQueryAsync uses that index as the first free parameter number for the Create, Update
        /// and UpdateWhere branches.
        /// </summary>
        public abstract bool CheckConditionGroupAndGetWhereSql(IList<QueryConditionGroup> conditionGroups, out string whereSql, out int index);

        public virtual bool IsValidPrimaryKeyTypeDataType(PrimaryKeyType primaryKeyType, string dataType)
        {
            // Compares names without regard to case, so "GUID" matches "guid". The dictionary
            // indexer throws KeyNotFoundException when the key type has no entry.
            return this.PrimaryKeyTypeDataTypeDict[primaryKeyType].Any(c => c.Equals(dataType, StringComparison.OrdinalIgnoreCase));
        }

        public virtual async Task<DataExecutorResponse<IList<TableInfo>>> GetTablesAsync(CancellationToken token)
        {
            // An empty table name asks the subclass for the condition that lists tables of the
            // whole connection.
            var schemaWhere = GetSchemaWhere("");
            var sql = string.Format(GetTablesSql, schemaWhere);
            var tables = await this.SqlConnector.QueryList<TableInfo>(sql, SqlCommandType.Query, null, token);
            // When the subclass filters by schema, the schema is blanked and the id has two parts.
            // For connection "c1" and table "orders" the id is "c1.orders"; otherwise a row in
            // schema "dbo" yields "c1.dbo.orders".
            if (!string.IsNullOrWhiteSpace(schemaWhere))
            {
                tables.Data = tables.Data.Select(c => new TableInfo()
                {
                    Schema = "",
                    Name = c.Name,
                    RowCount = c.RowCount,
                    Id = $"{this.DataConnection.Id}.{c.Name}"
                }).ToList();
            }
            else
            {
                tables.Data = tables.Data.Select(c => new TableInfo()
                {
                    Schema = c.Schema,
                    Name = c.Name,
                    RowCount = c.RowCount,
                    Id = $"{this.DataConnection.Id}.{c.Schema}.{c.Name}"
                }).ToList();
            }
            return tables;
        }

        /// <summary>
        /// CreateTableSql receives schema, table, key column name and the key's column definition,
        /// in that order.
        /// </summary>
        public virtual async Task<DataExecutorResponse> CreateTableAsync(string tableName, string primaryKeyColumnName, PrimaryKeyType primaryKeyType, CancellationToken token)
        {
            var sql = string.Format(
                this.CreateTableSql,
                GetSchema(tableName),
                GetTableName(tableName),
                primaryKeyColumnName, JoinPrimaryKeyColumnSql(primaryKeyType));
            return await this.SqlConnector.ExecuteSql(sql, SqlCommandType.Command, null, token);
        }

        /// <summary>
        /// Only the old name is split into schema and table; newName is passed whole as the third
        /// argument.
        /// </summary>
        public virtual async Task<DataExecutorResponse> UpdateTableAsync(string oldName, string newName, CancellationToken token)
        {
            var sql = string.Format(this.AlterTableSql, GetSchema(oldName), GetTableName(oldName), newName);
            return await this.SqlConnector.ExecuteSql(sql, SqlCommandType.Command, null, token);
        }

        public virtual async Task<DataExecutorResponse> DeleteTableAsync(string tableName, CancellationToken token)
        {
            var sql = string.Format(this.DeleteTableSql, GetSchema(tableName), GetTableName(tableName));
            return await this.SqlConnector.ExecuteSql(sql, SqlCommandType.Command, null, token);
        }

        public virtual async Task<DataExecutorResponse<IList<ColumnInfo>>> GetColumnsAsync(string tableName, CancellationToken token)
        {
            // Unlike the DDL methods, the first slot gets the subclass's schema condition rather
            // than the schema prefix.
            var sql = string.Format(this.GetColumnsSql, this.GetSchemaWhere(tableName), GetTableName(tableName));
            return await this.SqlConnector.QueryList<ColumnInfo>(sql, SqlCommandType.Query, null, token);
        }

        /// <summary>
        /// Executes the ALTER statement and then reports a column model built from the arguments,
        /// not re-read from the database. Precision and scale reach only the SQL, and IsPrimaryKey
        /// is always false.
        /// </summary>
        public virtual async Task<DataExecutorResponse<DataModelColumn>> AddColumnAsync(
            string tableName, string colName, DataType type, bool nullable, CancellationToken token,
            long? length = null, int? precision = null, int? scale = null)
        {
            var sql = string.Format(
                this.AddColumnSql, GetSchema(tableName), GetTableName(tableName), colName,
                this.JoinColumnSql(type, nullable, length, precision, scale));
            await this.SqlConnector.ExecuteSql(sql, SqlCommandType.Command, null, token);
            return new DataExecutorResponse<DataModelColumn>()
            {
                Data = new DataModelColumn() { Name = colName, DataType = type, Length = length, Nullable = nullable, IsPrimaryKey = false }
            };
        }

        /// <summary>
        /// Renames and retypes in one statement: UpdateColumnSql gets schema, table, old name, new
        /// name and the type clause. The returned model carries newName.
        /// </summary>
        public virtual async Task<DataExecutorResponse<DataModelColumn>> UpdateColumnAsync(
            string tableName, string oldName, string newName, DataType type, bool nullable, CancellationToken token,
            long? length = null, int? precision = null, int? scale = null)
        {
            string sql = string.Format(
                this.UpdateColumnSql, GetSchema(tableName), GetTableName(tableName), oldName, newName,
                this.JoinColumnSql(type, nullable, length, precision, scale));
            await this.SqlConnector.ExecuteSql(sql, SqlCommandType.Command, null, token);
            return new DataExecutorResponse<DataModelColumn>()
            {
                Data = new DataModelColumn() { Name = newName, DataType = type, Length = length, Nullable = nullable, IsPrimaryKey = false }
            };
        }

        public virtual async Task<DataExecutorResponse> DeleteColumnAsync(string tableName, string colName, CancellationToken token)
        {
            var sql = string.Format(this.DeleteColumnSql, GetSchema(tableName), GetTableName(tableName), colName);
            return await this.SqlConnector.ExecuteSql(sql, SqlCommandType.Command, null, token);
        }

        public virtual async Task<DataExecutorResponse> DeleteIndexAsync(string tableName, string indexName, CancellationToken token)
        {
            var sql = string.Format(this.DeleteIndexSql, GetSchema(tableName), GetTableName(tableName), indexName);
            return await this.SqlConnector.ExecuteSql(sql, SqlCommandType.Command, null, token);
        }

        /// <summary>
        /// Turns an uploaded sheet into a list of column-to-value dictionaries and inserts them all
        /// through the InsertList branch of RunQueryAsync. With a header row, values are matched to
        /// columns by name. Without one, they are matched by position against the non-key model
        /// columns. An empty result after parsing raises "Invalid File Content".
        /// </summary>
        public async Task<DataExecutorResponse> ImportFromStreamAsync(string tableName, List<DataModelColumn> columns, bool firstRowAsHeader, MemoryStream stream, string ext, CancellationToken token)
        {
            // Any extension other than "csv", in any case, is read as XLSX.
            var excelType = MiniExcelLibs.ExcelType.XLSX;
            if (ext.Equals("csv", StringComparison.OrdinalIgnoreCase))
            {
                excelType = MiniExcelLibs.ExcelType.CSV;
            }
            // Primary key columns are excluded, so the key value is never taken from the file.
            List<string> columnNames = columns.Where(c => !c.IsPrimaryKey).Select(c => c.Name).ToList();
            // The header-row option is off, so MiniExcel returns the first line as an ordinary row
            // keyed by sheet column. The code below decides whether that row is the header. An
            // empty sheet makes First() throw before any content check.
            List<IDictionary<string, object>> excelRows = MiniExcelLibs.MiniExcel.Query(stream, false, excelType: excelType).Cast<IDictionary<string, object>>().ToList();
            List<Dictionary<string, object>> rowParams = new List<Dictionary<string, object>>();
            if (firstRowAsHeader)
            {
                // keys are the sheet's own column keys; excelColumnNames are the header cell texts
                // at the same positions.
                List<string> keys = excelRows.First().Keys.ToList();
                List<string> excelColumnNames = excelRows.First().Values.Select(c => c.ToString()).ToList();
                // Every non-key model column must appear in the header by exact match. Header
                // columns unknown to the model pass this check but are rejected later by
                // CheckParams inside BuildInsertListSql.
                if (columnNames.HasItem(c => !excelColumnNames.Contains(c), out List<string> invalidColumns))
                {
                    throw this.DataCenterContext.ExceptionService.Exception("Missing Columns:{0}", null, string.Join(',', invalidColumns));
                }
                // Drops the header so only data rows are converted. A file with a header and no
                // data ends in the "Invalid File Content" error below.
                excelRows.RemoveAt(0);
                foreach (var row in excelRows)
                {
                    Dictionary<string, object> newDict = new Dictionary<string, object>();
                    for (int i = 0; i < keys.Count; i++)
                    {
                        // Re-keys a cell from sheet column to header text. For example, header
                        // {A:"Name",B:"Age"} and row {A:"Bob",B:3} become {Name:"Bob",Age:3}.
                        newDict.Add(excelColumnNames[i], row[keys[i]]);
                    }
                    rowParams.Add(newDict);
                }
            }
            else
            {
                // Uses as many leading cells as both the first row and the non-key columns allow.
                // For non-key columns [Name, Age, City] and a two-cell sheet, only Name and Age
                // are filled.
                int columnCount = Math.Min(columnNames.Count, excelRows.First().Count());
                if (columnCount == 0)
                {
                    throw this.DataCenterContext.ExceptionService.Exception("Invalid File Content");
                }
                foreach (var row in excelRows)
                {
                    var values = row.Values.ToList();
                    Dictionary<string, object> rowData = new Dictionary<string, object>();
                    for (int i = 0; i < columnCount; i++)
                    {
                        // Mapping is purely by position, so the sheet's column order must match
                        // the model's non-key column order.
                        rowData.Add(columnNames[i], values[i]);
                    }
                    rowParams.Add(rowData);
                }
            }
            if (!rowParams.HasItem())
            {
                throw this.DataCenterContext.ExceptionService.Exception("Invalid File Content");
            }
            // The rows are wrapped under key "0" because BuildInsertListSql reads only the first
            // value of RunParams.
            return await this.RunQueryAsync(
                new TableOperationParam()
                {
                    TableName = tableName,
                    OptType = TableOperationType.InsertList,
                    Columns = columns,
                    RunParams = new Dictionary<string, object>()
                    {
                        {"0", rowParams }
                    }
                }, token);
        }

        public virtual async Task<DataExecutorResponse> RunQueryAsync(TableOperationParam tableOperationParam, CancellationToken token)
        {
            // Runs for every operation type, even those that ignore whereSql, so invalid groups
            // always stop the call here.
            if (!this.CheckConditionGroupAndGetWhereSql(tableOperationParam.ConditionGroups, out string whereSql, out int index))
            {
                throw new ArgumentException("invalid condition group");
            }

            switch (tableOperationParam.OptType)
            {
                // These three use only the key column in their templates. RunParams is passed
                // through unchanged and must already hold what the template expects.
                case TableOperationType.Delete:
                case TableOperationType.Get:
                case TableOperationType.DeleteList:
                    var sql = GetBaseDataOperationSql(tableOperationParam.TableName, tableOperationParam.PrimaryKeyType, tableOperationParam.Columns, tableOperationParam.OptType, token);
                    return await this.SqlConnector.ExecuteSql(sql, tableOperationParam.OptType == TableOperationType.Get ? SqlCommandType.Query : SqlCommandType.Command, tableOperationParam.RunParams, token);
                case TableOperationType.Create:
                case TableOperationType.Update:
                    {
                        // Builds positional values that match the @n numbering of
                        // GetBaseDataOperationSql. The loop reads Columns by position and starts
                        // past the key, so the key column is expected at Columns[0].
                        var paramDict = new Dictionary<string, object>();
                        if (tableOperationParam.OptType == TableOperationType.Create)
                        {
                            // A new Guid string becomes parameter 0, the key value. Column 0 is
                            // then skipped so the caller cannot supply it.
                            if (tableOperationParam.PrimaryKeyType == PrimaryKeyType.RandomGuid)
                            {
                                index = 1;
                                paramDict.Add("0", Guid.NewGuid().ToString());
                            }
                            else if (tableOperationParam.PrimaryKeyType == PrimaryKeyType.AutoIncrement)
                            {
                                // The database generates the key, so column 0 gets no parameter at
                                // all.
                                index = 1;
                            }
                        }
                        // For Update, and for Create with no key strategy, the loop starts at the
                        // index the condition check returned. When that is 0, every column
                        // including the key gets a slot.
                        for (int i = index; i < tableOperationParam.Columns.Count; i++)
                        {
                            if (tableOperationParam.RunParams != null &&
                                tableOperationParam.RunParams.ContainsKey(tableOperationParam.Columns[i].Name))
                            {
                                paramDict.Add(i.ToString(), tableOperationParam.RunParams[tableOperationParam.Columns[i].Name]);
                            }
                            else
                            {
                                // A column absent from RunParams still gets a slot holding null,
                                // which keeps later positions aligned with the SQL placeholders.
                                paramDict.Add(i.ToString(), null);
                            }
                        }

                        // Renumbers the entries 0,1,2… in the dictionary's enumeration order. For
                        // auto-increment with columns [Id, Name, Age], {"1":name,"2":age} becomes
                        // {"0":name,"1":age}, matching VALUES (@0,@1).
                        index = 0;
                        tableOperationParam.RunParams = paramDict.Keys.Select(c =>
                            new Tuple<string, object>(index++.ToString(), paramDict[c]))
                            .ToDictionary(key => key.Item1, val => val.Item2);
                        var saveSql = GetBaseDataOperationSql(tableOperationParam.TableName, tableOperationParam.PrimaryKeyType, tableOperationParam.Columns, tableOperationParam.OptType, token);
                        // Create runs as a query because its template ends with a SELECT that
                        // returns the key. Update runs as a command.
                        return await this.SqlConnector.ExecuteSql(saveSql, tableOperationParam.OptType == TableOperationType.Update ? SqlCommandType.Command : SqlCommandType.Query, tableOperationParam.RunParams, token);
                    }
                // List and Query differ only in their templates. Both append the ORDER BY text
                // directly after the WHERE text, and both pass condition values followed by
                // RunParams.
                case TableOperationType.List:
                    var listSql = string.Format(ListSql, GetSchema(tableOperationParam.TableName), GetTableName(tableOperationParam.TableName), whereSql + BuildOrderBySql(tableOperationParam.OrderByList));
                    return await this.SqlConnector.ExecuteSql(listSql, SqlCommandType.Query, GetParameters(tableOperationParam.ConditionGroups, tableOperationParam.RunParams), token);
                case TableOperationType.Query:
                    var querySql = string.Format(QuerySql, GetSchema(tableOperationParam.TableName), GetTableName(tableOperationParam.TableName), whereSql + BuildOrderBySql(tableOperationParam.OrderByList));
                    return await this.SqlConnector.ExecuteSql(querySql, SqlCommandType.Query, GetParameters(tableOperationParam.ConditionGroups, tableOperationParam.RunParams), token);
                // Counting ignores OrderByList.
                case TableOperationType.Calculate:
                    var countSql = string.Format(this.CountSql, GetSchema(tableOperationParam.TableName), GetTableName(tableOperationParam.TableName), whereSql);
                    return await this.SqlConnector.ExecuteSql(countSql, SqlCommandType.Query, GetParameters(tableOperationParam.ConditionGroups, tableOperationParam.RunParams), token);
                // The SQL is logged before execution. Its parameters come from the builder, not
                // from condition groups.
                case TableOperationType.InsertList:
                    var (columnsStr, insertListStr, insertListParams) = BuildInsertListSql(tableOperationParam.Columns, tableOperationParam.RunParams);
                    var saveListSql = string.Format(InsertListSql, GetSchema(tableOperationParam.TableName), GetTableName(tableOperationParam.TableName), columnsStr, insertListStr);
                    this.Logger.LogInformation("InsertListSql=" + saveListSql);
                    return await this.SqlConnector.ExecuteSql(saveListSql, SqlCommandType.Command, insertListParams, token);
                case TableOperationType.UpdateList:
                    // BuildUpdateListSql returns a complete statement, so the UpdateListSql
                    // template is not used here.
                    var (sets, updateListParams) = BuildUpdateListSql(GetSchema(tableOperationParam.TableName), GetTableName(tableOperationParam.TableName), tableOperationParam.Columns, tableOperationParam.RunParams);
                    this.Logger.LogInformation("UpdateListSql=" + sets);
                    return await this.SqlConnector.ExecuteSql(sets, SqlCommandType.Command, updateListParams, token);
                case TableOperationType.UpdateWhere:
                    // SET placeholders continue from the condition check's index, while
                    // GetParameters numbers condition values from @0. If the check returned 2,
                    // WHERE uses @0 and @1 and SET starts at @2, and both sets merge into one
                    // dictionary.
                    var (updateSetSql, updateWhereParams) = BuildUpdateWhereSql(tableOperationParam.Columns, ref index, tableOperationParam.RunParams);
                    var updateWhereSql = string.Format(UpdateWhereSql, GetSchema(tableOperationParam.TableName), GetTableName(tableOperationParam.TableName), updateSetSql, whereSql);
                    this.Logger.LogInformation("UpdateWhereSql=" + updateWhereSql);
                    return await this.SqlConnector.ExecuteSql(updateWhereSql, SqlCommandType.Command, this.GetParameters(tableOperationParam.ConditionGroups, updateWhereParams), token);
                default:
                    throw new ArgumentException("invalid operationType");
            }
        }

        public virtual string GetBaseDataOperationSql(string tableName, PrimaryKeyType? primaryKeyType, IList<DataModelColumn> columnModels, TableOperationType operationType, CancellationToken token)
        {
            switch (operationType)
            {
                case TableOperationType.Create:
                    var columns1 = new StringBuilder();
                    var values1 = new StringBuilder();
                    // An empty name is used when no column is marked as key. It only affects the
                    // alias of the trailing SELECT.
                    string pkColumnName = columnModels.FirstOrDefault(c => c.IsPrimaryKey)?.Name ?? "";
                    switch (primaryKeyType)
                    {
                        // The key takes @0 and non-key columns take @1… in model order. The
                        // trailing SELECT echoes @0, so the caller gets back the Guid it
                        // generated.
                        case PrimaryKeyType.RandomGuid:
                            columns1.Append($"{columnModels.First(c => c.IsPrimaryKey).Name},");
                            values1.Append($"@0,");
                            int guidindex = 1;
                            foreach (DataModelColumn column in columnModels.Where(c => !c.IsPrimaryKey))
                            {
                                columns1.Append($"{SqlPrefix}{column.Name}{SqlSubfix},");
                                values1.Append($"@{guidindex},");
                                guidindex++;
                            }
                            return string.Format(this.InsertSql, GetSchema(tableName), GetTableName(tableName), columns1.ToString().TrimEnd(','), values1.ToString().TrimEnd(','), "SELECT @0 as " + SqlPrefix + pkColumnName + SqlSubfix);
                        // The key column is left out of the insert and non-key columns start at
                        // @0. The key is read back through IdentityFunction.
                        case PrimaryKeyType.AutoIncrement:
                            int autoincrementindex = 0;
                            foreach (DataModelColumn column in columnModels.Where(c => !c.IsPrimaryKey))
                            {
                                columns1.Append($"{SqlPrefix}{column.Name}{SqlSubfix},");
                                values1.Append($"@{autoincrementindex},");
                                autoincrementindex++;
                            }
                            return string.Format(this.InsertSql, GetSchema(tableName), GetTableName(tableName), columns1.ToString().TrimEnd(','), values1.ToString().TrimEnd(','), $"SELECT {this.IdentityFunction} as {SqlPrefix}{pkColumnName}{SqlSubfix}");
                        // No key strategy: every column, key included, is inserted from @0 in
                        // model order, and @0 is returned as the key.
                        case null:
                            int index = 0;
                            foreach (DataModelColumn column in columnModels)
                            {
                                columns1.Append($"{SqlPrefix}{column.Name}{SqlSubfix},");
                                values1.Append($"@{index},");
                                index++;
                            }
                            return string.Format(this.InsertSql, GetSchema(tableName), GetTableName(tableName), columns1.ToString().TrimEnd(','), values1.ToString().TrimEnd(','), "SELECT @0 as " + SqlPrefix + pkColumnName + SqlSubfix);
                        default:
                            return "";
                    }
                // Non-key columns are set from @1 upward. The key column name goes into the
                // template's fourth slot, leaving @0 for the key value.
                case TableOperationType.Update:
                    int index2 = 1;
                    var sets = new StringBuilder();
                    foreach (DataModelColumn column in columnModels.Where(c => !c.IsPrimaryKey))
                    {
                        sets.Append($"{SqlPrefix}{column.Name}{SqlSubfix}=@{index2},");
                        index2++;
                    }
                    string pkColName = columnModels.FirstOrDefault(c => c.IsPrimaryKey)?.Name;
                    return string.Format(this.UpdateSql, GetSchema(tableName), GetTableName(tableName), sets.ToString().TrimEnd(','), pkColName);
                case TableOperationType.Delete:
                    // First throws InvalidOperationException when no column is a key, so the null
                    // check that follows never applies to a missing key.
                    string dColumnName = columnModels.First(c => c.IsPrimaryKey)?.Name;
                    return string.Format(this.DeleteSql, GetSchema(tableName), GetTableName(tableName), dColumnName);
                case TableOperationType.Get:
                    string gColumnName = columnModels.First(c => c.IsPrimaryKey)?.Name;
                    return string.Format(this.GetItemSql, GetSchema(tableName), GetTableName(tableName), gColumnName);
                // These three return the unfiltered form with "1=1" in the WHERE slot.
                // RunQueryAsync builds its own filtered text instead of calling these.
                case TableOperationType.List:
                    return string.Format(this.ListSql, GetSchema(tableName), GetTableName(tableName), "1=1");
                case TableOperationType.Query:
                    return string.Format(this.QuerySql, GetSchema(tableName), GetTableName(tableName), "1=1");
                case TableOperationType.Calculate:
                    return string.Format(this.CountSql, GetSchema(tableName), GetTableName(tableName), "1=1");
                case TableOperationType.DeleteList:
                    string dlColumnName = columnModels.First(c => c.IsPrimaryKey)?.Name;
                    return string.Format(this.DeleteListSql, GetSchema(tableName), GetTableName(tableName), dlColumnName);
                default:
                    return "";
            }
        }

        protected virtual (string, Dictionary<string, object>) BuildUpdateListSql(string schema, string tableName, IList<DataModelColumn> modelColumns, Dictionary<string, object> runParams)
        {
            if (!runParams.HasItem())
            {
                throw new ArgumentException("params cannot be null");
            }
            // SingleOrDefault throws when more than one column is marked as key, and .Name fails
            // when none is.
            string pkColumn = modelColumns.SingleOrDefault(c => c.IsPrimaryKey).Name;
            // Round-trips the first RunParams value through SerializeObject/DeserializeObject to
            // get a uniform list of row dictionaries, whatever the caller passed.
            var rowParamList = runParams.First().Value.SerializeObject().DeserializeObject<IList<Dictionary<string, object>>>().ToList();
            // The first row's keys decide which columns are updated. Every other row must contain
            // each of them.
            List<string> columns = rowParamList.First().Keys.ToList();
            CheckParams(modelColumns, new List<string>(columns) { pkColumn }, rowParamList);
            // The key is removed from the SET columns; matching ignores case. It is appended again
            // below so each row still carries it last.
            if (columns.HasItem(c => c.Equals(pkColumn, StringComparison.OrdinalIgnoreCase), out var invalidColumns))
            {
                columns = columns.Where(c => !c.Equals(pkColumn, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            // Placeholders run continuously across rows, so each row of n columns plus key uses
            // n+1 new numbers.
            var startParamIndex = 0;
            var sets = new StringBuilder();
            var selectCheck = new StringBuilder("SELECT ");
            var sqlParams = new List<Tuple<string, object>>();
            foreach (string? column in columns)
            {
                sets.Append($" a.{SqlPrefix}{column}{SqlSubfix}=b.{SqlPrefix}{column}{SqlSubfix},");
                selectCheck.Append($" NULL as {SqlPrefix}{column}{SqlSubfix}, ");
            }
            selectCheck.Append($" NULL as {SqlPrefix}{pkColumn}{SqlSubfix} ");
            // Drops the trailing comma. This needs at least one non-key column, since an empty
            // list would give a negative position.
            sets.Remove(sets.Length - 1, 1);
            columns.Add(pkColumn);
            foreach (Dictionary<string, object>? rowParam in rowParamList)
            {
                var colSql = new StringBuilder("UNION SELECT ");
                foreach (string column in columns)
                {
                    if (!rowParam.ContainsKey(column))
                    {
                        throw new ArgumentException("invalid params missing parameter:" + column);
                    }
                    var columnStr = $"@{startParamIndex}";
                    colSql.Append($"{columnStr},");
                    sqlParams.Add(new Tuple<string, object>(columnStr, rowParam[column]));
                    startParamIndex++;
                }
                colSql.Remove(colSql.Length - 1, 1);
                selectCheck.Append(colSql).AppendLine();
            }
            var selectTableSql = $"{selectCheck}";
            // The schema part already ends with its dot, so it is placed directly before the
            // quoted table name. Parameter keys carry the "@" sign.
            return ($"UPDATE {schema}{SqlPrefix}{tableName}{SqlSubfix} a INNER JOIN ({selectTableSql}) b ON a.{SqlPrefix}{pkColumn}{SqlSubfix}=b.{SqlPrefix}{pkColumn}{SqlSubfix} SET {sets};", sqlParams.ToDictionary(key => key.Item1, val => val.Item2));
        }

        protected (string, string, Dictionary<string, object>) BuildInsertListSql(IList<DataModelColumn> modelColumns, Dictionary<string, object> runParams)
        {
            if (!runParams.HasItem())
            {
                throw new ArgumentException("params cannot be null");
            }
            // Uses SerializeObjectByIgnore for the round-trip, unlike the update builders.
            var rowParamList = runParams.First().Value.SerializeObjectByIgnore().DeserializeObject<IList<Dictionary<string, object>>>().ToList();
            List<string> columns = rowParamList.First().Keys.ToList();
            CheckParams(modelColumns, columns, rowParamList);
            var columnsStr = new StringBuilder();
            var valuesStr = new StringBuilder();
            var sqlParams = new List<Tuple<string, object>>();
            foreach (string? column in columns)
            {
                columnsStr.Append($" {SqlPrefix}{column}{SqlSubfix},");
            }
            columnsStr.Remove(columnsStr.Length - 1, 1);
            var index = 0;
            foreach (Dictionary<string, object>? rowParam in rowParamList)
            {
                var colSql = new StringBuilder("(");
                foreach (string column in columns)
                {
                    if (!rowParam.ContainsKey(column))
                    {
                        throw new ArgumentException("invalid params missing parameter:" + column);
                    }
                    var columnStr = $"@{index}";
                    colSql.Append($"{columnStr},");
                    sqlParams.Add(new Tuple<string, object>(columnStr, rowParam[column]));
                    index++;
                }
                colSql.Remove(colSql.Length - 1, 1).Append(")");
                valuesStr.Append(colSql).Append(',');
            }
            return (columnsStr.ToString().TrimEnd(','), valuesStr.ToString().TrimEnd(','), sqlParams.ToDictionary(key => key.Item1, val => val.Item2));
        }

        protected (string, Dictionary<string, object>) BuildUpdateWhereSql(IList<DataModelColumn> modelColumns, ref int startParamIndex, Dictionary<string, object> runParams)
        {
            if (!runParams.HasItem())
            {
                throw new ArgumentException("params cannot be null");
            }
            var rowParamList = runParams.First().Value.SerializeObject().DeserializeObject<IList<Dictionary<string, object>>>().ToList();
            Dictionary<string, object> rowParam = rowParamList.First();
            List<string> columns = rowParam.Keys.ToList();
            CheckParams(modelColumns, columns, rowParamList);
            var updateStr = new StringBuilder();
            var sqlParams = new List<Tuple<string, object>>();
            foreach (string? column in columns)
            {
                if (!rowParam.ContainsKey(column))
                {
                    throw new ArgumentException("invalid params missing parameter:" + column);
                }
                var columnStr = $"@{startParamIndex}";
                updateStr.Append($" {SqlPrefix}{column}{SqlSubfix}={columnStr},");
                sqlParams.Add(new Tuple<string, object>(columnStr, rowParam[column]));
                startParamIndex++;
            }
            return (updateStr.ToString().TrimEnd(','), sqlParams.ToDictionary(key => key.Item1, val => val.Item2));
        }

        /// <summary>
        /// Returns an empty string when there is nothing to sort, so callers can always append the
        /// result. Two entries produce " ORDER BY  [a] ASC, [b] DESC" when the quote marks are
        /// brackets.
        /// </summary>
        protected string BuildOrderBySql(IList<QueryOrderBy> orderByList)
        {
            if (!orderByList.HasItem()) return string.Empty;
            var listStr = new StringBuilder(" ORDER BY ");
            foreach (QueryOrderBy order in orderByList)
            {
                listStr.Append($" {QuoteOrderByIdentifier(order.ColumnName)} {(order.Desc ? "DESC" : "ASC")},");
            }
            return listStr.ToString().TrimEnd(',');
        }

        private string QuoteOrderByIdentifier(string name)
        {
            if (string.IsNullOrEmpty(SqlSubfix) || string.IsNullOrEmpty(name))
            {
                return $"{SqlPrefix}{name}{SqlSubfix}";
            }
            // Doubles the closing quote inside the name. With "[" and "]", the name "a]b" becomes
            // "[a]]b]".
            return $"{SqlPrefix}{name.Replace(SqlSubfix, SqlSubfix + SqlSubfix)}{SqlSubfix}";
        }

        /// <summary>
        /// Checks JObject rows against the model. Null rows are dropped, every listed column must
        /// be a model column, and every property of every remaining row must be a listed column.
        /// All checks ignore case. Unknown names are collected once each and reported together in a
        /// single ArgumentException.
        /// </summary>
        public void CheckParams1(IList<DataModelColumn> modelColumns, IList<string> columns, JObject?[]? rowParams)
        {
            if (!rowParams.HasItem(c => c != null, out var validRows))
            {
                throw new ArgumentException("params cannot be null");
            }
            var modelColumnNames = modelColumns.Select(c => c.Name).ToList();
            if (columns.HasItem(c => modelColumnNames.All(b => !b.Equals(c, StringComparison.OrdinalIgnoreCase)), out var invalidParams))
            {
                throw new ArgumentException("invalid params : " + string.Join(",", invalidParams));
            }

            rowParams = validRows.ToArray();
            invalidParams = new List<string>();
            foreach (JObject? row in rowParams)
            {
                foreach (JProperty? property in row.Properties())
                {
                    if (!columns.Contains(property.Name, StringComparer.OrdinalIgnoreCase)
                        && !invalidParams.Contains(property.Name, StringComparer.OrdinalIgnoreCase))
                    {
                        invalidParams.Add(property.Name);
                    }
                }
            }
            if (invalidParams.Any())
            {
                throw new ArgumentException("invalid params : " + string.Join(",", invalidParams));
            }
        }

        /// <summary>
        /// Same checks as CheckParams1, but for dictionary rows, and only the first non-null row's
        /// keys are compared with the listed columns. For model [Id,Name] and columns [Name,Age],
        /// it throws "invalid params : Age".
        /// </summary>
        public void CheckParams(IList<DataModelColumn> modelColumns, IList<string> columns, List<Dictionary<string, object>>? runParams)
        {
            if (!runParams.HasItem(c => c != null, out var validParams))
            {
                throw new ArgumentException("params cannot be null");
            }
            var modelColumnNames = modelColumns.Select(c => c.Name).ToList();
            if (columns.HasItem(c => modelColumnNames.All(b => !b.Equals(c, StringComparison.OrdinalIgnoreCase)), out var invalidParams))
            {
                throw new ArgumentException("invalid params : " + string.Join(",", invalidParams));
            }
            var dict = validParams.First();
            invalidParams = new List<string>();
            foreach (var key in dict.Keys)
            {
                if (!columns.Contains(key, StringComparer.OrdinalIgnoreCase)
                    && !invalidParams.Contains(key, StringComparer.OrdinalIgnoreCase))
                {
                    invalidParams.Add(key);
                }
            }
            if (invalidParams.Any())
            {
                throw new ArgumentException("invalid params : " + string.Join(",", invalidParams));
            }
        }

        protected Dictionary<string, object> GetParameters(IList<QueryConditionGroup> queryConditionGroups, Dictionary<string, object> runParams)
        {
            var paramsList = new List<Tuple<string, object>>();
            int index = 0;
            if (queryConditionGroups.HasItem())
            {
                foreach (var conditionGroup in queryConditionGroups.Select(c => c.Conditions))
                {
                    foreach (var condition in conditionGroup)
                    {
                        string newKey = $"@{index}";
                        index++;
                        paramsList.Add(new Tuple<string, object>(newKey, condition.Value));
                    }
                }
            }
            var dic = paramsList.ToDictionary(key => key.Item1, val => val.Item2);
            if (runParams != null && runParams.Any())
            {
                foreach (var key in runParams.Keys)
                {
                    dic.Add(key, runParams[key]);
                }
            }
            return dic;
        }

        /// <summary>
        /// Returns everything up to and including the first dot, or "" when there is none:
        /// "dbo.orders" gives "dbo.". Only the first dot counts, so "a.b.c" gives "a.".
        /// </summary>
        protected string GetSchema(string tableName)
        {
            if (tableName.Contains("."))
            {
                return tableName.Substring(0, tableName.IndexOf(".") + 1);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The counterpart of GetSchema: the text after the first dot, or the whole name.
        /// "dbo.orders" gives "orders", and "a.b.c" gives "b.c".
        /// </summary>
        protected string GetTableName(string tableName)
        {
            if (tableName.Contains("."))
            {
                return tableName.Substring(tableName.IndexOf(".") + 1);
            }
            else
            {
                return tableName;
            }
        }

        /// <summary>
        /// Maps a DataType to the matching .NET type name, such as Int32 for Integer and Boolean
        /// for Bool.
        /// </summary>
        public static string GetDataTypeString(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.String:
                    return "String";
                case DataType.Integer:
                    return "Int32";
                case DataType.Long:
                    return "Int64";
                case DataType.Decimal:
                    return "Decimal";
                case DataType.Bool:
                    return "Boolean";
                case DataType.Datetime:
                    return "DateTime";
                // Enumeration values are treated as strings.
                case DataType.Enumeration:
                    return "String";
                // Unmapped types give an empty string rather than an exception.
                default:
                    return "";
            }
        }
    }
}
