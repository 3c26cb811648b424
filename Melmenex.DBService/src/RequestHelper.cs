/*
 * Tracks the progress of background connection and data model tasks in two process-wide concurrent
 * dictionaries keyed by task id. Each GetNew call creates a reply marked Processing, stores it and
 * returns that same object. The caller can then update the reply in place, and later lookups by
 * the string id see those changes.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Melmenex.DBService
{
    public class RequestHelper
    {
        public RequestHelper()
        {

        }

        /// <summary>
        /// The dictionaries are static, so every RequestHelper instance and every request in the
        /// process share these entries.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, DataConnectionTaskResultReply> _dataConnectionTaskDictionary = new();
        private static readonly ConcurrentDictionary<Guid, DataModelTaskResultReply> _dataModelTaskDictionary = new();

        public static DataConnectionTaskResultReply GetNewDataConnectionTaskResultReply(out Guid taskId)
        {
            taskId = Guid.NewGuid();
            var reply = new DataConnectionTaskResultReply() { ResultStatus = GetTaskResultStatus.Processing, TaskId = taskId.ToString() };
            _dataConnectionTaskDictionary.TryAdd(taskId, reply);
            return reply;
        }

        public static Task<DataConnectionTaskResultReply> GetDataConnectionTaskResultReply(string taksId)
        {
            // Guid.Parse throws FormatException for a malformed id before any lookup happens.
            var guid = Guid.Parse(taksId);
            _dataConnectionTaskDictionary.TryGetValue(guid, out DataConnectionTaskResultReply result);
            // An unknown id gets a new Error reply that is not stored, so repeated polls for it
            // keep returning fresh error objects.
            result ??= new DataConnectionTaskResultReply() { ResultStatus = GetTaskResultStatus.Error, ResultMessage = "taskId not exist" };
            return Task.FromResult(result);
        }

        public static DataModelTaskResultReply GetNewDataModelTaskResultReply(out Guid taskId)
        {
            taskId = Guid.NewGuid();
            var reply = new DataModelTaskResultReply() { ResultStatus = GetTaskResultStatus.Processing, TaskId = taskId.ToString() };
            _dataModelTaskDictionary.TryAdd(taskId, reply);
            return reply;
        }

        public static Task<DataModelTaskResultReply> GetDataModelTaskResultReply(string taksId)
        {
            var guid = Guid.Parse(taksId);
            _dataModelTaskDictionary.TryGetValue(guid, out DataModelTaskResultReply result);
            result ??= new DataModelTaskResultReply() { ResultStatus = GetTaskResultStatus.Error, ResultMessage = "taskId not exist" };
            return Task.FromResult(result);
        }
    }
}
