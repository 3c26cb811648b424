// Stand-in for the FDT container: the FDT 1.x sub-topology extension that sets child addresses.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannelSubTopology2
    {
        string SetChildrenAdresses(string dtmDeviceList);
    }
}
