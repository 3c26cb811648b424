using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A module instance in the project, below the application whose code it becomes part of.</summary>
    [TypeGuid("{B7D2E9A4-3C61-4F08-9E5A-7D14C2B8F036}")]
    [StorageVersion("3.5.3.0")]
    public class ModuleInstanceObject : GenericObject2, IModuleInstanceObject
    {
        [DefaultSerialization("Module")]
        [StorageVersion("3.5.3.0")]
        private string m_stModule;

        public ModuleInstanceObject()
        {
        }

        public ModuleInstanceObject(string stModule)
        {
            m_stModule = stModule;
        }

        /// <summary>The instance is the object: its Guid.</summary>
        public Guid InstanceGuid => MetaObject?.ObjectGuid ?? Guid.Empty;

        /// <summary>The instance is declared under the object's name.</summary>
        public string InstanceName => MetaObject?.Name;

        public string ModuleName => m_stModule;
    }
}
