// Stand-in for the IDE platform: the identity of a controller (target type, id and version).
namespace PELTELOR.ElreVia.Core.DeviceObject
{
    public interface ITargetIdent
    {
        long Type { get; }

        long Id { get; }

        long Version { get; }
    }
}
