using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>A template (at the top of a project) that alarm classes of its name are made from.</summary>
    public interface IAlarmClassTemplateObject : IObject
    {
        IAlarmClassObject CreateAlarmClass();
    }
}
