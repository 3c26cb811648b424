/*
 * Creates alarm groups below an alarm configuration, naming them from the first batch argument or
 * "AlarmGroup". Once the group exists in the project, ObjectCreated adds a text list below it, and
 * AlarmGroupObject.TextList later finds that list.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextList;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>"Add object" of an alarm group (below an alarm configuration); the group gets its message text list below it.</summary>
    [TypeGuid("{060F8799-F661-4043-8D59-FE05CD42AB6A}")]
    public class AlarmGroupObjectFactory : IObjectFactory
    {
        private string _stName;

        public string Name => "Alarm group";

        public string Description => "A group of alarms with their messages.";

        public string ObjectBaseName => _stName ?? "AlarmGroup";

        public Type ObjectType => typeof(AlarmGroupObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject is IAlarmConfigurationObject;

        public IObject Create() => new AlarmGroupObject();

        public IObject Create(string[] stBatchArguments)
        {
            _stName = stBatchArguments.Length > 0 ? stBatchArguments[0] : null;
            return Create();
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
            // Uses the stored name of the new group, so a group named "Pumps" gets a list called
            // "Pumps_Messages".
            string stGroup = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guidObject).Name;
            // Adds the text list under a fresh guid, with the new group as its parent.
            SystemInstances.ObjectMgr.AddObject(nProjectHandle, guidObject, Guid.NewGuid(), new TextListObject(), stGroup + "_Messages", -1);
        }
    }
}
