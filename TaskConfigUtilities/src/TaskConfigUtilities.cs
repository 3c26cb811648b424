/*
 * Initialize finds the task configuration for a given object by walking up its parent chain. At
 * each level it takes the object itself if it is a task configuration, else the first direct child
 * that is one. It stops at the first match or once the root is passed. AddTask then creates, under
 * that configuration, a task with one POU call and a millisecond interval. Initialize must run
 * first; if no configuration was found, AddTask throws.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigUtilities
{
    /// <summary>
    /// Adds tasks to a task configuration: the object itself when it is one, else the task
    /// configuration of the nearest parent (the application) that holds one.
    /// </summary>
    [TypeGuid("{2E14C805-0529-4776-A96F-EC7446113CB4}")]
    public class TaskConfigUtilities : ITaskConfigUtilities
    {
        private int _nProjectHandle;
        private Guid _taskConfigGuid;

        public void Initialize(int nProjectHandle, Guid taskConfigGuid)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            _nProjectHandle = nProjectHandle;
            _taskConfigGuid = Guid.Empty;
            // The loop ends on a found guid or an empty parent guid. FirstOrDefault yields
            // Guid.Empty when no child matches, and that keeps the walk going. For example, from a
            // POU inside an application: the POU has no task configuration child, so the walk
            // moves to the application and picks that application's task configuration child.
            for (Guid guid = taskConfigGuid; guid != Guid.Empty && _taskConfigGuid == Guid.Empty; guid = om.GetMetaObjectStub(nProjectHandle, guid).ParentObjectGuid)
            {
                if (IsTaskConfig(om.GetMetaObjectStub(nProjectHandle, guid)))
                    _taskConfigGuid = guid;
                else
                    _taskConfigGuid = om.GetMetaObjectStub(nProjectHandle, guid).SubObjectGuids.FirstOrDefault(g => IsTaskConfig(om.GetMetaObjectStub(nProjectHandle, g)));
            }
        }

        /// <summary>
        /// Compares the TypeGuid attribute of the stub's object type with the task configuration
        /// guid; a type without the attribute yields null and never matches.
        /// </summary>
        private static bool IsTaskConfig(IMetaObjectStub stub) => TypeGuidAttribute.FromType(stub.ObjectType)?.Guid == Guids.TaskConfigObject;

        /// <summary>A task of that name that is there already is left as it is.</summary>
        public void AddTask(string stPouName, string stTaskName, string stComment, int nIntervalMs, bool bWatchdog)
        {
            if (_taskConfigGuid == Guid.Empty)
                throw new InvalidOperationException("The application has no task configuration.");
            IObjectManager om = SystemInstances.ObjectMgr;
            // Names are compared without regard to case among all children of the configuration,
            // so "Main" and "MAIN" count as the same and the call returns without a change.
            if (om.GetMetaObjectStub(_nProjectHandle, _taskConfigGuid).SubObjectGuids.Any(g => string.Equals(om.GetMetaObjectStub(_nProjectHandle, g).Name, stTaskName, StringComparison.OrdinalIgnoreCase)))
                return;
            ITaskObject task = ComponentManager.Singleton.CreateInstance<ITaskObject>(Guids.TaskObject);
            // The interval is stored as text in milliseconds, so 20 becomes "20" with unit "ms".
            task.Interval = nIntervalMs.ToString();
            task.IntervalUnit = "ms";
            // The task creates the POU call itself and then holds it in its own POU list; the
            // comment goes on that call.
            IPouObject pou = task.CreatePOU(stPouName);
            pou.Comment = stComment;
            task.POUs.Add(pou);
            // The task is added under the configuration with a newly generated guid and the given
            // name.
            om.AddObject(_nProjectHandle, _taskConfigGuid, Guid.NewGuid(), task, stTaskName, -1);
        }
    }
}
