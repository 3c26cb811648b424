/*
 * Creates module instance objects for "Add object" and for the batch command. The batch form takes
 * exactly an instance name and a module name; the instance name is kept in a field that
 * ObjectBaseName then reports for the object made by that call.
 */
using System;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>"Add object" of a module instance: object addbelow APP "Module instance" NAME MODULE.</summary>
    [TypeGuid("{4E8A1C57-D2B9-4F63-A0E7-5C39B1D8F2A4}")]
    public class ModuleInstanceObjectFactory : IObjectFactory
    {
        private string _stName;

        public string Name => "Module instance";

        public string Description => "An instance of a composer module.";

        /// <summary>
        /// Gives "Instance" until a batch call has set a name; after that the last batch name
        /// stays.
        /// </summary>
        public string ObjectBaseName => _stName ?? "Instance";

        public Type ObjectType => typeof(ModuleInstanceObject);

        /// <summary>A module instance lives below an application or another module instance.</summary>
        public bool AcceptsParentObject(IObject parentObject) => parentObject is IApplicationObject || parentObject is IModuleInstanceObject;

        /// <summary>
        /// Without arguments the module name stays null.
        /// </summary>
        public IObject Create() => new ModuleInstanceObject(null);

        public IObject Create(string[] stBatchArguments)
        {
            // For example, the arguments "Inst1" and "Conveyor" give base name "Inst1" and module
            // "Conveyor"; any other count throws before anything is stored.
            if (stBatchArguments.Length != 2)
                throw new ArgumentException("Give the name of the instance and its module.");
            _stName = stBatchArguments[0];
            return new ModuleInstanceObject(stBatchArguments[1]);
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
