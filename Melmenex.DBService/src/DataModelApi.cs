/*
 * Exposes gRPC operations for data models, which are metadata records describing either a physical
 * table on a data connection or a stored SQL statement, along with their column metadata and the
 * rows in those tables. Every operation follows one pattern: get a fresh task reply and id from
 * RequestHelper, run the work inside TryGetResult, and return only the task id. TryGetResult fills
 * the status and message on that reply and turns exceptions into an Error status, and callers read
 * the filled reply afterwards through GetTaskResult or GetColumnTaskResult. Schema changes go
 * through the injected table operation service and reach the database before the matching metadata
 * record is written or removed. Row reads and writes use a table operation built per connection by
 * TableOperationFactory. Row operations take either a data model id, whose stored columns are
 * used, or a connection id plus a table name, whose columns are read live from the database.
 */
using AutoMapper;
using Grpc.Core;
using Serilog;
using Melmenex.Framework.Dto;
using Melmenex.Framework.Entities;
using Melmenex.Services;
using Melmenex.Utilities;

namespace Melmenex.DBService;

/// <summary>
/// 数据模型API
/// </summary>
public class DataModelApi : DataModelServiceApi.DataModelServiceApiBase
{
    /// <summary>
    /// Loads data connection records. It is used only by GetConnection to fetch the connection that
    /// a model or request points at.
    /// </summary>
    private readonly IDataConnectionService _dataConnectionService;
    /// <summary>
    /// Stores the data model records themselves: lookup, duplicate-name check, insert, replace and
    /// delete.
    /// </summary>
    private readonly IDataModelService _dataModelService;
    /// <summary>
    /// Stores column metadata per model. Table models keep their column list here, and the row
    /// operations read it back as their column set.
    /// </summary>
    private readonly IDataModelColumnService _dataModelColumnService;
    /// <summary>
    /// Applies schema changes (create and drop table, add, alter and drop column) to a connection.
    /// Row data never goes through it; row data uses the per-connection table operation from
    /// TableOperationFactory.
    /// </summary>
    private readonly ITableOperationService tableOperationService;
    /// <summary>
    /// Passed to GetSqlConnector and TableOperationFactory whenever a stored connection must become
    /// a live connector or table operation.
    /// </summary>
    private readonly DataCenterContext _dataCenterContext;
    /// <summary>
    /// Used only to build the size-limit error in ImportData.
    /// </summary>
    private readonly IExceptionService _exceptionService;
    /// <summary>
    /// Maps entities to the DTO types placed in the task replies.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// All collaborators are injected and kept for the life of the instance; none is checked for
    /// null here.
    /// </summary>
    public DataModelApi(IDataConnectionService dataConnectionService, IDataModelService dataModelService,
        IDataModelColumnService dataModelColumnService, ITableOperationService tableOperationService, DataCenterContext dataCenterContext, IExceptionService exceptionService, IMapper mapper)
    {
        _dataConnectionService = dataConnectionService;
        _dataCenterContext = dataCenterContext;
        _dataModelService = dataModelService;
        _dataModelColumnService = dataModelColumnService;
        this.tableOperationService = tableOperationService;
        _exceptionService = exceptionService;
        _mapper = mapper;
    }

    /// <summary>
    /// 获取异步任务结果
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<DataModelTaskResultReply> GetTaskResult(GetTaskResultReq request,
        ServerCallContext context)
    {
        // Returns whatever RequestHelper holds for the id that an earlier call handed back in its
        // ActionReply. The status there tells whether that call's work finished or failed.
        return await RequestHelper.GetDataModelTaskResultReply(request.TaskId);
    }

