// Stand-in for the IDE platform: the online side of a device object of the project.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice
    {
        /// <summary>Whether the device's connection is open.</summary>
        bool IsConnected { get; }

        /// <summary>Raised after the device's connection has been opened.</summary>
        event AfterDeviceLoginEventHandler AfterDeviceLogin;
    }
}
