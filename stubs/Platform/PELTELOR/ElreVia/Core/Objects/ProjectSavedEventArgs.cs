// Stand-in for the IDE platform: names the project that was saved.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectSavedEventArgs : EventArgs
    {
        public ProjectSavedEventArgs(int nProjectHandle)
        {
            ProjectHandle = nProjectHandle;
        }

        public int ProjectHandle { get; }
    }
}
