using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>A template (at the top of a project) of an alarm storage in a database file.</summary>
    public interface IDatabaseFileAlarmStorageTemplateObject : IObject
    {
        IAlarmStorageObject CreateAlarmStorage();
    }
}
