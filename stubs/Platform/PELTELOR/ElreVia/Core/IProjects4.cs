// Stand-in for the IDE platform: the open projects, opening a project file as a wizard does.
using System;

namespace PELTELOR.ElreVia.Core
{
    public interface IProjects4 : IProjects
    {
        /// <summary>Opens the project file as OpenProject(stPath, attributes) does; the stand-in asks the user nothing, whatever bInteractive says.</summary>
        IProject OpenProject(string stPath, bool bInteractive, Guid[] attributes);
    }
}
