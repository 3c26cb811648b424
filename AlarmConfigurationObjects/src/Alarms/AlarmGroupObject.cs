/*
 * Holds the alarms of a group, the guid of the storage they are recorded in, and a lookup of the
 * group's text list among its sub-objects in the project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.TextList;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{E2C84F17-6B3A-4A59-8D21-F05B9C6E3A74}")]
    public class AlarmGroupObject : AlarmObject, IAlarmGroupObject
    {
        private readonly List<IAlarm> _alarms = new List<IAlarm>();

        /// <summary>The storage the alarms are recorded in.</summary>
        private Guid _gdStorage;

        public IAlarm[] Alarms => _alarms.ToArray();

        public void AddAlarm(IAlarm alarm)
        {
            _alarms.Add(alarm);
        }

        public void RemoveAlarm(IAlarm alarm)
        {
            _alarms.Remove(alarm);
        }

        /// <summary>
        /// Reads each sub-object through the object manager and returns the first one that is a
        /// text list; it gives null when there is no such object or the group has no meta object
        /// yet.
        /// </summary>
        public ITextListObject TextList => MetaObject == null ? null : MetaObject.SubObjectGuids
            .Select(gd => SystemInstances.ObjectMgr.GetObjectToRead(MetaObject.ProjectHandle, gd).Object).OfType<ITextListObject>().FirstOrDefault();

        public void SetAlarmStorage(IAlarmStorageObject storage)
        {
            // A null storage, or a storage without a meta object, resets the link to Guid.Empty.
            _gdStorage = storage?.MetaObject?.ObjectGuid ?? Guid.Empty;
        }
    }
}
