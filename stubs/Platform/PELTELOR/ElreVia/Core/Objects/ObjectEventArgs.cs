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

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }
    }
}
