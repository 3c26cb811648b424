// Stand-in for the IDE platform: a driver through which a gateway is reached (named by the device
// communication editor's gateway selectors).
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IGatewayDriver
    {
        System.Guid DriverGuid { get; }

        /// <summary>New connection parameters of this driver, with its defaults.</summary>
        IGatewayParams CreateParams();
    }
}
