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

        /// <summary>Opens a project file: an XML archive of a dictionary from object name (or
        /// "NAME|{GUID}") to object, whose objects are added at the project's top; or a compiled library, a zip of the objects
        /// ("GUID.meta" with name and parent, "GUID.object") and auxiliaries ("NAME.auxiliary").
        /// The project is named after the file.</summary>
        IProject OpenProject(string stPath, Guid[] attributes);

        event PrimaryProjectSwitchedEventHandler PrimaryProjectSwitched;

        /// <summary>Told before PrimaryProjectSwitched, with the same projects.</summary>
        event PrimaryProjectSwitchedEventHandler BeforePrimaryProjectSwitched;

        /// <summary>Creates a project from a project source (its objects at the top).</summary>
        IProject CreateProject(string stLocation, string stName, string stProfileName, Components.Profile profile, Objects.IProjectSource importFrom, Guid[] attributes);

        /// <summary>Opens a project of another format through the project converter of that factory.</summary>
        IProject ImportProject(string stPath, string stTargetPath, Guid converterFactoryGuid, Guid[] attributes);
        /// <summary>Raised after the handlers of PrimaryProjectSwitched ran.</summary>
        event PrimaryProjectSwitchedEventHandler AfterPrimaryProjectSwitched;
    }
}
