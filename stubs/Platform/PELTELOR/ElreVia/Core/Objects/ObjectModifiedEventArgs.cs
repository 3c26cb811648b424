// Stand-in for the IDE platform: an object whose changed content was stored (SetObject).
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectModifiedEventArgs : ObjectEventArgs
    {
        public ObjectModifiedEventArgs(int nProjectHandle, Guid objectGuid, object hint) : base(nProjectHandle, objectGuid)
        {
            Hint = hint;
        }

        /// <summary>What the caller of SetObject passed along, for example the editor that changed it.</summary>
        public object Hint { get; }
    }
}
