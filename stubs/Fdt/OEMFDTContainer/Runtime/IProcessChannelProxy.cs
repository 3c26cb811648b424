// Stand-in for the FDT container (outside code, no package serves it): a process channel of a DTM.
namespace OEMFDTContainer.Runtime
{
    public interface IProcessChannelProxy
    {
        string ChannelID { get; }

        string GetFDTXmlParameters(string protocolID);

        void SetFDTXMLParameters(string protocolID, string xml);
    }
}
