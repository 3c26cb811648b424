// Stand-in for the IDE platform: tells that a project has been loaded.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectLoadFinishedEventArgs : EventArgs
    {
        public ProjectLoadFinishedEventArgs(int nProjectHandle)
        {
            ProjectHandle = nProjectHandle;
        }

        public int ProjectHandle { get; private set; }
    }
}
