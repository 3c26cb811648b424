/*
 * Holds one alarm's settings as plain strings and references, with no checks. The same GUID, in
 * lower case, is the one APEnvironment binds its AlarmProvider to.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{24DB3D30-991E-4330-9002-3D2815BBA445}")]
    public class Alarm : IAlarm
    {
        public string ID { get; set; }

        public IObservationType ObservationType { get; set; }

        public IAlarmClassObject AlarmClass { get; private set; }

        /// <summary>
        /// The only way to set the class; it is stored unchanged, null included.
        /// </summary>
        public void SetAlarmClass(IAlarmClassObject alarmClass)
        {
            AlarmClass = alarmClass;
        }

        public string LatchVariable1 { get; set; }

        public string LatchVariable2 { get; set; }

        public string Deactivation { get; set; }

        public string MinPendingTime { get; set; }

        public string HigherPrioAlarm { get; set; }
    }
}
