using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ObjectManager
{
    /// <summary>An object that a paste operation added to a project.</summary>
    class PastedObject : IPastedObject
    {
        public PastedObject(Guid objectGuid)
        {
            ObjectGuid = objectGuid;
        }

        public Guid ObjectGuid { get; }
    }
}
