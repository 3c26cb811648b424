// Stand-in for the IDE platform: handles that a project was saved.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void ProjectSavedEventHandler(object sender, ProjectSavedEventArgs e);
}
