// Stand-in for the IDE platform: a system instance that the component manager tells once every
// system instance of the active profile has been created.
namespace PELTELOR.ElreVia.Core.Components
{
    public interface ISystemInstanceRequiresInitialization
    {
        void OnAllSystemInstancesAvailable();
    }
}
