// Stand-in for the FDT container (outside code, no package serves it): the process channels of a DTM.
namespace OEMFDTContainer.Runtime
{
    public interface IProcessChannelProxyList : System.Collections.Generic.IEnumerable<IProcessChannelProxy>
    {
    }
}
