using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{A3F60B92-1D47-4C8E-B5A9-6E02C7D83F15}")]
    public class AlarmClassTemplateObject : AlarmObject, IAlarmClassTemplateObject
    {
        /// <summary>A new class, which gets its name from the template where it is added.</summary>
        public IAlarmClassObject CreateAlarmClass() => new AlarmClassObject();
    }
}
