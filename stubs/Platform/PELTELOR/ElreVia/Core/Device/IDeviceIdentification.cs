// Stand-in for the IDE platform: what identifies a device description: its category type, id and version.
namespace PELTELOR.ElreVia.Core.Device
{
    public interface IDeviceIdentification
    {
        int Type { get; }

        string Id { get; }

        string Version { get; }
    }
}
