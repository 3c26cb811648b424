// Stand-in for the IDE platform: names the project that is saving.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ProjectSavingEventArgs : EventArgs
    {
        public ProjectSavingEventArgs(int nProjectHandle)
        {
            ProjectHandle = nProjectHandle;
        }

        public int ProjectHandle { get; }
    }
}
