// Stand-in for the IDE platform: an object manager that tells when a project has been loaded.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectManager6 : IObjectManager
    {
        event ProjectLoadFinishedEventHandler ProjectLoadFinished;
    }
}
