// Stand-in for the IDE platform: the open projects; the first one created is the primary project.
using System;

namespace PELTELOR.ElreVia.Core
{
    public interface IProjects
    {
        IProject PrimaryProject { get; }

        IProject[] Projects { get; }

        IProject GetProjectByHandle(int nHandle);

        IProject CreateProject(string stLocation, string stName, Guid[] attributes);
    }
}
