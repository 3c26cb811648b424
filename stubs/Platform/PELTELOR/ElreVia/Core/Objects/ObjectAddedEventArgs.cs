// Stand-in for the IDE platform: the arguments of ObjectAdded; a pasted object names what it was
// pasted from (the stand-in adds objects only anew: null).
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectAddedEventArgs : ObjectEventArgs
    {
        public ObjectAddedEventArgs(int nProjectHandle, Guid objectGuid, int nIndex)
            : base(nProjectHandle, objectGuid, nIndex)
        {
        }

        public IMetaObject PastedObject { get; set; }
    }
}
