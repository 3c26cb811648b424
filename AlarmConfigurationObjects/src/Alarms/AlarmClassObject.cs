/*
 * Keeps an alarm class's notification actions in the order they were added. Callers add actions,
 * or remove one by its position, and readers get a snapshot array of the list.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{7D5A3C28-F914-4E6B-A0C7-58B2E9D41F63}")]
    public class AlarmClassObject : AlarmObject, IAlarmClassObject
    {
        private readonly List<IAlarmNotificationAction> _actions = new List<IAlarmNotificationAction>();

        /// <summary>
        /// ToArray builds a new array on every read, so changing the returned array leaves the list
        /// as it was.
        /// </summary>
        public IAlarmNotificationAction[] NotificationActions => _actions.ToArray();

        public void AddNotificationAction(IAlarmNotificationAction action)
        {
            _actions.Add(action);
        }

        public void RemoveNotificationActionAt(int nIndex)
        {
            // An nIndex outside 0..Count-1 makes List.RemoveAt throw ArgumentOutOfRangeException;
            // each later action moves down one place.
            _actions.RemoveAt(nIndex);
        }
    }
}
