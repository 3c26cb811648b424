// Stand-in for the FDT container (outside code, no package serves it): the FDT 1.x channel collection interface of a DTM.
namespace Jigfdt.Fdt100
{
    public interface IDtmChannel
    {
        IFdtChannelCollection GetChannels();
    }
}
