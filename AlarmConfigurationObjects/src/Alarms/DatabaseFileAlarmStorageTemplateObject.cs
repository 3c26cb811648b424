/*
 * A template that holds one database file name and makes alarm storages from it. Each
 * CreateAlarmStorage call returns a new storage with the same file name.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{F2A7C935-6E18-4B40-8DD2-1B96E5C3A074}")]
    public class DatabaseFileAlarmStorageTemplateObject : AlarmObject, IDatabaseFileAlarmStorageTemplateObject
    {
        private readonly string _stDatabaseFile;

        public DatabaseFileAlarmStorageTemplateObject(string stDatabaseFile)
        {
            _stDatabaseFile = stDatabaseFile;
        }

        public IAlarmStorageObject CreateAlarmStorage() => new AlarmStorageObject(_stDatabaseFile);
    }
}
