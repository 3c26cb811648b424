// Stand-in for the FDT container: the FDT 1.x sub-topology interface of a channel.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannelSubTopology
    {
        void OnAddChild(string childsystemTag);
        void OnRemoveChild(string childsystemTag);
        bool ScanRequest(string invokeId);
        bool ValidateAddChild(string childsystemTag);
        bool ValidateRemoveChild(string childsystemTag);
    }
}
