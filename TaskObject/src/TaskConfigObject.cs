using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskObject
{
    /// <summary>
    /// The task configuration of an application: its tasks are the objects below it; it keeps the
    /// system events that the application handles, each with the function it calls.
    /// </summary>
    [TypeGuid("{AE1DE277-A207-4a28-9EFB-456C06BD52F3}")]
    public class TaskConfigObject : ITaskConfigObject7
    {
        private List<ISysEvent> _sysEvents = new List<ISysEvent>();

        public IMetaObject MetaObject { get; set; }

        public bool CanRename => true;

        /// <summary>A copy of the list: a change takes effect when the list is set back.</summary>
        public List<ISysEvent> SystemEventList
        {
            get { return _sysEvents.Select(e => (ISysEvent)e.Clone()).ToList(); }
            set { _sysEvents = value.Select(e => (ISysEvent)e.Clone()).ToList(); }
        }

        public bool UseTaskGroups => false;

        public ITargetTaskInfo GetITargetTaskInfo() => TargetTaskInfo.Default;
    }

    /// <summary>What the target allows for tasks. The device descriptions name no task limits, so
    /// every task configuration has these: 16 tasks of any kind, cycle times of 1 ms to 1 h, and the
    /// system events that the runtime raises on start, stop and exception.</summary>
    public class TargetTaskInfo : ITargetTaskInfo10
    {
        public static readonly TargetTaskInfo Default = new TargetTaskInfo();

        public int MaxNumOfTasks => 16;
        public bool SupportInterval => true;
        public bool SupportFreewheeling => true;
        public bool SupportEvent => true;
        public bool SupportExternal => false;
        public bool SupportStatus => true;
        public bool SupportExtendedWatchdog => true;
        public int MaxIntervalTasks => 16;
        public int MaxFreeTasks => 1;
        public int MaxEventTasks => 8;
        public int MaxExternalEvents => 0;
        public int MaxStatusTasks => 8;
        public uint CycleTimeMin => 1000;
        public uint CycleTimeMax => 3600000000;
        public string SystemTick => "1 ms";
        public uint WatchDogTimeMax => int.MaxValue;
        public int MaxWatchDogSensitivity => int.MaxValue;
        public bool TaskGroupsEditable => false;
        public bool MultiCore => false;

        public ICollection<ISysEvent> SystemEventList => new ISysEvent[]
        {
            new SysEvent("AfterStart", "Called after the application started"),
            new SysEvent("BeforeStop", "Called before the application stops"),
            new SysEvent("Exception", "Called when a task raised an exception"),
        };

        public ICollection<string> SystemEventLibraries => new string[0];
    }

    /// <summary>A system event with the function that handles it.</summary>
    public class SysEvent : ISysEvent
    {
        public SysEvent(string stName, string stDescription)
        {
            Eventname = stName;
            Description = stDescription;
            FunctionToCallName = string.Empty;
        }

        public string Eventname { get; }
        public string Description { get; }
        public string FunctionToCallName { get; set; }
        public bool Active { get; set; }
        public short Position { get; set; }
        public string Library => string.Empty;
        public string ParameterStruct => "EVTPARAM_" + Eventname;

        public bool IsEqualEvent(ISysEvent other) => other != null && string.Equals(Eventname, other.Eventname, StringComparison.OrdinalIgnoreCase);

        public string GetEventResultVariable() => Eventname + "_Result";

        public string GetCallCounterVariable() => Eventname + "_CallCount";

        public object Clone() => MemberwiseClone();
    }

    /// <summary>"Add object" for the task configuration: one below an application.</summary>
    [TypeGuid("{D4A1C5E3-7B62-4F09-8E1D-3C6B9A2F5E70}")]
    public class TaskConfigObjectFactory : IObjectFactory
    {
        public string Name => "Task Configuration";

        public string Description => "The tasks of an application and its system events.";

        public string ObjectBaseName => "Task Configuration";

        public Type ObjectType => typeof(TaskConfigObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject is IApplicationObject
            && !parentObject.MetaObject.SubObjectGuids.Any(guid => typeof(ITaskConfigObject).IsAssignableFrom(
                Core.SystemInstances.ObjectMgr.GetMetaObjectStub(parentObject.MetaObject.ProjectHandle, guid).ObjectType));

        public IObject Create() => new TaskConfigObject();

        public IObject Create(string[] stBatchArguments) => new TaskConfigObject();

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
