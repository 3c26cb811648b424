// Stand-in for the IDE platform: handles the change of the primary project (null when there is none).
namespace PELTELOR.ElreVia.Core
{
    public delegate void PrimaryProjectSwitchedEventHandler(IProject oldProject, IProject newProject);
}
