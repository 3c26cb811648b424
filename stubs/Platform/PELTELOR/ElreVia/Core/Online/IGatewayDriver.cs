// Stand-in for the IDE platform: a driver through which a gateway is reached (named by the device
// communication editor's gateway selectors).
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IGatewayDriver
    {
    }
}
