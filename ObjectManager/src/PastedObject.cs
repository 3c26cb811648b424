/*
 * Holds what a paste produced for one object, unchanged after construction: its new guid and, when
 * given, the copied object's old guid, the name it got and the object itself. Values that are left
 * out stay Guid.Empty or null.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ObjectManager
{
    /// <summary>An object that a paste operation added to a project.</summary>
    class PastedObject : IPastedObject
    {
        public PastedObject(Guid objectGuid, Guid oldObjectGuid = default(Guid), string stName = null, IObject obj = null)
        {
            ObjectGuid = objectGuid;
            OldObjectGuid = oldObjectGuid;
            Name = stName;
            Object = obj;
        }

        public Guid ObjectGuid { get; }

        public Guid OldObjectGuid { get; }

        public string Name { get; }

        public IObject Object { get; }
    }
}
