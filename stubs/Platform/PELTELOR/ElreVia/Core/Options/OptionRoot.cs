// Stand-in for the IDE platform: the areas of the option storage.
namespace PELTELOR.ElreVia.Core.Options
{
    public enum OptionRoot
    {
        Project,
        ProjectDefaults,
        Machine,
        MachineProject,
        User,
        USER = User,
        UserProject,
        Device
    }
}
