// Stand-in for the IDE platform: names the project that is closing.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectClosingEventArgs : EventArgs
    {
        public ProjectClosingEventArgs(int nProjectHandle)
        {
            ProjectHandle = nProjectHandle;
        }

        public int ProjectHandle { get; }
    }
}