    /// <summary>
    /// 查询数据模型列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> Query(DataModelQueryReq request, ServerCallContext context)
    {
        // Creates the reply that the lambda and TryGetResult fill in. The out parameter yields the
        // task id the client later passes to GetTaskResult.
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.Query start, request:{result.SerializeObject()}");

        // TryGetResult is awaited, so the query has already finished or failed before the task id
        // is returned. The lambda sets no status, so Done comes from TryGetResult.
        await TryGetResult(nameof(Query), result, context.CancellationToken, async token =>
        {
            // Offset 0 and Limit int.MaxValue fetch every match in one page. The type filter is
            // passed only when the optional field was sent (HasType) and is null otherwise. ToGuid
            // supplies a nullable connection id for the filter.
            var dataModels = await _dataModelService.QueryAsync(new DataModelQueryDto
            {
                Name = request.Name,
                Offset = 0,
                Limit = int.MaxValue,
                DataModelType = request.HasType ? request.Type : null,
                DataConnectionId = StringHelper.ToGuid(request.DataConnectionId),
            }, token);

            // Results is a repeated field, so adding the mapped list appends every model. Result,
            // the single-item field, stays unset.
            result.Results.Add(_mapper.Map<List<DataModelDto>>(dataModels.List));
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 新增数据模型
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> Insert(ModelAddReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.Insert start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(Insert), result, context.CancellationToken, async token =>
        {
            var newModelId = Guid.NewGuid();
            // Only Table models need database work before their record is saved. Every other type,
            // such as Sql, goes straight to the insert below with no checks.
            switch (request.Type)
            {
                case DataModelType.Table:
                    // Table model names must be unique per connection, because the check uses both
                    // name and connection id. A match throws, and TryGetResult stores that message
                    // with an Error status, so no table is created.
                    if (await _dataModelService.IsDataModelAlreadyExist(new DataModel
                            {
                                Name = request.Name,
                                DataConnectionId = StringHelper.ToGuid(request.DataConnectionId)
                            },
                            token))
                    {
                        throw new Exception("Data Model Name Duplicated");
                    }

                    // A throwaway DataModel holding only the request properties exists just so
                    // GetTableDataModel can parse them into the table description; it is never
                    // saved.
                    var tableModel = new DataModel
                    {
                        Properties = request.Properties
                    }.GetTableDataModel();
                    // Properties that yield no table name are rejected before any connection is
                    // loaded or table created, with the parameter named Properties in the
                    // exception.
                    if (string.IsNullOrEmpty(tableModel.TableName))
                    {
                        throw new ArgumentException("invalid table model properties", nameof(request.Properties));
                    }

                    // If ToGuid yields null for the connection id, the .Value read in
                    // GetConnection throws and the task ends in Error.
                    var connection = await GetConnection(StringHelper.ToGuid(request.DataConnectionId), token);

                    // The physical table starts with a single auto-increment primary key named
                    // "id". Other columns arrive later through InsertColumns, and no column record
                    // is written for "id" here.
                    await tableOperationService.CreateTableAsync(connection, tableModel.TableName,
                        "id", PrimaryKeyType.AutoIncrement, token);
                    break;
            }

            // The metadata row is written only after the table exists. Guid.Parse here throws on
            // an empty or malformed connection id, unlike the ToGuid calls above.
            var dataModel = await _dataModelService.InsertAsync(new DataModel
            {
                DataConnectionId = Guid.Parse(request.DataConnectionId),
                Name = request.Name,
                DataModelType = request.Type,
                Properties = request.Properties
            }, token);
            // A null return from the insert is reported as "not found" with Error. TryGetResult
            // keeps an Error set here instead of overwriting it with Done.
            if (dataModel != null)
            {
                result.Result = _mapper.Map<DataModel, DataModelDto>(dataModel);
                result.ResultStatus = GetTaskResultStatus.Done;
            }
            else
            {
                result.ResultMessage = "not found";
                result.ResultStatus = GetTaskResultStatus.Error;
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 更新数据模型
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> Update(ModelUpdateReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.Update start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(Update), result, context.CancellationToken, async (token) =>
        {
            // Only id, name and properties are sent; connection and model type are not set on the
            // replacement. This method issues no schema change, so editing the table name inside
            // Properties alters only the record.
            var dataModel = await _dataModelService.ReplaceAsync(new DataModel
            {
                Id = Guid.Parse(request.Id),
                Name = request.Name,
                Properties = request.Properties,
            }, token);

            // The same null check as in Insert: a missing record becomes "not found" with Error,
            // otherwise the mapped DTO goes into Result.
            if (dataModel != null)
            {
                result.Result = _mapper.Map<DataModel, DataModelDto>(dataModel);
                result.ResultStatus = GetTaskResultStatus.Done;
            }
            else
            {
                result.ResultMessage = "not found";
                result.ResultStatus = GetTaskResultStatus.Error;
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 删除数据模型（同时删除相关的字段结构）
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> Delete(DeleteDataModelReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.Delete start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(Delete), result, context.CancellationToken, async (token) =>
        {
            // If GetAsync returns null, reading DataModelType throws, and TryGetResult records the
            // exception as Error before anything is deleted.
            var model = await _dataModelService.GetAsync(request.Id.ToGuid(), token);
            if (model.DataModelType == DataModelType.Table)
            {
                // Dropping the physical table is opt-in. Without DeleteTable the table stays in
                // the database while its metadata records are removed.
                if (request.DeleteTable)
                {
                    var connection = await GetConnection(model.DataConnectionId, token);
                    // The table name comes from the stored model properties, already loaded above,
                    // so the later record delete does not affect it.
                    await tableOperationService.DeleteTableAsync(connection, model.GetTableDataModel().TableName,
                        token);
                }

                // Column records exist only for table models, so they are cleared only in this
                // branch. The model record itself is deleted last, for every type.
                await _dataModelColumnService.DeleteByDataModelIdAsync(request.Id.ToGuid(), token);
            }

            await _dataModelService.DeleteAsync(Guid.Parse(request.Id), token);
            result.ResultStatus = GetTaskResultStatus.Done;
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 执行sql命令
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> Execute(ExecuteReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.Execute start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(Execute), result, context.CancellationToken, async (token) =>
        {
            // Guid.Parse throws on a malformed id, giving Error with the parse message. A
            // well-formed id with no record is reported as "not found" instead.
            var dataModel = await _dataModelService.GetAsync(Guid.Parse(request.Id), token);
            if (dataModel == null)
            {
                result.ResultMessage = "not found";
                result.ResultStatus = GetTaskResultStatus.Error;
                return;
            }

            // Only Sql models carry a statement to run. Table and other models are refused with
            // "unsupported operation" and no connection is opened.
            if (dataModel.DataModelType != DataModelType.Sql)
            {
                result.ResultMessage = "unsupported operation";
                result.ResultStatus = GetTaskResultStatus.Error;
                return;
            }

            var dataConnection = await GetConnection(dataModel.DataConnectionId, token);
            // The connector is disposed when the lambda ends, after ExecuteSql has completed.
            using var connector = dataConnection.GetSqlConnector(_dataCenterContext);

            // The statement text and its type come from the model's stored properties. The request
            // supplies only parameter values, as a JSON object deserialized into a name-to-value
            // dictionary.
            var sqlModel = dataModel.GetSqlDataModel();
            // ExecuteResult carries the connector's response as returned. The status is left for
            // TryGetResult to set to Done.
            result.ExecuteResult =
                await connector.ExecuteSql(sqlModel.Sql, sqlModel.Type,
                    request.Params.DeserializeObject<Dictionary<string, object>>(), token);
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 获取数据模型列结构异步执行结果
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<DataModelTaskResultReply> GetColumnTaskResult(GetTaskResultReq request,
        ServerCallContext context)
    {
        // Same lookup as GetTaskResult with the same kind of id, so either method returns the same
        // reply for a given task.
        return await RequestHelper.GetDataModelTaskResultReply(request.TaskId);
    }

    /// <summary>
    /// 获取数据模型列表结构
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> GetColumns(GetColumnsReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.GetColumns start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(GetColumns), result, context.CancellationToken, async (token) =>
        {
            // Only ModelId is set, so Limit and Offset keep the query DTO's defaults, unlike the
            // row operations below, which ask for int.MaxValue columns.
            var columns = await _dataModelColumnService.QueryAsync(new DataModelColumnQueryDto
            {
                ModelId = Guid.Parse(request.DataModelId)
            }, token);

            // ColumnResults, a repeated field, receives every mapped column; the model-level
            // Results field stays empty.
            result.ColumnResults.Add(_mapper.Map<List<DataModelColumnDto>>(columns.List));
            result.ResultStatus = GetTaskResultStatus.Done;
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 新增列结构
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> InsertColumns(InsertColumnReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.InsertColumns start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(InsertColumns), result, context.CancellationToken, async (token) =>
        {
            var modelId = StringHelper.ToGuid(request.DataModelId);
            // The parent model supplies the connection and table name. If it comes back null, the
            // property reads below throw and the task ends in Error before any schema change.
            var model = await _dataModelService.GetAsync(modelId, token);
            // Column names must be unique within one model. The check runs before any ALTER, so a
            // duplicate name never reaches the database.
            if (await _dataModelColumnService.IsColumAlreadyExist(new DataModelColumn
            {
                DataModelId = modelId,
                Name = request.Name
            }, token))
            {
                throw new Exception("Data Model Column Name Duplicated");
            }

            // The column is added to the table named in the model's properties, on that model's
            // connection.
            var connection = await GetConnection(model.DataConnectionId, token);
            // The database column is created first, from type, nullability and the optional
            // length, precision and scale. The metadata record below is written only if this call
            // returns without throwing.
            var tableOperationRestult = await tableOperationService.AddColumnAsync(connection,
                model.GetTableDataModel().TableName, request.Name, request.DataType, request.Nullable, token,
                request.Length, request.Precision, request.Scale);

            // EnumValue is stored only in the metadata record; it is not passed to AddColumnAsync.
            // The model id is parsed again with Guid.Parse here.
            var dataModelColumn = await _dataModelColumnService.InsertAsync(new DataModelColumn
            {
                DataModelId = Guid.Parse(request.DataModelId),
                Name = request.Name,
                DataType = request.DataType,
                Length = request.Length,
                EnumValue = request.EnumValue,
                Nullable = request.Nullable,
                Precision = request.Precision,
                Scale = request.Scale
            }, token);

            // A null return becomes "not found" with Error; otherwise the mapped column goes into
            // ColumnResult, the single-column field.
            if (dataModelColumn != null)
            {
                result.ColumnResult = _mapper.Map<DataModelColumn, DataModelColumnDto>(dataModelColumn);
                result.ResultStatus = GetTaskResultStatus.Done;
            }
            else
            {
                result.ResultMessage = "not found";
                result.ResultStatus = GetTaskResultStatus.Error;
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 更新列结构
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> UpdateColumns(UpdateColumnReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.UpdateColumns start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(UpdateColumns), result, context.CancellationToken, async (token) =>
        {
            // The stored column is read first because its current name is the one to alter in the
            // database. After ReplaceAsync that old name would no longer be available.
            var column = await _dataModelColumnService.GetAsync(request.Id.ToGuid(), token);
            // The parent model is found through the stored column's DataModelId, not through any
            // id in the request.
            var model = await _dataModelService.GetAsync(column.DataModelId, token);
            var connection = await GetConnection(model.DataConnectionId, token);
            // Renames and retypes the database column from column.Name to request.Name in one
            // call. As on insert, EnumValue is not sent to the database.
            var tableOperationRestult = await tableOperationService.UpdateColumnAsync(connection,
                model.GetTableDataModel().TableName, column.Name,
                request.Name, request.DataType, request.Nullable, token,
                request.Length, request.Precision, request.Scale);

            // DataModelId is copied from the stored column, so this call cannot move a column to
            // another model.
            var dataModelColumn = await _dataModelColumnService.ReplaceAsync(new DataModelColumn
            {
                Id = Guid.Parse(request.Id),
                DataModelId = column.DataModelId,
                Name = request.Name,
                DataType = request.DataType,
                Length = request.Length,
                EnumValue = request.EnumValue,
                Nullable = request.Nullable,
                Precision = request.Precision,
                Scale = request.Scale
            }, token);

            if (dataModelColumn != null)
            {
                result.ColumnResult = _mapper.Map<DataModelColumn, DataModelColumnDto>(dataModelColumn);
                result.ResultStatus = GetTaskResultStatus.Done;
            }
            else
            {
                result.ResultMessage = "not found";
                result.ResultStatus = GetTaskResultStatus.Error;
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 删除列结构
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> DeleteColumns(DeleteColumnReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.DeleteColumns start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(DeleteColumns), result, context.CancellationToken, async (token) =>
        {
            // Column and model are both loaded before anything is removed, since the drop needs
            // the stored column name and the model's table name.
            var column = await _dataModelColumnService.GetAsync(request.Id.ToGuid(), token);
            var model = await _dataModelService.GetAsync(column.DataModelId, token);
            var connection = await GetConnection(model.DataConnectionId, token);
            // The database column is dropped before its metadata. If the drop throws, the record
            // is kept and the task ends in Error.
            var tableOperationRestult =
                await tableOperationService.DeleteColumnAsync(connection, model.GetTableDataModel().TableName,
                    column.Name, token);
            await _dataModelColumnService.DeleteAsync(Guid.Parse(request.Id), token);
            result.ResultStatus = GetTaskResultStatus.Done;
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// 获取数据模型数据
    /// </summary>
    /// <param name="request"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> GetData(GetDataReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.GetData start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(GetData), result, context.CancellationToken, async (token) =>
        {
            // A non-empty DataModelId selects the model path, and DataConnectionId and TableName
            // are then ignored. Otherwise those two fields address a table directly, with no model
            // record involved.
            if (!string.IsNullOrEmpty(request.DataModelId))
            {
                var model = await _dataModelService.GetAsync(Guid.Parse(request.DataModelId), token);
                var dataConnection = await GetConnection(model.DataConnectionId, token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                // TableOperationFactory chooses the table operation for this connection; that
                // object builds and runs the row queries.
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext)
                    .GetTableOperation();
                // The model path uses the stored column records, all fetched in one request (Limit
                // int.MaxValue). OrderByDescending on the bool IsPrimaryKey puts true before
                // false, so key columns lead, and the stable sort keeps the rest in their returned
                // order.
                var columns = (await _dataModelColumnService.QueryAsync(new DataModelColumnQueryDto
                {
                    ModelId = model.Id,
                    Limit = int.MaxValue
                }, token)).List.OrderByDescending(c => c.IsPrimaryKey).ToList();

                await GetData(request, result, tableOperation, model.GetTableDataModel(), columns, token);
            }
            else
            {
                var dataConnection = await GetConnection(Guid.Parse(request.DataConnectionId), token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext)
                    .GetTableOperation();
                // A DataModel is built in memory only to serialize a TableDataModel with the
                // request's table name and parse it back. This gives the same TableDataModel shape
                // as the model path; nothing is saved.
                var tableModel = new DataModel
                {
                    DataModelType = DataModelType.Table,
                    Properties = new TableDataModel
                    {
                        TableName = request.TableName
                    }.SerializeObject()
                }.GetTableDataModel();
                // Without a model, columns come from the database schema and are converted with a
                // connector for this connection. They keep the order GetColumnsAsync returns and
                // are not sorted by key.
                var columns = (await tableOperation.GetColumnsAsync(tableModel.TableName, token)).Data
                    .Select(c => DataModelExtension.GetDataModelColumn(c, dataConnection.GetSqlConnector(_dataCenterContext)))
                    .ToList();

                await GetData(request, result, tableOperation, tableModel, columns, token);
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// Runs two queries against the same table, columns and filter groups. The List query also gets
    /// the orders plus limit and offset under those run-parameter keys. The Calculate query gets no
    /// ordering and no paging, so its result is not limited to the page. With Limit 20 and Offset
    /// 40, only the List query sees 20 and 40.
    /// </summary>
    private static async Task GetData(GetDataReq request, DataModelTaskResultReply result,
        TableOperationBase tableOperation, TableDataModel tableDataMode, List<DataModelColumn> columns,
        CancellationToken token)
    {
        var dataResult = await tableOperation.RunQueryAsync(new TableOperationParam
        {
            TableName = tableDataMode.TableName,
            OptType = TableOperationType.List,
            ConditionGroups = request.Filters,
            OrderByList = request.Orders,
            Columns = columns,
            RunParams = new Dictionary<string, object>
            {
                { "limit", request.Limit },
                { "offset", request.Offset }
            }
        }, token);
        var countResult = await tableOperation.RunQueryAsync(new TableOperationParam
        {
            TableName = tableDataMode.TableName,
            OptType = TableOperationType.Calculate,
            ConditionGroups = request.Filters,
            Columns = columns
        }, token);

        // Both results are packed into one JSON object with fields total and records, which
        // becomes ExecuteResult.Result. The status is left to TryGetResult.
        result.ExecuteResult = new DataExecutorResponse
        {
            Result = new
            {
                total = countResult.Result,
                records = dataResult.Result
            }.SerializeObject()
        };
    }

    /// <summary>
    /// Writes rows either to a model's table or to a named table on a connection. The column list
    /// is resolved exactly as in GetData, and the private InsertData does the work.
    /// </summary>
    public override async Task<ActionReply> InsertData(InsertDataReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.InsertData start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(InsertData), result, context.CancellationToken, async (token) =>
        {
            if (!string.IsNullOrEmpty(request.DataModelId))
            {
                var model = await _dataModelService.GetAsync(Guid.Parse(request.DataModelId), token);
                var dataConnection = await GetConnection(model.DataConnectionId, token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext).GetTableOperation();
                var columns = (await _dataModelColumnService.QueryAsync(new DataModelColumnQueryDto
                {
                    ModelId = model.Id,
                    Limit = int.MaxValue
                }, token)).List.OrderByDescending(c => c.IsPrimaryKey).ToList();
                await InsertData(request, result, tableOperation, model.GetTableDataModel(), columns, token);
            }
            else
            {
                var dataConnection = await GetConnection(Guid.Parse(request.DataConnectionId), token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext).GetTableOperation();
                var tableModel = new DataModel
                {
                    DataModelType = DataModelType.Table,
                    Properties = new TableDataModel
                    {
                        TableName = request.TableName
                    }.SerializeObject()
                }.GetTableDataModel();
                var columns = (await tableOperation.GetColumnsAsync(tableModel.TableName, token)).Data
                    .Select(c => DataModelExtension.GetDataModelColumn(c, dataConnection.GetSqlConnector(_dataCenterContext)))
                    .ToList();
                await InsertData(request, result, tableOperation, tableModel, columns, token);
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// Turns the request's JSON rows into either one bulk insert or a single-row insert, depending
    /// on ReturnId.
    /// </summary>
    private async Task InsertData(InsertDataReq request, DataModelTaskResultReply result,
        TableOperationBase tableOperation,
        TableDataModel tableDataMode, List<DataModelColumn> columns, CancellationToken token)
    {
        // Params must be a JSON array of row objects, each mapping a column name to a value.
        var rowParams =
            request.Params.DeserializeObject<IList<Dictionary<string, object>>>();
        // First() throws on an empty array. Because it runs before the branch, an empty Params
        // ends the task in Error even when ReturnId is false.
        var firstParam = rowParams.First();
        // Without ReturnId, all rows go into one InsertList query, passed together as the single
        // run parameter "0".
        if (!request.ReturnId)
        {
            var queryResult = await tableOperation.RunQueryAsync(new TableOperationParam
            {
                TableName = tableDataMode.TableName,
                OptType = TableOperationType.InsertList,
                Columns = columns,
                RunParams = new Dictionary<string, object>
                {
                    { "0", rowParams }
                }
            }, token);

            // total and records both hold the same value returned by the insert query.
            result.ExecuteResult = new DataExecutorResponse
            {
                Result = new
                {
                    total = queryResult.Result,
                    records = queryResult.Result
                }.SerializeObject()
            };
        }
        else
        {
            // With ReturnId, only the first row is inserted, through a Create query whose run
            // parameters are that row's own fields. The remaining rows in Params are not sent.
            var queryResult = await tableOperation.RunQueryAsync(new TableOperationParam
            {
                TableName = tableDataMode.TableName,
                OptType = TableOperationType.Create,
                Columns = columns,
                RunParams = firstParam
            }, token);

            result.ExecuteResult = new DataExecutorResponse
            {
                Result = new
                {
                    total = queryResult.Result,
                    records = queryResult.Result
                }.SerializeObject()
            };
        }
    }

    /// <summary>
    /// 数据导入
    /// </summary>
    /// <param name="requestStream"></param>
    /// <param name="context"></param>
    /// <returns></returns>
    public override async Task<ActionReply> ImportData(IAsyncStreamReader<ImportDataReq> requestStream,
        ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.ImportData start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(ImportData), result, context.CancellationToken, async (token) =>
        {
            // Only the first message of the client stream is read. It carries the file content
            // together with the target model or table, and any later messages are not consumed.
            await requestStream.MoveNext(token);
            // The content bytes are decoded as UTF-8 text before the size check.
            var content = requestStream.Current.Content.ToStringUtf8();

            // The limit is compared with the decoded string's Length, which counts UTF-16 code
            // units, not the bytes uploaded.
            if (content.Length > DataModelConstants.TableImportFileSize)
            {
                // The size error comes from the exception service and, like any other throw here,
                // ends up as the task's Error message.
                throw _exceptionService.Exception("文件大小超出限制");
            }

            if (!string.IsNullOrEmpty(requestStream.Current.DataModelId))
            {
                var modelId = Guid.Parse(requestStream.Current.DataModelId);
                var model = await _dataModelService.GetAsync(modelId, token);
                var dataConnection = await GetConnection(model.DataConnectionId, token);
                // Unlike the other model paths, no connector is opened here; only the table
                // operation is created.
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext).GetTableOperation();
                var tableModel = model.GetTableDataModel();

                // Columns are fetched and ordered key-first as in GetData, so the import sees the
                // same column order as the other model-based operations.
                var columns = (await _dataModelColumnService.QueryAsync(new DataModelColumnQueryDto
                {
                    ModelId = model.Id,
                    Limit = int.MaxValue
                }, token)).List.OrderByDescending(c => c.IsPrimaryKey).ToList();

                // FirstRowAsHeader is passed through unchanged, so the importer decides whether
                // the first CSV line names the columns.
                await ImportData(result, tableModel.TableName, content, requestStream.Current.FirstRowAsHeader,
                    tableOperation,
                    columns, token);
            }
            else
            {
                var dataConnection = await GetConnection(Guid.Parse(requestStream.Current.DataConnectionId), token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext).GetTableOperation();
                var tableModel = new DataModel
                {
                    DataModelType = DataModelType.Table,
                    Properties = new TableDataModel
                    {
                        TableName = requestStream.Current.TableName
                    }.SerializeObject()
                }.GetTableDataModel();

                // The direct path reads columns from the live schema, as in GetData, so the import
                // targets whatever columns the table has now.
                var columns = (await tableOperation.GetColumnsAsync(tableModel.TableName, token)).Data
                    .Select(c => DataModelExtension.GetDataModelColumn(c, dataConnection.GetSqlConnector(_dataCenterContext)))
                    .ToList();

                await ImportData(result, tableModel.TableName, content, requestStream.Current.FirstRowAsHeader,
                    tableOperation,
                    columns, token);
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    private async Task ImportData(DataModelTaskResultReply result, string tableName, string content,
        bool firstRowAsHeader,
        TableOperationBase tableOperation, List<DataModelColumn> columns,
        CancellationToken token)
    {
        // The text is written back into an in-memory stream because ImportFromStreamAsync takes a
        // Stream. StreamWriter encodes it as UTF-8 by default.
        await using var stream = new MemoryStream();
        await using var writer = new StreamWriter(stream);
        await writer.WriteAsync(content);
        // The flush pushes the writer's buffered text into the MemoryStream. Without it, the
        // stream could still be empty when the import reads it.
        await writer.FlushAsync();
        // The format is fixed to "csv". Both streams are disposed when the method returns, after
        // the import: the writer first, in reverse declaration order, then the stream.
        result.ExecuteResult = await tableOperation.ImportFromStreamAsync(tableName, columns, firstRowAsHeader,
            stream, "csv", token);
        result.ResultStatus = GetTaskResultStatus.Done;
    }

    /// <summary>
    /// Updates rows in a model's table or a named table, resolving columns as GetData does and
    /// passing the raw Params string to the private UpdateData.
    /// </summary>
    public override async Task<ActionReply> UpdateData(UpdateDataReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.UpdateData start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(UpdateData), result, context.CancellationToken, async (token) =>
        {
            if (!string.IsNullOrEmpty(request.DataModelId))
            {
                var model = await _dataModelService.GetAsync(Guid.Parse(request.DataModelId), token);
                var dataConnection = await GetConnection(model.DataConnectionId, token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext).GetTableOperation();
                var columns = (await _dataModelColumnService.QueryAsync(new DataModelColumnQueryDto
                {
                    ModelId = model.Id,
                    Limit = int.MaxValue
                }, token)).List.OrderByDescending(c => c.IsPrimaryKey).ToList();

                await UpdateData(request.Params, result, tableOperation, model.GetTableDataModel(), columns, token);
            }
            else
            {
                var dataConnection = await GetConnection(Guid.Parse(request.DataConnectionId), token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext).GetTableOperation();
                var tableModel = new DataModel
                {
                    DataModelType = DataModelType.Table,
                    Properties = new TableDataModel
                    {
                        TableName = request.TableName
                    }.SerializeObject()
                }.GetTableDataModel();
                var columns = (await tableOperation.GetColumnsAsync(tableModel.TableName, token)).Data
                    .Select(c => DataModelExtension.GetDataModelColumn(c, dataConnection.GetSqlConnector(_dataCenterContext)))
                    .ToList();

                await UpdateData(request.Params, result, tableOperation, tableModel, columns, token);
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// Params is deserialized into a list of row dictionaries and sent as run parameter "0" of an
    /// UpdateList query, together with the resolved columns. The query's response becomes
    /// ExecuteResult directly, not wrapped in a total/records object as in GetData and InsertData.
    /// </summary>
    private static async Task UpdateData(string param,
        DataModelTaskResultReply result, TableOperationBase tableOperation, TableDataModel tableDataMode,
        List<DataModelColumn> columns, CancellationToken token)
    {
        result.ExecuteResult = await tableOperation.RunQueryAsync(new TableOperationParam
        {
            TableName = tableDataMode.TableName,
            OptType = TableOperationType.UpdateList,
            Columns = columns,
            RunParams = new Dictionary<string, object>
            {
                {
                    "0",
                    param.DeserializeObject<IList<Dictionary<string, object>>>()
                }
            }
        }, token);
        result.ResultStatus = GetTaskResultStatus.Done;
    }

    /// <summary>
    /// Deletes rows in a model's table or a named table, resolving columns as GetData does and
    /// passing the raw Keys string onward.
    /// </summary>
    public override async Task<ActionReply> DeleteData(DeleteDataReq request, ServerCallContext context)
    {
        var result = RequestHelper.GetNewDataModelTaskResultReply(out var taskId);
        Log.Logger.Debug($"taskId:{taskId}, DataModelApi.DeleteData start, request:{result.SerializeObject()}");

        await TryGetResult(nameof(DeleteData), result, context.CancellationToken, async (token) =>
        {
            if (!string.IsNullOrEmpty(request.DataModelId))
            {
                var model = await _dataModelService.GetAsync(Guid.Parse(request.DataModelId), token);
                var dataConnection = await GetConnection(model.DataConnectionId, token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext).GetTableOperation();
                var columns = (await _dataModelColumnService.QueryAsync(new DataModelColumnQueryDto
                {
                    ModelId = model.Id,
                    Limit = int.MaxValue
                }, token)).List.OrderByDescending(c => c.IsPrimaryKey).ToList();
                await DeleteData(request.Keys, result, tableOperation, model.GetTableDataModel(), columns, token);
            }
            else
            {
                var dataConnection = await GetConnection(Guid.Parse(request.DataConnectionId), token);
                using var connector = dataConnection.GetSqlConnector(_dataCenterContext);
                var tableOperation = new TableOperationFactory(dataConnection, this._dataCenterContext).GetTableOperation();
                var tableModel = new DataModel
                {
                    DataModelType = DataModelType.Table,
                    Properties = new TableDataModel
                    {
                        TableName = request.TableName
                    }.SerializeObject()
                }.GetTableDataModel();
                var columns = (await tableOperation.GetColumnsAsync(tableModel.TableName, token)).Data
                    .Select(c => DataModelExtension.GetDataModelColumn(c, dataConnection.GetSqlConnector(_dataCenterContext)))
                    .ToList();
                await DeleteData(request.Keys, result, tableOperation, tableModel, columns, token);
            }
        });
        return new ActionReply() { TaskId = taskId.ToString() };
    }

    /// <summary>
    /// Unlike UpdateData, the keys string is handed to the DeleteList query without parsing, under
    /// run parameter "0". Its expected format is set by the table operation.
    /// </summary>
    private static async Task DeleteData(string keys,
        DataModelTaskResultReply result, TableOperationBase tableOperation, TableDataModel tableDataMode,
        List<DataModelColumn> columns, CancellationToken token)
    {
        result.ExecuteResult = await tableOperation.RunQueryAsync(new TableOperationParam
        {
            TableName = tableDataMode.TableName,
            OptType = TableOperationType.DeleteList,
            Columns = columns,
            RunParams = new Dictionary<string, object>
            {
                {
                    "0",
                    keys
                }
            }
        }, token);
        result.ResultStatus = GetTaskResultStatus.Done;
    }

    /// <summary>
    /// Every connection lookup in this class goes through here. Reading .Value on a null id throws
    /// InvalidOperationException, which TryGetResult records as Error.
    /// </summary>
    private async Task<DataConnection> GetConnection(Guid? dataConnectionId, CancellationToken token)
    {
        return await _dataConnectionService.GetAsync(dataConnectionId.Value, token);
    }

    /// <summary>
    /// Runs the work with the call's cancellation token and settles the reply. A normal return sets
    /// Done unless the work already set Error, as the not-found and unsupported branches do, and
    /// any exception sets Error with its message. No exception reaches the gRPC caller, so every
    /// public method returns its task id normally, and failures show only in the reply fetched
    /// later.
    /// </summary>
    private async Task TryGetResult(string actionName, DataModelTaskResultReply result, CancellationToken token,
        Func<CancellationToken, Task> task)
    {
        try
        {
            await task(token);
            // Keeps an Error that the work set itself; only otherwise is the status forced to
            // Done, so lambdas that never set a status still finish as Done.
            if (result.ResultStatus != GetTaskResultStatus.Error)
            {
                result.ResultStatus = GetTaskResultStatus.Done;
            }
            Log.Logger.Debug($"taskId:{result.TaskId}, DataModelApi.{actionName} succes, result:{result.SerializeObject()}");
        }
        catch (Exception ex)
        {
            // If cancelling the call makes the work throw, that exception is recorded here the
            // same way, as Error with its message.
            result.ResultMessage = ex.Message;
            result.ResultStatus = GetTaskResultStatus.Error;
            Log.Logger.Warning($"taskId:{result.TaskId}, DataModelApi.{actionName} error: {ex}");
        }
    }
}
