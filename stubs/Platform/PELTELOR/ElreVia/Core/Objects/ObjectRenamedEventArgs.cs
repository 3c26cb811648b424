// Stand-in for the IDE platform: an object that was given another name.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectRenamedEventArgs : ObjectEventArgs
    {
        public ObjectRenamedEventArgs(int nProjectHandle, Guid objectGuid, string stOldName, string stNewName) : base(nProjectHandle, objectGuid)
        {
            OldName = stOldName;
            NewName = stNewName;
        }

        public ObjectRenamedEventArgs(int nProjectHandle, Guid objectGuid)
            : base(nProjectHandle, objectGuid)
        {
        }

        public string OldName { get; }

        public string NewName { get; }
    }
}
