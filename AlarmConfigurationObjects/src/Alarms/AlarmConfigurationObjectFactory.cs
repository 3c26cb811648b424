/*
 * Creates the alarm configuration of an application and allows it only directly below an
 * application object. Batch arguments are ignored, so the base name is always "Alarm
 * Configuration".
 */
using System;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>"Add object" of the alarm configuration of an application.</summary>
    [TypeGuid("{9648A4D4-B4EA-4911-BF8B-CB330FFEE21B}")]
    public class AlarmConfigurationObjectFactory : IObjectFactory
    {
        public string Name => "Alarm configuration";

        public string Description => "The alarm classes, groups and storage of an application.";

        public string ObjectBaseName => "Alarm Configuration";

        public Type ObjectType => typeof(AlarmConfigurationObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject is IApplicationObject;

        public IObject Create() => new AlarmConfigurationObject();

        /// <summary>
        /// A name given as a batch argument has no effect here, unlike in the other alarm
        /// factories.
        /// </summary>
        public IObject Create(string[] stBatchArguments) => Create();

        /// <summary>
        /// Nothing is added below a new configuration.
        /// </summary>
        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
