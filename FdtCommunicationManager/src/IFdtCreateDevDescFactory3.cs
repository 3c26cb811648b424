using System;
using System.Xml;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// Device description factory that also checks a DTM's protocols and reads its bus address.
    /// </summary>
    public interface IFdtCreateDevDescFactory3 : IFdtCreateDevDescFactory
    {
        bool IsPrimaryFactory { get; }

        FdtProtocolSupport CheckRequiredProtocols(object info);

        string GetCurrentBusAddressFromDeviceObject(int nProjectHandle, Guid objectGuid);

        string ParseBusAddressFromParameterXml(XmlDocument dtmParameterXml);
    }
}
