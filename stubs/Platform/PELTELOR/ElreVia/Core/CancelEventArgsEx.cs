// Stand-in for the IDE platform: an event that its handlers may cancel with the exception that says why.
using System;

namespace PELTELOR.ElreVia.Core
{
    public class CancelEventArgsEx : EventArgs
    {
        public Exception Exception { get; private set; }

        public void Cancel(Exception ex)
        {
            Exception = ex;
        }
    }
}
