// Stand-in for the IDE platform: the handler of the project loaded event.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void ProjectLoadFinishedEventHandler(object sender, ProjectLoadFinishedEventArgs e);
}
