/*
 * Keeps a module instance as a project object whose instance identity is the object's own Guid and
 * name; only the module's name is serialized. Parent climbs the object tree to the nearest
 * enclosing module instance. Slots gathers the module instances directly below it into one slot,
 * each with outer ownership. Both read the tree through the object manager on every access, so
 * they follow the current project and give nothing when the object has no meta object.
 */
using System;
using System.Linq;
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
        /// <summary>
        /// The module name is the only field stored with the object, under the key "Module".
        /// </summary>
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

        /// <summary>The nearest module instance above the object.</summary>
        public IModuleInstance Parent
        {
            get
            {
                IObjectManager om = SystemInstances.ObjectMgr;
                // The walk starts at the parent, not at the object itself, so an instance never
                // returns itself; without a meta object the loop does not run and the result is
                // null.
                for (Guid gd = MetaObject == null ? Guid.Empty : om.GetMetaObjectStub(MetaObject.ProjectHandle, MetaObject.ObjectGuid).ParentObjectGuid; gd != Guid.Empty; gd = om.GetMetaObjectStub(MetaObject.ProjectHandle, gd).ParentObjectGuid)
                {
                    IModuleInstance mi = om.GetObjectToRead(MetaObject.ProjectHandle, gd).Object as IModuleInstance;
                    if (mi != null)
                        return mi;
                }
                return null;
            }
        }

        /// <summary>One slot holding the module instances below the object, which it owns.</summary>
        public System.Collections.Generic.IEnumerable<ISlot> Slots
        {
            get
            {
                if (MetaObject == null)
                    yield break;
                IObjectManager om = SystemInstances.ObjectMgr;
                // Only direct children are looked at, children that are not module instances are
                // left out, and the list is built once per enumeration.
                yield return new Slot(om.GetMetaObjectStub(MetaObject.ProjectHandle, MetaObject.ObjectGuid).SubObjectGuids
                    .Select(gd => om.GetObjectToRead(MetaObject.ProjectHandle, gd).Object).OfType<IModuleInstance>().ToList());
            }
        }

        private class Slot : ISlot
        {
            private readonly System.Collections.Generic.List<IModuleInstance> _modules;

            public Slot(System.Collections.Generic.List<IModuleInstance> modules)
            {
                _modules = modules;
            }

            /// <summary>
            /// A new Connection is made for each module every time Modules is enumerated.
            /// </summary>
            public System.Collections.Generic.IEnumerable<ISlotConnection> Modules => _modules.Select(mi => new Connection(mi));
        }

        private class Connection : ISlotConnection
        {
            public Connection(IModuleInstance target)
            {
                Target = target;
            }

            public ESlotOwnership Ownership => ESlotOwnership.Outer;

            public IModuleInstance Target { get; }
        }
    }
}
