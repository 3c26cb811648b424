// Stand-in for the IDE platform: handles a change of a project (its active application).
namespace PELTELOR.ElreVia.Core
{
    public delegate void ProjectChangedEventHandler(IProject project);
}
