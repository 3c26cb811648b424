// Stand-in for the IDE platform: tells that an object is about to go (removed), while it can still be read; a listener may refuse it.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectCancelEventArgs : ObjectEventArgs
    {
        public ObjectCancelEventArgs(int nProjectHandle, Guid objectGuid)
            : base(nProjectHandle, objectGuid)
        {
        }

        public ObjectCancelEventArgs(int nProjectHandle, Guid objectGuid, int nIndex)
            : base(nProjectHandle, objectGuid, nIndex)
        {
        }

        /// <summary>The reason a listener refused the change; null while none did.</summary>
        public Exception Exception { get; private set; }

        /// <summary>Refuses the change: the object manager throws the exception.</summary>
        public void Cancel(Exception exception)
        {
            Exception = exception;
        }
    }
}
