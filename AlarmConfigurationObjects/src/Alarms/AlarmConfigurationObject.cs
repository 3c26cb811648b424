/*
 * An alarm configuration that adds nothing to AlarmObject; alarm group factories accept its type
 * as a parent.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{4B7E2A91-C635-4D18-9F0E-A2D85C7B3E16}")]
    public class AlarmConfigurationObject : AlarmObject, IAlarmConfigurationObject
    {
    }
}
