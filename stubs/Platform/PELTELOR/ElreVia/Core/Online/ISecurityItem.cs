// Stand-in for the IDE platform: an item of a controller's security profile.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface ISecurityItem
    {
        uint Flags { get; }

        string Name { get; }

        string Description { get; }
    }
}
