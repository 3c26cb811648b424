// Stand-in for the IDE platform: the kind of the gateway's block driver that reaches a controller.
namespace PELTELOR.ElreVia.Core.Online.GwClient
{
    public enum BlockDriverType
    {
        None = 0,
        Udp = 1,
        Serial = 2,
        Tcp = 3,
        Usb = 4
    }
}
