using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>The alarm configuration of an application: holds its alarm classes, groups and storage.</summary>
    public interface IAlarmConfigurationObject : IObject
    {
    }
}
