// Stand-in for the IDE platform: names the project that is closed.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectClosedEventArgs : EventArgs
    {
        public ProjectClosedEventArgs(int nProjectHandle)
        {
            ProjectHandle = nProjectHandle;
        }

        public int ProjectHandle { get; }
    }
}
