// Stand-in for the FDT container: the FDT 1.x channel parameter interface.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannel
    {
        string GetChannelParameters(string parameterPath, string protocolId);
        string GetChannelPath();
        bool SetChannelParameters(string parameterPath, string protocolId, string XmlDocument);
    }
}
