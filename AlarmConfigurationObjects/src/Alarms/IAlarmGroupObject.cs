using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextList;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>A group of alarms, with the text list of their messages and the storage they are recorded in.</summary>
    public interface IAlarmGroupObject : IObject
    {
        IAlarm[] Alarms { get; }

        void AddAlarm(IAlarm alarm);

        void RemoveAlarm(IAlarm alarm);

        /// <summary>The text list below the group that holds a message row per alarm (by the alarm's ID).</summary>
        ITextListObject TextList { get; }

        void SetAlarmStorage(IAlarmStorageObject storage);
    }
}
