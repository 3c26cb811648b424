/*
 * Builds a device description for one device type of a generic DTM and imports it into the device
 * repository, and creates the converter used to reimport earlier descriptions.
 * AddDtmToDeviceRepository fetches the integration object on first use and hands a DTMInfo to
 * CreateGenericDtmDevice. That method fills a fresh description builder with identification,
 * strings, images, connectors per protocol and functional attributes. It embeds the DTM's XML
 * reduced to the chosen device type, builds into a memory stream, imports it, and can also save a
 * copy to disk. Errors inside that method are logged and give null instead of an exception. The
 * bus address members mostly return fixed values; SetBusAddressToDeviceObject is the only one that
 * changes a parameter set.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Device;
    using PELTELOR.ElreVia.DeviceObject;
    using PELTELOR.ElreVia.DeviceObject.DeviceDescriptionBuilder;
    using PELTELOR.ElreVia.FdtCommunicationManager;
    using OEMFDTContainer.Runtime;
    using OEMFDTContainer.Runtime.DTMCatalogData;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    [TypeGuidAttribute("{A0076751-EC72-4188-BBBD-2A4970D56D37}")]
    class FdtGenericDevDescFactory :
        IFdtCreateDevDescFactory3
    {
        /// <summary>
        /// Component id passed to CreateBuilder; each description is made with a new builder
        /// instance.
        /// </summary>
        private static readonly Guid GUID_DEVICEDESCRIPTIONBUILDER = new Guid("{7BAC9D1C-3D8C-4ce4-B614-108CF39EEEF3}");

        /// <summary>
        /// Prefix used for both the strings and the files namespaces of the builder;
        /// PREFIX_LOCAL_TYPES is used for the types namespace.
        /// </summary>
        private static readonly string PREFIX_LOCAL = "local";
        private static readonly string PREFIX_LOCAL_TYPES = "localTypes";

        public static readonly string LANG_EN = "en-en";

        /// <summary>
        /// Filled lazily on the first AddDtmToDeviceRepository call.
        /// </summary>
        FdtIntegration _fdt = null;

        public Guid GetBusCategory
        {
            get
            {
                return FdtConstants.FDTUUID_GENERIC;
            }
        }
        /// <summary>
        /// Produces no parameter XML for a new bus address; the empty string is returned for every
        /// input.
        /// </summary>
        public string GetXmlForSettingNewBusAddress(XmlDocument dtmParameterXml, string stNewBusAddress)
        {
            return string.Empty;
        }
        /// <summary>
        /// Only a DTMInfo produces a device; null or any other object type returns null without
        /// logging.
        /// </summary>
        public IDeviceIdentification AddDtmToDeviceRepository(object info, int nDeviceTypeIndex, string stPath)
        {
            if (_fdt == null)
            {
                _fdt = FdtHelper.GetFdtIntegration();
            }
            if (info is DTMInfo)
            {
                return CreateGenericDtmDevice(info as DTMInfo, nDeviceTypeIndex, stPath);
            }
            return null;
        }
        public bool CreateDeviceParameters(XmlDocument xml, int nProjectHandle, Guid ObjectGuid, List<XmlDocument> xmlProcessChannels)
        {
            return true;
        }
        /// <summary>
        /// Same fixed answer for every info object.
        /// </summary>
        public FdtProtocolSupport CheckRequiredProtocols(object info)
        {
            return FdtProtocolSupport.CvrfUidAndScanIndex;
        }
        /// <summary>
        /// Resolved through the component manager on every access rather than cached.
        /// </summary>
        private static IDeviceRepository DeviceRepository
        {
            get
            {
                return ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName) as IDeviceRepository;
            }
        }

        private IBuilder2 CreateBuilder()
        {
            return ComponentManager.Singleton.CreateInstance(FdtGenericDevDescFactory.GUID_DEVICEDESCRIPTIONBUILDER) as IBuilder2;
        }

        /// <summary>
        /// Creates a device in the device repository for a FDT generic
        /// </summary>
        /// <param name="info">DTMInfo, holding all the important details about a DTM (e.g. Name of the device type) and the DTM's FDT xml</param>
        /// <param name="stPath">Path where the generated device description shall be temporary stored, could be null</param>
        /// <param name="nIndex">index of the used device type in DTMInfo.DeviceTypes</param>
        /// <returns>the identification of the new device from the device repository, null if no device could be created. 
        /// has child connectors for all supported protocol of the DTM.</returns>
        private IDeviceIdentification CreateGenericDtmDevice(DTMInfo info, int nIndex, string stPath)
        {
            IDeviceIdentification ideviceNew = null;
            string stDeviceName = string.Empty;

            try
            {
                DeviceTypeInfo device = info.DeviceTypes[nIndex];

                //Create temporary memory stream
                MemoryStream memStream = new MemoryStream();

                //Create a DevDesc builder
                IBuilder2 builder = CreateBuilder();
                builder.SetStringsNamespace(FdtGenericDevDescFactory.PREFIX_LOCAL);
                builder.SetTypesNamespace(FdtGenericDevDescFactory.PREFIX_LOCAL_TYPES);
                builder.SetFilesNamespace(FdtGenericDevDescFactory.PREFIX_LOCAL);

                // The base name is taken from the first catalog DeviceTypeID if it is non-empty,
                // else the device ID, else the device name, each joined to the ProgID; for example
                // DeviceTypeID "TypeX" with ProgID "Prog.Id" gives "TypeX_Prog.Id".
                if ((device.CatalogDeviceIdentifications != null) &&
                    (device.CatalogDeviceIdentifications.Length >= 1) &&
                    (device.CatalogDeviceIdentifications[0].DeviceTypeID.Value != string.Empty))
                {
                    stDeviceName = device.CatalogDeviceIdentifications[0].DeviceTypeID.Value + "_" + info.ProgID;
                }
                else if (device.ID != string.Empty)
                {
                    stDeviceName = device.ID + "_" + info.ProgID;
                }
                else
                {
                    stDeviceName = device.Name + "_" + info.ProgID;
                }
                // For other vendors the device type index is appended, so several device types of
                // one DTM get distinct ids, e.g. "TypeX_Prog.Id" with index 2 becomes
                // "TypeX_Prog.Id_2". The converter removes this suffix from earlier descriptions
                // of "Zallanex Electric", which get no suffix.
                if (info.Vendor.Name != "Zallanex Electric")
                {
                    stDeviceName += "_" + nIndex;
                }

                IBuilderDeviceIdentification bdi = null;


                // The type id depends on the DTM type: 4055 for a master, 4056 for a slave
                // station, 4057 for anything else. These are the ids the converter lists as its
                // responsible types.
                if (device.DTMType == DTMType.MasterDTM)
                {
                    bdi = builder.CreateDeviceIdentification(4055, stDeviceName, device.Version);
                }
                else if (device.DTMType == DTMType.SlaveStation)
                {
                    bdi = builder.CreateDeviceIdentification(4056, stDeviceName, device.Version);
                }
                else
                {
                    bdi = builder.CreateDeviceIdentification(4057, stDeviceName, device.Version);
                }

                // Only builders that also implement IBuilder5 record the plugin version, which is
                // the same version text the converter uses.
                IBuilder5 builder5 = builder as IBuilder5;
                if (builder5 != null)
                {
                    builder5.SetImportPluginVersion(new Version("3.5.3.0"));
                }

                // All strings are registered under the English language key, and the returned
                // references feed CreateDeviceInfo.
                IBuilderStringRef sName = builder.AddStringRef(FdtGenericDevDescFactory.LANG_EN, "devicename", device.Name);
                // The description is the localized ImportedFromDTM text plus the DTM name. If an
                // external module description exists, it is placed first, followed by a CRLF.
                string stDesc = Strings.ImportedFromDTM + " " + info.Name;
                string stExternalDesc = FdtHelper.GetExternalModuleDescription(device.DTM.ProgID, device.Name);
                if ((stExternalDesc != null) && (stExternalDesc != string.Empty))
                {
                    stDesc = stExternalDesc + "\r\n" + stDesc;
                }
                IBuilderStringRef sDesc = builder.AddStringRef(FdtGenericDevDescFactory.LANG_EN, "typedevicedescription", stDesc);
                IBuilderStringRef sVendor = builder.AddStringRef(FdtGenericDevDescFactory.LANG_EN, "vendor", device.Vendor.Name);
                // The icon and image references stay null when the DTM gives an empty path;
                // CreateDeviceInfo receives the image reference before the icon reference.
                IBuilderFileRef fr = null;
                if (device.DeviceIcon != string.Empty)
                {
                    fr = builder.AddFileRef(FdtGenericDevDescFactory.LANG_EN, "local", "DeviceIcon", device.DeviceIcon);
                }
                IBuilderFileRef fr2 = null;
                if (device.DeviceBitmaps[DTMDeviceState.Operate] != string.Empty)
                {
                    fr2 = builder.AddFileRef(FdtGenericDevDescFactory.LANG_EN, "local", "DeviceImage", device.DeviceBitmaps[DTMDeviceState.Operate]);
                }

                IBuilderDeviceInfo bdin = builder.CreateDeviceInfo(sName, sDesc, sVendor, string.Empty, fr2, fr);
                IBuilderDevice2 bdev = builder.CreateDevice2(false, bdi, bdin);

                // Masters get one provider connector per supported protocol, with editors. Slave
                // stations get the same provider connectors without editors, plus one consumer
                // connector per required protocol, with editors. Other types get only the consumer
                // connectors.
                if (device.DTMType == DTMType.MasterDTM)
                {
                    // Connector ids count from 1 in creation order; in the slave branch the
                    // counter carries on from providers to consumers, so with two supported and
                    // one required protocol the ids are 1, 2 and 3.
                    int i = 1;

                    foreach (ProtocolInfo prot in device.SupportedProtocols)
                    {
                        IBuilderVarAdapter ifa = bdev.CreateVarAdapter();
                        IBuilderConnector3 cf = bdev.AddConnector(FdtConstants.DTM_PARENT_CONNECTOR_ID, "Common.DTM." + prot.ProtocolID, ifa) as IBuilderConnector3;
                        cf.SetConnectorRole(ConnectorRole.provider);
                        cf.SetExplicit(false);
                        cf.SetConnectorId(i++);
                        cf.AddShowEditor("DtmMainEditorPage");
                        cf.AddShowEditor("DtmEditorPage");
                        cf.AddShowEditor("IOMappingEditor");
                        cf.AddShowEditor("DeviceInformation");
                        cf.AddShowEditor("StatusPage");
                        // Both sides are upper-cased before comparing, so a protocol id that
                        // differs from the constant's text only in letter case still gets the
                        // extra interface.
                        if (prot.ProtocolID.ToUpperInvariant().Equals(FdtConstants.FDTUUID_CANOPEN.ToString().ToUpperInvariant()))
                        {
                            cf.AddAdditionalInterface("Common.CANopen");
                        }
                    }
                }
                else if (device.DTMType == DTMType.SlaveStation)
                {
                    int i = 1;

                    foreach (ProtocolInfo prot in device.SupportedProtocols)
                    {
                        IBuilderVarAdapter ada = bdev.CreateVarAdapter();
                        IBuilderConnector3 c_ada = bdev.AddConnector(FdtConstants.DTM_PARENT_CONNECTOR_ID, "Common.DTM." + prot.ProtocolID, ada) as IBuilderConnector3;
                        c_ada.SetConnectorRole(ConnectorRole.provider);
                        c_ada.SetExplicit(false);
                        c_ada.SetConnectorId(i++);
                        if (prot.ProtocolID.ToUpperInvariant().Equals(FdtConstants.FDTUUID_CANOPEN.ToString().ToUpperInvariant()))
                        {
                            c_ada.AddAdditionalInterface("Common.CANopen");
                        }
                    }

                    foreach (ProtocolInfo reqProtocol in device.RequiredProtocols)
                    {
                        IBuilderSlotAdapter sada = bdev.CreateSlotAdapter(1, false);
                        IBuilderConnector3 c_sada = bdev.AddConnector(FdtConstants.DTM_CHILD_CONNECTOR_ID, "Common.DTM." + reqProtocol.ProtocolID, sada) as IBuilderConnector3;
                        c_sada.SetConnectorRole(ConnectorRole.consumer);
                        c_sada.SetExplicit(false);
                        c_sada.SetHostPath(-1);
                        c_sada.SetConnectorId(i++);
                        c_sada.AddShowEditor("DtmMainEditorPage");
                        c_sada.AddShowEditor("DtmEditorPage");
                        c_sada.AddShowEditor("IOMappingEditor");
                        c_sada.AddShowEditor("DeviceInformation");
                        c_sada.AddShowEditor("StatusPage");
                    }
                }
                else
                {
                    int i = 1;

                    foreach (ProtocolInfo reqProtocol in device.RequiredProtocols)
                    {
                        IBuilderSlotAdapter sada = bdev.CreateSlotAdapter(1, false);
                        IBuilderConnector3 c_sada = bdev.AddConnector(FdtConstants.DTM_CHILD_CONNECTOR_ID, "Common.DTM." + reqProtocol.ProtocolID, sada) as IBuilderConnector3;
                        c_sada.SetConnectorRole(ConnectorRole.consumer);
                        c_sada.SetExplicit(false);
                        c_sada.SetHostPath(-1);
                        c_sada.SetConnectorId(i++);
                        c_sada.AddShowEditor("DtmMainEditorPage");
                        c_sada.AddShowEditor("DtmEditorPage");
                        c_sada.AddShowEditor("IOMappingEditor");
                        c_sada.AddShowEditor("DeviceInformation");
                        c_sada.AddShowEditor("StatusPage");
                    }
                }

                // The attributes record the DTM's name, version, vendor, type, ProgID and
                // supported version, plus two fixed flags.
                bdev.AddFunctionalAttribute("dtmName", info.Name);
                bdev.AddFunctionalAttribute("dtmVersion", info.Version);
                bdev.AddFunctionalAttribute("dtmVendor", info.Vendor.Name);
                bdev.AddFunctionalAttribute("dtmType", device.Type.Type);
                bdev.AddFunctionalAttribute("dtmProgID", info.ProgID);
                bdev.AddFunctionalAttribute("supportedFdtVersion", info.FDTVersion.ToString());
                bdev.AddFunctionalAttribute("ignoreDtmProcessChannels", "FALSE");
                bdev.AddFunctionalAttribute("dtmAllowRename", "TRUE");

                // Wraps the raw FDTXml inside FDT/DtmInfo with schema namespace declarations.
                // WriteRaw inserts it unchecked, so malformed XML there makes LoadXml throw, and
                // the outer catch then logs and returns null.
                StringWriter sfdtinfo = new StringWriter();
                XmlTextWriter writerfdtinfo = new XmlTextWriter(sfdtinfo);
                writerfdtinfo.Formatting = Formatting.Indented;
                writerfdtinfo.WriteStartDocument();
                writerfdtinfo.WriteStartElement("FDT");
                writerfdtinfo.WriteAttributeString("xmlns", "x-schema:DTMInformationSchema.xml");
                writerfdtinfo.WriteAttributeString("xmlns:fdt", "x-schema:FDTDataTypesSchema.xml");
                writerfdtinfo.WriteAttributeString("xmlns:fdtappid", "x-schema:FDTApplicationIdSchema.xml");
                writerfdtinfo.WriteStartElement("DtmInfo");
                writerfdtinfo.WriteRaw(info.FDTXml);
                writerfdtinfo.WriteEndElement();
                writerfdtinfo.WriteEndElement();
                writerfdtinfo.WriteEndDocument();
                StringWriter swfdtinfo = new StringWriter();
                XmlTextWriter writerfdtinfo2 = new XmlTextWriter(swfdtinfo);
                writerfdtinfo2.Formatting = Formatting.Indented;
                XmlDocument xmlDocfdtinfo = new XmlDocument();
                xmlDocfdtinfo.LoadXml(sfdtinfo.ToString());
                // Keeps only the child at nIndex under DtmDeviceTypes; for example, with three
                // children and nIndex 1 only the second remains. The node is fetched before
                // RemoveAll, so it can be appended again. If there is not exactly one
                // DtmDeviceTypes element, an error is logged but the full XML is still embedded.
                XmlNodeList xmlnodelfdtinfo = xmlDocfdtinfo.GetElementsByTagName("DtmDeviceTypes");
                if ((xmlnodelfdtinfo != null) && (xmlnodelfdtinfo.Count == 1) && (xmlnodelfdtinfo[0].ChildNodes.Count >= nIndex))
                {
                    if (xmlnodelfdtinfo[0].ChildNodes.Count >= nIndex)
                    {
                        XmlNode xFelement = xmlnodelfdtinfo[0].ChildNodes[nIndex];
                        xmlnodelfdtinfo[0].RemoveAll();
                        xmlnodelfdtinfo[0].AppendChild(xFelement);
                    }
                }
                else
                {
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), info.DeviceTypes[nIndex].Name + ": " + Strings.ErrorCreatingDeviceDescription + " " + Strings.ErrorUnexpectedFdtXml);
                }
                // The reformatted document is wrapped in a CDATA section and stored as the
                // dtmDeviceTypeInfo attribute.
                xmlDocfdtinfo.WriteTo(writerfdtinfo2);
                string sfdtinfoxml = "<![CDATA[" + swfdtinfo.ToString() + "]]>";

                bdev.AddFunctionalAttribute("dtmDeviceTypeInfo", sfdtinfoxml);
                // Built only after every attribute is added; the stream is then rewound so the
                // import reads from its start.
                builder.BuildDeviceDescription(memStream);
                try
                {
                    memStream.Position = 0;
                    // Imports into the first repository source; a failure logs an error and yields
                    // null, but the file copy below is still attempted.
                    ideviceNew = DeviceRepository.ImportDevice(memStream, DeviceRepository.Sources[0], "");
                }
                catch
                {
                    ideviceNew = null;
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), info.DeviceTypes[nIndex].Name + ": " + Strings.ErrorCreatingDeviceDescription);
                }

                // A copy is written only when stPath is given and exists. Invalid file and path
                // characters are replaced with underscores; for example ProgID "Prog.Id", name
                // "A/B" and index 0 give "Prog.Id_Generic_A_B_0.devdesc.xml". A failure here logs
                // only a warning and does not change the returned device.
                if ((stPath != null) && Directory.Exists(stPath))
                {
                    try
                    {
                        memStream.Position = 0;
                        string stModuleName = info.DeviceTypes[nIndex].Name;
                        foreach (char invalidChar in Path.GetInvalidFileNameChars())
                        {
                            stModuleName = stModuleName.Replace(invalidChar.ToString(), "_");
                        }
                        foreach (char invalidChar in Path.GetInvalidPathChars())
                        {
                            stModuleName = stModuleName.Replace(invalidChar.ToString(), "_");
                        }
                        FileStream fileStream = new FileStream(stPath + @"\" + info.ProgID + "_Generic_" + stModuleName + "_" + nIndex + ".devdesc.xml", FileMode.Create, FileAccess.ReadWrite);
                        memStream.WriteTo(fileStream);
                        fileStream.Close();
                        memStream.Close();
                    }
                    catch
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Warning, ToString(), info.DeviceTypes[nIndex].Name + ": " + Strings.ErrorCreatingTemporaryDeviceDescription);
                    }
                }
            }
            catch
            {
                ideviceNew = null;
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), info.DeviceTypes[nIndex].Name + ": " + Strings.ErrorCreatingDeviceDescription);
            }
            return ideviceNew;
        }
        /// <summary>
        /// Fixed answers: this factory does not use the standard bus address mechanism, has no
        /// address parameter of its own, and reports itself as the primary factory.
        /// </summary>
        public bool UsesStandardFdtBusAddressMechanism
        {
            get
            {
                return false;
            }
        }

        public bool ProvidesOwnBusAddressParameter
        {
            get
            {
                return false;
            }
        }

        public bool IsPrimaryFactory
        {
            get
            {
                return true;
            }
        }

        public string BusSpecificAddressName
        {
            get
            {
                return Strings.BusAddressString_Generic;
            }
        }

        /// <summary>
        /// Every address is accepted, including an empty one.
        /// </summary>
        public bool ValidateBusAddress(string stBusAddress)
        {
            return true;
        }

        /// <summary>
        /// The address is written only when the set contains the bus address parameter; otherwise
        /// the set is left unchanged.
        /// </summary>
        public void SetBusAddressToDeviceObject(IParameterSet2 paramSet, string stBusAddress)
        {
            if ((paramSet != null) && (paramSet.Contains(FdtConstants.PARAM_ID_BUS_ADDRESS)))
            {
                IParameter bap = paramSet.GetParameter(FdtConstants.PARAM_ID_BUS_ADDRESS);
                bap.Value = stBusAddress;
            }
        }

        /// <summary>
        /// No address is read from the project; empty for every object.
        /// </summary>
        public string GetCurrentBusAddressFromDeviceObject(int nProjectHandle, Guid objectGuid)
        {
            return string.Empty;
        }

        /// <summary>
        /// Parameter XML is not parsed; empty for every document.
        /// </summary>
        public string ParseBusAddressFromParameterXml(System.Xml.XmlDocument dtmParameterXml)
        {
            return string.Empty;
        }

        public string Name
        {
            get
            {
                return PELTELOR.ElreVia.FdtIntegration.Strings.CommandFdtCategory;
            }
        }

        public string FileFilter
        {
            get
            {
                return PELTELOR.ElreVia.FdtIntegration.Strings.FileFilterReimport;
            }
        }

        /// <summary>
        /// Each call returns a new converter, so every converter holds its own reimport document.
        /// </summary>
        public IDeviceDescriptionConverter Create()
        {
            return new FdtDeviceDescriptionConverter();
        }
    }
}
