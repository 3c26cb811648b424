/*
 * Creates alarm class templates, which are allowed only at the top of a project where there is no
 * parent. The base name comes from the first batch argument, or is "AlarmClass" when there is
 * none.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>"Add object" of an alarm class template at the top of a project: object add "Alarm class template" NAME.</summary>
    [TypeGuid("{5E19D7B4-82C3-4F6A-9B0D-C4A37E61F528}")]
    public class AlarmClassTemplateObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Stays set after a batch Create, so a later plain Create still reports the last batch
        /// name as ObjectBaseName.
        /// </summary>
        private string _stName;

        public string Name => "Alarm class template";

        public string Description => "The template that the alarm classes of its name are made from.";

        public string ObjectBaseName => _stName ?? "AlarmClass";

        public Type ObjectType => typeof(AlarmClassTemplateObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject == null;

        public IObject Create() => new AlarmClassTemplateObject();

        public IObject Create(string[] stBatchArguments)
        {
            // An empty argument array gives null, which turns the base name back to "AlarmClass";
            // any arguments after the first are ignored.
            _stName = stBatchArguments.Length > 0 ? stBatchArguments[0] : null;
            return Create();
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
