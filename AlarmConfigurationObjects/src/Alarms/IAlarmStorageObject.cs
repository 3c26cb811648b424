using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Where the alarms of the groups that name it are recorded.</summary>
    public interface IAlarmStorageObject : IObject
    {
        string DatabaseFile { get; }
    }
}
