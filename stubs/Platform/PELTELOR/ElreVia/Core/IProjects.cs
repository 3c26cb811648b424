// Stand-in for the IDE platform: the open projects; the first one created is the primary project.
using System;

namespace PELTELOR.ElreVia.Core
{
    public interface IProjects
    {
        IProject PrimaryProject { get; }

        IProject[] Projects { get; }

        IProject GetProjectByHandle(int nHandle);

        IProject CreateProject(string stLocation, string stName, params Guid[] attributes);

        /// <summary>Opens a project file: an XML archive of a dictionary from object name to object,
        /// whose objects are added at the project's top. The project is named after the file.</summary>
        IProject OpenProject(string stPath, Guid[] attributes);

        event PrimaryProjectSwitchedEventHandler PrimaryProjectSwitched;
        /// <summary>Raised after the handlers of PrimaryProjectSwitched ran.</summary>
        event PrimaryProjectSwitchedEventHandler AfterPrimaryProjectSwitched;
    }
}
