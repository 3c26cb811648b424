// Stand-in for the FDT container (outside code, no package serves it): the FDT 1.x channels of a DTM.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannelCollection : System.Collections.IEnumerable
    {
        int Count { get; }
    }
}
