/*
 * Serves gRPC calls that read, list, create, replace, delete, browse and test stored data
 * connections. Each call except GetTaskResult asks RequestHelper for a fresh
 * DataConnectionTaskResultReply and its task id. It runs its work through TryGetResult, which
 * fills that reply in place, and answers only with the task id. Callers then fetch the filled
 * reply by passing that id to GetTaskResult. The work is awaited before the ActionReply is sent,
 * so the reply is already final when the id reaches the client. Failures never surface as gRPC
 * errors; they are recorded on the reply as Error with the exception message.
 */
using AutoMapper;
using Grpc.Core;
using Serilog;
using Melmenex.Framework.Dto;
using Melmenex.Framework.Extensions;
using Melmenex.Utilities;
using static Melmenex.DBService.DataConnectionServiceApi;

namespace Melmenex.DBService {
    public class DataConnectionApi : DataConnectionServiceApiBase {
        private readonly IDataConnectionService _dataConnectionService;
        /// <summary>
        /// Used only by Navigate.
        /// </summary>
        private readonly IDataModelService _dtaModelService;
        /// <summary>
        /// Handed to DataConnectionExtension.GetConnection in Test to build a live connection.
        /// </summary>
        private readonly DataCenterContext _dataCenterContext;
        private readonly IMapper _mapper;

