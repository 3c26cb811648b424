// Stand-in for the IDE platform: names an object whose change a listener may refuse.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectCancelEventArgs : ObjectEventArgs
    {
        public ObjectCancelEventArgs(int nProjectHandle, Guid objectGuid, int nIndex)
            : base(nProjectHandle, objectGuid, nIndex)
        {
        }

        /// <summary>The reason a listener refused the change; null while none did.</summary>
        public Exception Exception { get; private set; }

        public void Cancel(Exception exception)
        {
            Exception = exception;
        }
    }
}
