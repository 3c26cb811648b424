/*
 * An alarm storage tied to one database file name, set at construction;
 * DatabaseFileAlarmStorageTemplateObject creates these.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{C81E4A56-3B92-4D07-A6F3-9D25B0E7C148}")]
    public class AlarmStorageObject : AlarmObject, IAlarmStorageObject
    {
        public AlarmStorageObject(string stDatabaseFile)
        {
            DatabaseFile = stDatabaseFile;
        }

        public string DatabaseFile { get; }
    }
}