        public DataConnectionApi(IDataConnectionService dataConnectionService, DataCenterContext dataCenterContext, IDataModelService dtaModelService, IMapper mapper) {
            _dataConnectionService = dataConnectionService;
            _dataCenterContext = dataCenterContext;
            _dtaModelService = dtaModelService;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns whatever RequestHelper holds for the task id; it does no work of its own and
        /// does not check the id here.
        /// </summary>
        public override async Task<DataConnectionTaskResultReply> GetTaskResult(GetTaskResultReq request, ServerCallContext context) {
            return await RequestHelper.GetDataConnectionTaskResultReply(request.TaskId);
        }

        public override async Task<ActionReply> Get(GetReq request, ServerCallContext context) {
            // taskId names the reply that GetTaskResult will later return; the lambda below
            // mutates this same reply object.
            var result = RequestHelper.GetNewDataConnectionTaskResultReply(out var taskId);
            Log.Debug($"taskId:{taskId}, DataConnectionApi.Get start, request:{result.SerializeObject()}");
            await TryGetResult("Get", result, context.CancellationToken, async (token) => {
                // A malformed Id makes Guid.Parse throw; TryGetResult turns that into an Error
                // status carrying the parse message rather than a failed call.
                var dataConnection = await GetConnectionDto(Guid.Parse(request.Id), token);
                // A null lookup is reported as not found with Error, and TryGetResult leaves Error
                // in place because it only upgrades non-Error statuses to Done.
                if (dataConnection != null) {
                    result.Result = dataConnection;
                    result.ResultStatus = GetTaskResultStatus.Done;
                } else {
                    result.ResultMessage = "not found";
                    result.ResultStatus = GetTaskResultStatus.Error;
                }
            });
            return new ActionReply { TaskId = taskId.ToString() };
        }

        public override async Task<ActionReply> Query(ConnectionListQueryReq request, ServerCallContext context) {
            var result = RequestHelper.GetNewDataConnectionTaskResultReply(out var taskId);
            Log.Debug($"taskId:{taskId}, DataConnectionApi.Query start, request:{result.SerializeObject()}");
            await TryGetResult("Query", result, context.CancellationToken, async (token) => {
                // Type is passed only when the request sets it, so an absent Type means no type
                // filter instead of the enum's zero value. A PageSize of zero or less falls back
                // to 20; for example, PageSize 0 with PageIndex 2 asks for page 2 with 20 rows per
                // page.
                var dataConnection = await _dataConnectionService.QueryAsync(new() {
                    NameLike = request.NameLike,
                    Name = request.Name,
                    Type = request.HasType ? request.Type : null,
                    PageIndex = request.PageIndex,
                    PageSize = request.PageSize > 0 ? request.PageSize : 20
                }, token);
                // TotalCount takes the service's Count, while Results holds just the mapped rows
                // of List. ResultStatus is left for TryGetResult to set to Done.
                result.TotalCount = dataConnection.Count;
                result.Results.Add(dataConnection.List.Select(q => _mapper.Map<DataConnectionDto>(q)).ToArray());
            });
            return new ActionReply { TaskId = taskId.ToString() };
        }

        public override async Task<ActionReply> Insert(ConnectionAddReq request, ServerCallContext context) {
            var result = RequestHelper.GetNewDataConnectionTaskResultReply(out var taskId);
            Log.Debug($"taskId:{taskId}, DataConnectionApi.Insert start, request:{result.SerializeObject()}");
            await TryGetResult("Insert", result, context.CancellationToken, async (token) => {
                // The Properties JSON text is stored both as given and deserialized into a
                // dictionary, so invalid JSON throws here and ends as an Error reply. The enum
                // Type is stored as its int value.
                var dataConnection = await _dataConnectionService.InsertAsync(new() {
                    Name = request.Name,
                    Type = (int)request.Type,
                    ConnectionProperties = request.Properties.DeserializeObject<Dictionary<string, object>>(),
                    Properties = request.Properties,
                    Description = request.Description
                }, token);
                if (dataConnection != null) {
                    result.Result = _mapper.Map<DataConnectionDto>(dataConnection);
                    result.ResultStatus = GetTaskResultStatus.Done;
                } else {
                    result.ResultMessage = "not found";
                    result.ResultStatus = GetTaskResultStatus.Error;
                }
            });
            return new ActionReply { TaskId = taskId.ToString() };
        }

        public override async Task<ActionReply> Update(ConnectionUpdateReq request, ServerCallContext context) {
            var result = RequestHelper.GetNewDataConnectionTaskResultReply(out var taskId);
            Log.Debug($"taskId:{taskId}, DataConnectionApi.Update start, request:{result.SerializeObject()}");
            await TryGetResult("Update", result, context.CancellationToken, async (token) => {
                // Replaces the record with the given Id; unlike Insert, no Type is taken from the
                // request. A null return is reported as not found.
                var dataConnection = await _dataConnectionService.ReplaceAsync(new() {
                    Id = Guid.Parse(request.Id),
                    Name = request.Name,
                    Properties = request.Properties,
                    ConnectionProperties = request.Properties.DeserializeObject<Dictionary<string, object>>(),
                    Description = request.Description
                }, token);
                if (dataConnection != null) {
                    result.Result = _mapper.Map<DataConnectionDto>(dataConnection);
                    result.ResultStatus = GetTaskResultStatus.Done;
                } else {
                    result.ResultMessage = "not found";
                    result.ResultStatus = GetTaskResultStatus.Error;
                }
            });
            return new ActionReply { TaskId = taskId.ToString() };
        }

        public override async Task<ActionReply> Delete(DeleteReq request, ServerCallContext context) {
            var result = RequestHelper.GetNewDataConnectionTaskResultReply(out var taskId);
            Log.Debug($"taskId:{taskId}, DataConnectionApi.Delete start, request:{result.SerializeObject()}");
            await TryGetResult("Delete", result, context.CancellationToken, async (token) => {
                // Sets no status itself. If the delete returns without throwing, TryGetResult
                // marks the reply Done, and no result or message is attached.
                await _dataConnectionService.DeleteDataConnectionAsync(Guid.Parse(request.Id), token);
            });
            return new ActionReply { TaskId = taskId.ToString() };
        }

        public override async Task<ActionReply> Navigate(ConnectionNavigateReq request, ServerCallContext context) {
            var result = RequestHelper.GetNewDataConnectionTaskResultReply(out var taskId);
            Log.Debug($"taskId:{taskId}, DataConnectionApi.Navigate start, request:{result.SerializeObject()}");
            await TryGetResult("Navigate", result, context.CancellationToken, async (token) => {
                // ItemPath and the deserialized Properties go to the data model service for the
                // connection with this Id, and its answer is stored in ExecuteResult as is.
                result.ExecuteResult = await _dtaModelService.NavigateAsync(Guid.Parse(request.Id), new DataConnectionNavigateRequest {
                    ItemPath = request.ItemPath,
                    Properties = request.Properties.DeserializeObject<IDictionary<string, object>>()
                }, token);
            });
            return new ActionReply { TaskId = taskId.ToString() };
        }

        public override async Task<ActionReply> Test(ConnectionTestReq request, ServerCallContext context) {
            var result = RequestHelper.GetNewDataConnectionTaskResultReply(out var taskId);
            Log.Debug($"taskId:{taskId}, DataConnectionApi.Test start, request:{result.SerializeObject()}");
            await TryGetResult("Test", result, context.CancellationToken, async (token) => {
                // With an Id, the stored connection is tested. Without one, a temporary connection
                // is built from the request's Type and Properties alone, so an unsaved
                // configuration can be checked.
                var dataConnection = !request.Id.IsNullOrEmpty()
                    ? await GetConnection(Guid.Parse(request.Id), token)
                    : new() {
                        Type = (int)request.Type,
                        Properties = request.Properties
                    };
                // using var disposes the live connection when the lambda ends, whether the test
                // succeeds or throws.
                using var connection = DataConnectionExtension.GetConnection(dataConnection, _dataCenterContext);
                result.ExecuteResult = await connection.TestConnectionAsync(token);
            });
            return new ActionReply { TaskId = taskId.ToString() };
        }

        /// <summary>
        /// Loads a record and maps it to the DTO that Get sends back; Get treats a null from here
        /// as not found.
        /// </summary>
        private async Task<DataConnectionDto?> GetConnectionDto(Guid dataConnectionId, CancellationToken token) {
            var dataConnection = await _dataConnectionService.GetAsync(dataConnectionId, token);
            return _mapper.ObjectMapTo<DataConnection, DataConnectionDto>(dataConnection);
        }

        /// <summary>
        /// Returns the stored entity unmapped, because Test needs the entity to open a live
        /// connection.
        /// </summary>
        private async Task<DataConnection?> GetConnection(Guid dataConnectionId, CancellationToken token) {
            return await _dataConnectionService.GetAsync(dataConnectionId, token);
        }

        /// <summary>
        /// Wraps every action: it runs the action with the call's cancellation token, then sets
        /// Done unless the action already chose Error, so an action only needs to set a status for
        /// failures. Any exception, including cancellation, is caught, its message is copied to the
        /// reply and the status is forced to Error, so nothing propagates to the gRPC caller.
        /// </summary>
        private async Task TryGetResult(string actionName, DataConnectionTaskResultReply result, CancellationToken token, Func<CancellationToken, Task> task) {
            try {
                await task.Invoke(token);
                if (result.ResultStatus != GetTaskResultStatus.Error) {
                    result.ResultStatus = GetTaskResultStatus.Done;
                }
                Log.Debug($"taskId:{result.TaskId}, DataConnectionApi.{actionName} succes, result:{result.SerializeObject()}");
            } catch (Exception ex) {
                result.ResultMessage = ex.Message;
                result.ResultStatus = GetTaskResultStatus.Error;
                Log.Warning($"taskId:{result.TaskId}, DataConnectionApi.{actionName} error: {ex}");
            }
        }
    }
}
