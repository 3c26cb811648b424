/*
 * Creates alarm storage templates at the top of a project. The base name comes from the first
 * batch argument and the file name from the second.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>"Add object" of an alarm storage template at the top of a project: object add "Alarm storage template" NAME [FILE].</summary>
    [TypeGuid("{0B84E6D3-A271-4F95-8C3E-7A5D19F2B604}")]
    public class DatabaseFileAlarmStorageTemplateObjectFactory : IObjectFactory
    {
        private string _stName;

        public string Name => "Alarm storage template";

        public string Description => "The template of the database file that alarms are recorded in.";

        public string ObjectBaseName => _stName ?? "AlarmStorage";

        public Type ObjectType => typeof(DatabaseFileAlarmStorageTemplateObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject == null;

        /// <summary>
        /// Without batch arguments, the file name is always "Alarms.db".
        /// </summary>
        public IObject Create() => new DatabaseFileAlarmStorageTemplateObject("Alarms.db");

        public IObject Create(string[] stBatchArguments)
        {
            // The name is kept for later reads of ObjectBaseName, as in the other factories.
            _stName = stBatchArguments.Length > 0 ? stBatchArguments[0] : null;
            // A second argument is taken as the file name as it stands; otherwise the name gets
            // ".db" added. For example, ["Line1"] gives "Line1.db", ["Line1", "x.db"] gives
            // "x.db", and [] gives "Alarms.db".
            return new DatabaseFileAlarmStorageTemplateObject(stBatchArguments.Length > 1 ? stBatchArguments[1] : (_stName ?? "Alarms") + ".db");
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
