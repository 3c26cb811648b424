// Stand-in for the IDE platform: names the object that an object-manager event is about.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        /// <summary>With the object's index among its siblings (-1: not known).</summary>
        public ObjectEventArgs(int nProjectHandle, Guid objectGuid, int nIndex)
            : this(nProjectHandle, objectGuid)
        {
            Index = nIndex;
        }

        public int Index { get; } = -1;

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }
    }
}
