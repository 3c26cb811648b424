// Stand-in for the IDE platform: a gateway through which the online layer reaches controllers (named
// by the device communication editor's gateway selectors).
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IGateway
    {
        string Name { get; }

        /// <summary>The name of the driver through which the gateway is reached (for example "TCP/IP").</summary>
        string DriverName { get; }
    }
}
