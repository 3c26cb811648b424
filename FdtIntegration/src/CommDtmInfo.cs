using System;
using System.Collections.Generic;
using OEMFDTContainer.Runtime;

namespace PELTELOR.ElreVia.FdtIntegration
{
    #region "CommDtmInfo Structure"

    /// <summary>
    /// Structure used to save the properties of a CommDTM, before the
    /// swis table is parsed.
    /// </summary>
    public class CommDtmInfo
    {
        // DTM Device Type Infos
        private DTMDeviceTypeInfo _info;
        // The name devices have in the editors
        private string _stDeviceName = string.Empty;
        // The object guid of the comm dtm
        private Guid _objectGuid = Guid.Empty;
        // Key->Dtmss(toplevelDTM gets same ID as device), Value->Channelss
        private Dictionary<string, BusProtocolInfo[]> _channels = new Dictionary<string, BusProtocolInfo[]>();
        // List of all supported busprotocols of this DTM
        List<string> _stProtocols = new List<string>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="stDeviceName"></param>
        /// <param name="objectGuid"></param>
        /// <param name="channels"></param>
        /// <param name="info"></param>
        public CommDtmInfo(string stDeviceName, Guid objectGuid, 
            Dictionary<string, BusProtocolInfo[]> channels, DTMDeviceTypeInfo info)
        {
            // The channels dictionary is stored by reference, so changes made by the caller show
            // up through Channels.
            _stDeviceName = stDeviceName;
            _objectGuid = objectGuid;
            _channels = channels;
            // DtmName, Vendor and Version read from info and throw if a null info was passed.
            _info = info;
        }

        /// <summary>
        /// Gets the editor name of the DTM
        /// </summary>
        public string DeviceName
        { get { return _stDeviceName; } }

        /// <summary>
        /// Gets the object guid of the DTM
        /// </summary>
        public Guid ObjectGuid
        { get { return _objectGuid; } }

        /// <summary>
        /// Gets the dictionary that holds the information about all channels of the DTM
        /// </summary>
        public Dictionary<string, BusProtocolInfo[]> Channels
        { get { return _channels; } }

        /// <summary>
        /// Gets the device info of the DTM, e.g. ManufacturerName.
        /// </summary>
        public DTMDeviceTypeInfo DtmTypeInfo
        { get { return _info; } }

        /// <summary>
        /// Gets the name of the DTM.
        /// </summary>
        public string DtmName
        { get { return _info.Name; } }

        /// <summary>
        /// Gets the vendor of the DTM.
        /// </summary>
        public string Vendor
        { get { return _info.Vendor; } }

        /// <summary>
        /// Gets the version of the DTM.
        /// </summary>
        public string Version
        { get { return _info.Version; } }
    }

    #endregion
}
