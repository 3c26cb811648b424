/*
 * Builds a device description for one device type of a DTM catalog entry, imports it into the
 * device repository, and can also save a copy as a file. AddDtmToDeviceRepository passes the
 * catalog entry and a device type index to CreateGenericDtmDevice. That method picks a type id and
 * identifier, then adds name, description, vendor, an optional icon and image, connectors chosen
 * by DTM category, and functional attributes, including a trimmed copy of the catalog XML. Errors
 * while building or importing are logged and yield a null identification. Most bus address members
 * return fixed values, and Create hands out the converter that later re-imports these
 * descriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.FdtIntegration;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtCommunicationManager;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.FdtIntegration
{
	[TypeGuidAttribute("{A0076751-EC72-4188-BBBD-2A4970D56D37}")]
	internal class FdtGenericDevDescFactory : PELTELOR.ElreVia.FdtCommunicationManager.IFdtCreateDevDescFactory3
	{
		/// <summary>
		/// Namespace prefix for the strings and files sections of every built description; LANG_EN
		/// is the language key for each string and file reference.
		/// </summary>
		private static readonly string PREFIX_LOCAL = "local";
		private static readonly string PREFIX_LOCAL_TYPES = "localTypes";
		public static readonly string LANG_EN = "en-en";

		#region IFdtCreateDevDescFactory Members

		public Guid GetBusCategory
		{
			get { return FdtConstants.FDTUUID_GENERIC; }
		}

		public string GetXmlForSettingNewBusAddress(XmlDocument dtmParameterXml, string stNewBusAddress)
		{
			return string.Empty;
		}

		public IDeviceIdentification AddDtmToDeviceRepository(object info, int nDeviceTypeIndex, string stPath)
		{
			// Any other kind of info object yields null without logging.
			if (info is OEMFDTContainer.Runtime.DTMCatalogData.DtmInfoEntry)
				return CreateGenericDtmDevice(info as OEMFDTContainer.Runtime.DTMCatalogData.DtmInfoEntry, nDeviceTypeIndex, stPath);
			else
				return null;
		}

		public bool CreateDeviceParameters(System.Xml.XmlDocument xml, int nProjectHandle, Guid ObjectGuid, List<XmlDocument> xmlProcessChannels)
		{
			return true;
		}

		public FdtProtocolSupport CheckRequiredProtocols(object info)
		{
			return new FdtProtocolSupport();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Create a DTM-Device-Description from an DTM Info
		/// </summary>
		private IDeviceIdentification CreateGenericDtmDevice(OEMFDTContainer.Runtime.DTMCatalogData.DtmInfoEntry info, int nIndex, string stPath)
		{
			IDeviceIdentification deviceId = null;
			string deviceTypeId = string.Empty;
			try
			{
				OEMFDTContainer.Runtime.DTMCatalogData.DeviceTypeInfoEntry device = info.DeviceTypes[nIndex];

				// The description is built into this memory stream, which is then read twice: once
				// for the repository import and once for the optional file copy.
				MemoryStream stream = new MemoryStream();
				DeviceDescriptionBuilder.IBuilder2 builder = APEnvironment.CreateDeviceDescriptionBuilder();
				
				builder.SetStringsNamespace(PREFIX_LOCAL);
				builder.SetTypesNamespace(PREFIX_LOCAL_TYPES);
				builder.SetFilesNamespace(PREFIX_LOCAL);

				// Uses the first identification's DeviceTypeId when it is present and not empty,
				// unless ProgId equals "GenericDDXMLDTM.DTMCore". Otherwise it uses the device
				// type name. In both cases "_" and the ProgId follow.
				if (device.DeviceIdentifications != null && device.DeviceIdentifications.Length >= 1 &&
					device.DeviceIdentifications[0].DeviceTypeId.Value != string.Empty && info.ProgId != "GenericDDXMLDTM.DTMCore")
				{
					deviceTypeId = device.DeviceIdentifications[0].DeviceTypeId.Value + "_" + info.ProgId;
				}
				else
				{
					deviceTypeId = device.Name + "_" + info.ProgId;
				}

				// Other vendors get the type index appended, e.g. "X12_A.B_2", so each device type
				// of one entry keeps a distinct id. On re-import, FdtDeviceDescriptionConverter
				// strips a trailing "_<number>" from Zallanex Electric ids, so both rules must
				// stay in step.
				if (info.Vendor.Name != "Zallanex Electric")
				{
                    deviceTypeId = deviceTypeId + "_" + nIndex.ToString();
				}

				DeviceDescriptionBuilder.IBuilderDeviceIdentification bdi = null;
                // Array maps to 4055, Collection to 4056 and every other category to 4057. These
                // are the three ids the converter reports as ResponsibleDeviceTypes.
                if (device.DTMType == Fdt.Dtm.DtmCategory.Array)
					bdi = builder.CreateDeviceIdentification(4055, deviceTypeId, device.Version);
                else if (device.DTMType == Fdt.Dtm.DtmCategory.Collection)
					bdi = builder.CreateDeviceIdentification(4056, deviceTypeId, device.Version);
				else
					bdi = builder.CreateDeviceIdentification(4057, deviceTypeId, device.Version);

                // The version stamp is set only when the builder also implements IBuilder5.
                if (builder is DeviceDescriptionBuilder.IBuilder5)
                {
                    (builder as DeviceDescriptionBuilder.IBuilder5).SetImportPluginVersion(new Version("3.5.7.20"));
                }

                DeviceDescriptionBuilder.IBuilderStringRef name = builder.AddStringRef(LANG_EN, "devicename", device.Name);
                // The description is the ImportedFromDTM text, a space and the DTM name, with the
                // external module description and a CRLF put in front when one exists.
                string deviceDescription = Strings.ImportedFromDTM + " " + info.Name;
                string externalDeviceDescription = FdtHelper.GetExternalModuleDescription(device.DTM.ProgId, device.Name);
                if (externalDeviceDescription != null && externalDeviceDescription != string.Empty)
                    deviceDescription = externalDeviceDescription + "\r\n" + deviceDescription;

                DeviceDescriptionBuilder.IBuilderStringRef description = builder.AddStringRef(LANG_EN, "typedevicedescription", deviceDescription);

                DeviceDescriptionBuilder.IBuilderStringRef vendor = builder.AddStringRef(LANG_EN,"vendor", device.Vendor.Name);

                DeviceDescriptionBuilder.IBuilderFileRef iconRef = null;
                DeviceDescriptionBuilder.IBuilderFileRef imageRef = null;

                // Icon and image are optional. A failure writing either temp file is swallowed,
                // the reference stays null, and CreateDeviceInfo receives it as is.
                if (device.DeviceIcon != null)
                {
                    try
                    {
                        // The temp file name is fixed, so each call overwrites the icon written by
                        // the previous one.
                        string iconPath = Path.Combine(FdtHelper.GetTempDirectory(), "DeviceIcon.ico");
                        using (FileStream streamIcon = new FileStream(iconPath, FileMode.Create))
                        {
                            device.DeviceIcon.Save(streamIcon);
                        }
                        iconRef = builder.AddFileRef(LANG_EN, "local", "DeviceIcon", iconPath);
                    }
                    catch
                    {
                    }
                }

                OEMFDTContainer.Runtime.BitmapCollection bitmaps;
                string stTempPngFile;
                try
                {
                    bitmaps = new OEMFDTContainer.Runtime.BitmapCollection(device.FDTXml);
                    if (bitmaps != null)
                    {
                        // The bitmap is written in its own RawFormat, whatever the file extension.
                        stTempPngFile = Path.Combine(FdtHelper.GetTempDirectory(), "DeviceImage.bmp");

                        // Only the bitmap for the Configured state is used.
                        using (Bitmap bmpRemote = bitmaps.GetBitmap(OEMFDTContainer.Runtime.DTMDeviceState.Configured))
                        {
                            if (bmpRemote != null)
                            {
                                using (FileStream pngStreamDeviceImage = new FileStream(stTempPngFile, FileMode.Create))
                                {
                                    bmpRemote.Save(pngStreamDeviceImage, bmpRemote.RawFormat);
                                }

                                imageRef = builder.AddFileRef(LANG_EN, "local", "DeviceImage", stTempPngFile);
                            }
                        }
                    }
                }
                catch
                {
                }

				// Add Device default information
				DeviceDescriptionBuilder.IBuilderDeviceInfo info1 = builder.CreateDeviceInfo(name, description, vendor, string.Empty, imageRef, iconRef);
				DeviceDescriptionBuilder.IBuilderDevice2 bdevice = builder.CreateDevice2(false, bdi, info1);
				
				// Arrays get one parent connector per supported protocol. Collections get parent
				// connectors for supported protocols and child connectors for required ones. All
				// other devices get only child connectors for required protocols.
				if (device.DTMType == Fdt.Dtm.DtmCategory.Array)
				{
					// Add physical inferface to DTM Array
					int nConnectorId = 1;

					foreach (OEMFDTContainer.Runtime.DTMCatalogData.ProtocolEntry protocolEntry in device.SupportedProtocols)
					{
						DeviceDescriptionBuilder.IBuilderVarAdapter adapter = bdevice.CreateVarAdapter();
						// The connector type is "Common.DTM." plus the protocol id in upper case.
						// Every parent connector passes the same DTM_PARENT_CONNECTOR_ID, and
						// SetConnectorId gives each one a distinct number.
						DeviceDescriptionBuilder.IBuilderConnector3 connector = (DeviceDescriptionBuilder.IBuilderConnector3)bdevice.AddConnector(FdtConstants.DTM_PARENT_CONNECTOR_ID,
							"Common.DTM." + protocolEntry.ProtocolId.ToString().ToUpperInvariant(), adapter);
						connector.SetConnectorRole(ConnectorRole.Parent);
						connector.SetExplicit(false);
						connector.SetConnectorId(nConnectorId++);
						connector.AddShowEditor("DtmMainEditorPage");
						connector.AddShowEditor("DtmEditorPage");
						connector.AddShowEditor("IOMappingEditor");
						connector.AddShowEditor("DeviceInformation");
						connector.AddShowEditor("StatusPage");

						// Both GUID strings are upper-cased before comparing, so a CANopen
						// protocol also gets the "Common.CANopen" interface whatever its case.
						if (protocolEntry.ProtocolId.ToString().ToUpperInvariant().Equals(FdtConstants.FDTUUID_CANOPEN.ToString().ToUpperInvariant()))
						{
							connector.AddAdditionalInterface("Common.CANopen");
						}
					}
				}
				else if (device.DTMType == Fdt.Dtm.DtmCategory.Collection)
				{
					// Add physical inferface to DTM Collection
					int nConnectorId = 1;

					// One counter starting at 1 runs across both loops of a collection. Two
					// supported protocols and one required protocol give parent connectors 1 and 2
					// and child connector 3.
					foreach (OEMFDTContainer.Runtime.DTMCatalogData.ProtocolEntry protocolEntry in device.SupportedProtocols)
					{
						DeviceDescriptionBuilder.IBuilderVarAdapter adapter = bdevice.CreateVarAdapter();
						DeviceDescriptionBuilder.IBuilderConnector3 connector = (DeviceDescriptionBuilder.IBuilderConnector3)bdevice.AddConnector(FdtConstants.DTM_PARENT_CONNECTOR_ID,
							"Common.DTM." + protocolEntry.ProtocolId.ToString().ToUpperInvariant(), adapter);
						// Parent connectors of a collection get no editor pages, unlike array
						// parents and all child connectors.
						connector.SetConnectorRole(ConnectorRole.Parent);
						connector.SetExplicit(false);
						connector.SetConnectorId(nConnectorId++);

						if (protocolEntry.ProtocolId.ToString().ToUpperInvariant().Equals(FdtConstants.FDTUUID_CANOPEN.ToString().ToUpperInvariant()))
						{
							connector.AddAdditionalInterface("Common.CANopen");
						}
					}

					// Add child output connector to Collection
					foreach (OEMFDTContainer.Runtime.DTMCatalogData.ProtocolEntry protocolEntry in device.RequiredProtocols)
					{
						DeviceDescriptionBuilder.IBuilderSlotAdapter adapter = bdevice.CreateSlotAdapter(1, false);
						DeviceDescriptionBuilder.IBuilderConnector3 connector = (DeviceDescriptionBuilder.IBuilderConnector3)bdevice.AddConnector(FdtConstants.DTM_CHILD_CONNECTOR_ID,
							"Common.DTM." + protocolEntry.ProtocolId.ToString().ToUpperInvariant(), adapter);
						connector.SetConnectorRole(ConnectorRole.Child);
						connector.SetExplicit(false);
						connector.SetHostPath(-1);
						connector.SetConnectorId(nConnectorId++);
						connector.AddShowEditor("DtmMainEditorPage");
                        connector.AddShowEditor("DtmEditorPage");
                        connector.AddShowEditor("IOMappingEditor");
						connector.AddShowEditor("DeviceInformation");
						connector.AddShowEditor("StatusPage");
					}
				}
				else
				{
					// Add child output connector to Device
					int nConnectorId = 1;
					foreach (OEMFDTContainer.Runtime.DTMCatalogData.ProtocolEntry protocolEntry in device.RequiredProtocols)
					{
						DeviceDescriptionBuilder.IBuilderSlotAdapter adapter = bdevice.CreateSlotAdapter(1, false);
						DeviceDescriptionBuilder.IBuilderConnector3 connector = (DeviceDescriptionBuilder.IBuilderConnector3)bdevice.AddConnector(FdtConstants.DTM_CHILD_CONNECTOR_ID,
							"Common.DTM." + protocolEntry.ProtocolId.ToString().ToUpperInvariant(), adapter);
						connector.SetConnectorRole(ConnectorRole.Child);
						connector.SetExplicit(false);
						connector.SetHostPath(-1);
						connector.SetConnectorId(nConnectorId++);
						connector.AddShowEditor("DtmMainEditorPage");
						connector.AddShowEditor("DtmEditorPage");
						connector.AddShowEditor("IOMappingEditor");
						connector.AddShowEditor("DeviceInformation");
						connector.AddShowEditor("StatusPage");
					}
				}

				// Add functional attributes
				bdevice.AddFunctionalAttribute("dtmName", info.Name);
				bdevice.AddFunctionalAttribute("dtmVersion", info.Version);
				bdevice.AddFunctionalAttribute("dtmVendor", info.Vendor.Name);
				// The DTM category is stored in its converted form, while the name, version,
				// vendor and ProgId are copied from the catalog entry as they are.
				bdevice.AddFunctionalAttribute("dtmType", FdtHelper.ConvertNewDtmTypeToOldType(device.DTMType));
				bdevice.AddFunctionalAttribute("dtmProgID", info.ProgId);

                // Flag attributes are stored as the strings "TRUE" and "FALSE".
                bdevice.AddFunctionalAttribute("supportedFdtVersion", info.FdtVersion.ToString());
                bdevice.AddFunctionalAttribute("ignoreDtmProcessChannels", "FALSE");
                bdevice.AddFunctionalAttribute("dtmAllowRename", "TRUE");
                bdevice.AddFunctionalAttribute("dtmAllowLazyAddingRemoving", "FALSE");

                // Wraps the entry's raw FdtXml in FDT and DtmInfo elements with schema namespace
                // attributes so the fragment can be loaded as one document below. WriteRaw inserts
                // it unchecked, so malformed FdtXml makes LoadXml throw and the method returns
                // null.
                StringWriter sw1 = new StringWriter();
                XmlTextWriter xmlWriter = new XmlTextWriter(sw1);
                xmlWriter.Formatting = System.Xml.Formatting.Indented;
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("FDT");
                xmlWriter.WriteAttributeString("xmlns", "x-schema:DTMInformationSchema.xml");
                xmlWriter.WriteAttributeString("xmlns:fdt", "x-schema:FDTDataTypesSchema.xml");
                xmlWriter.WriteAttributeString("xmlns:fdtappid", "x-schema:FDTApplicationIdSchema.xml");
                xmlWriter.WriteStartElement("DtmInfo");
                xmlWriter.WriteRaw(info.FdtXml);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();

                // remove all device types from catalog information, which are not processed
                StringWriter sw = new StringWriter();
                XmlTextWriter xml = new XmlTextWriter(sw);
                xml.Formatting = System.Xml.Formatting.Indented;

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(sw1.ToString());
                XmlNodeList list = doc.GetElementsByTagName("DtmDeviceTypes");
				// Keeps only the child of DtmDeviceTypes at nIndex, so the stored info describes
				// just this device type. When the element is missing or appears more than once, an
				// error is logged and the XML is stored untrimmed.
				if (list != null && list.Count == 1 && list[0].ChildNodes.Count >= nIndex)
				{
					if (list[0].ChildNodes.Count >= nIndex)
					{					
						XmlNode restNode = list[0].ChildNodes[nIndex];
						list[0].RemoveAll();
						list[0].AppendChild(restNode);
					}
				}
				else
				{
					FdtHelper.LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum.LT_Error, this.ToString(),
						info.DeviceTypes[nIndex].Name + ": " + Strings.ErrorCreatingDeviceDescription + " " + Strings.ErrorUnexpectedFdtXml);
				}

				doc.WriteTo(xml);

				// The indented XML is wrapped in a CDATA section before it becomes the
				// dtmDeviceTypeInfo attribute value.
				string stDeviceTypeInfo = "<![CDATA[" + sw.ToString() + "]]>";
				bdevice.AddFunctionalAttribute("dtmDeviceTypeInfo", stDeviceTypeInfo);

				// set device information to devicedescription
				builder.BuildDeviceDescription(stream);

				try
				{
					// import the stream to the repository 
					stream.Position = 0;
					// Imports from the rewound stream into the first repository source. A failure
					// here logs an error and leaves the result null, but the file copy below still
					// runs.
					deviceId = APEnvironment.DeviceRepository.ImportDevice(stream, APEnvironment.DeviceRepository.Sources[0], string.Empty);
				}
				catch
				{
					deviceId = null;
					FdtHelper.LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum.LT_Error, this.ToString(),
						info.DeviceTypes[nIndex].Name + ": " + Strings.ErrorCreatingDeviceDescription);
				}

				// The copy is written only when stPath names an existing directory. Its name is
				// the ProgId, "_Generic_", the device type name with invalid file and path
				// characters replaced by "_", then "_", the index and ".devdesc.xml". For example,
				// ProgId "A.B", name "Pump/1" and index 0 give "A.B_Generic_Pump_1_0.devdesc.xml".
				if (stPath != null && Directory.Exists(stPath))
				{
					try
					{
						stream.Position = 0;
						string stPossibleFileName = info.DeviceTypes[nIndex].Name;
						foreach (char c in Path.GetInvalidFileNameChars())
						{
							stPossibleFileName = stPossibleFileName.Replace(c.ToString(), "_");
						}
						foreach (char c in Path.GetInvalidPathChars())
						{
							stPossibleFileName = stPossibleFileName.Replace(c.ToString(), "_");
						}

						FileStream fw = new FileStream(stPath + @"\" + info.ProgId + @"_Generic_" + stPossibleFileName + @"_" + nIndex + ".devdesc.xml", FileMode.Create, FileAccess.ReadWrite);
						stream.WriteTo(fw);
						fw.Close();
						// A failure while writing the copy is only logged as a warning and does
						// not change the returned identification.
						stream.Close();
					}
					catch
					{
						FdtHelper.LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum.LT_Warning, this.ToString(),
							info.DeviceTypes[nIndex].Name + ": " + Strings.ErrorCreatingTemporaryDeviceDescription);
					}
				}
			}
			catch
			{
				// Any earlier exception discards the identification and logs an error.
				deviceId = null;
				FdtHelper.LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum.LT_Error, this.ToString(), 
					info.DeviceTypes[nIndex].Name + ": " + Strings.ErrorCreatingDeviceDescription);
			}

			return deviceId;
		}
		#endregion
		#region IFdtCreateDevDescFactory Members


		public bool UsesStandardFdtBusAddressMechanism
		{
			get { return false; }
		}

		public bool ProvidesOwnBusAddressParameter
		{
			get { return false; }
		}

		public bool IsPrimaryFactory
		{
			get { return true; }
		}

		public string BusSpecificAddressName
		{
			get { return Strings.BusAddressString_Generic; }
		}

		public bool ValidateBusAddress(string stBusAddress)
		{
			// Every bus address string is accepted.
			return true;
		}

		public void SetBusAddressToDeviceObject(IParameterSet2 paramSet, string stBusAddress)
		{
			// A null set, or one without the bus address parameter, is left unchanged.
			if (paramSet != null && paramSet.Contains(FdtConstants.PARAM_ID_BUS_ADDRESS))
			{
				IParameter paramBusAdd = paramSet.GetParameter(FdtConstants.PARAM_ID_BUS_ADDRESS);
				paramBusAdd.Value = stBusAddress;
			}
		}

		public string GetCurrentBusAddressFromDeviceObject(int nProjectHandle, Guid objectGuid)
		{
			return string.Empty;
		}

		public string ParseBusAddressFromParameterXml(XmlDocument dtmParameterXml)
		{
			return string.Empty;
		}

		#endregion

		#region IFdtCreateDevDescFactory Members


		public string Name
		{
			get { return Strings.CommandFdtCategory;}
		}

		#endregion

		#region IDeviceDescriptionConverterFactory Members

		public string FileFilter
		{
			get { return Strings.FileFilterReimport; }
		}

		/// <summary>
		/// Each call returns a new converter, so the edited document held by one converter is not
		/// shared with another.
		/// </summary>
		public IDeviceDescriptionConverter Create()
		{
			return new FdtDeviceDescriptionConverter();
		}

		#endregion
	}
}
