using System;
using System.Collections.Generic;
using System.Xml;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// Plug-in factory that makes device descriptions from the DTMs of one bus category.
    /// </summary>
    public interface IFdtCreateDevDescFactory
    {
        Guid GetBusCategory { get; }

        string GetXmlForSettingNewBusAddress(XmlDocument dtmParameterXml, string stNewBusAddress);

        IDeviceIdentification AddDtmToDeviceRepository(object info, int nDeviceTypeIndex, string stPath);

        bool CreateDeviceParameters(XmlDocument xml, int nProjectHandle, Guid ObjectGuid, List<XmlDocument> xmlProcessChannels);
    }
}
