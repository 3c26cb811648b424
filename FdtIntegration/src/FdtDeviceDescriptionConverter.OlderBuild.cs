/*
 * Rewrites earlier imported device descriptions from one vendor so that the device id loses a
 * trailing "_<number>" suffix and the description gains an ImportPluginVersion element.
 * CheckUpdateImportFile decides whether a description needs this. ReImport parses the stream and,
 * only on success, keeps the rewritten document in a field. DeviceDescriptionCount and
 * GetDeviceDescription then expose that single document until CleanUp or the next ReImport clears
 * it, so they yield output only after a successful ReImport. Both Import overloads read nothing
 * and report success.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
	using System;
	using System.Xml;
	using System.IO;


	using PELTELOR.ElreVia.DeviceObject;
	using PELTELOR.ElreVia.FdtCommunicationManager;
	using OEMFDTContainer.Runtime;
	using OEMFDTContainer.Runtime.DTMCatalogData;
	
	public class FdtDeviceDescriptionConverter : 
		IDeviceDescriptionConverter3
	{	
        /// <summary>
        /// Compared against the installed plugin version in CheckUpdateImportFile; the same version
        /// text is also written literally in GetImportPluginVersion and in the element ReImport
        /// appends, so changing only one of them makes them disagree.
        /// </summary>
        private readonly Version DEVDESC_IMPORT_PLUGIN_VERSION = new Version("3.5.3.0");
        /// <summary>
        /// Document rewritten by the last successful ReImport; null before that, after CleanUp, and
        /// from the start of every ReImport call, so one instance serves one reimport at a time.
        /// </summary>
        private XmlDocument _xmlCurrentReImport = null;

		#region IDeviceDescriptionConverter2 Members

		public uint[] ResponsibleDeviceTypes
		{
			get
			{
				// These are the three type ids the generic factory assigns to master,
				// slave-station and other DTM devices.
				return new uint[]{4055,4057,4056};
			}
		}

		public bool CheckUpdateImportFile(Version PluginVersionInstalled, IDeviceDescription devdesc)
		{
            // A null description, null device info or any other vendor is never flagged for
            // update.
            if (devdesc == null || devdesc.DeviceInfo == null || devdesc.DeviceInfo.Vendor != "Zallanex Electric")
            {
                return false;
            }
			// An update is needed only for "Zallanex Electric" descriptions made by a generator
			// older than the current version.
			if(PluginVersionInstalled < DEVDESC_IMPORT_PLUGIN_VERSION)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Nothing is prepared or released per batch; the held document is reset by ReImport and
		/// CleanUp instead.
		/// </summary>
		public void StartReImport()
		{
		}
		
		public void EndReImport()
		{
		}

        /// <summary>
        /// Returns the same fixed version whatever description is passed, including null.
        /// </summary>
        public Version GetImportPluginVersion(IDeviceDescription devdesc)
        {
            return new Version("3.5.3.0");
        }

		public bool ReImport(Stream stream, string stStreamName, IDeviceDescription devdesc)
		{
            // Cleared first so a failed reimport cannot leave an older document for
            // GetDeviceDescription to return.
            _xmlCurrentReImport = null;
			bool l_bOK = false;

            if (devdesc != null && devdesc.DeviceInfo != null && devdesc.DeviceInfo.Vendor == "Zallanex Electric")
            {
                try
                {
                    XmlDocument xmlDocDevDesc = new XmlDocument();
                    xmlDocDevDesc.Load(stream);
                    XmlNodeList xmlnodelDevDesc = xmlDocDevDesc.GetElementsByTagName("DeviceDescription");

                    // Exactly one DeviceDescription element must exist anywhere in the document;
                    // zero or several leave the result false.
                    if ((xmlnodelDevDesc != null) && (xmlnodelDevDesc.Count == 1))
                    {
                        // Any exception from loading or walking the XML is swallowed by the empty
                        // catch below, and the method then returns false.
                        foreach (XmlElement l_xelRootChild in xmlnodelDevDesc[0].ChildNodes)
                        {
                            if (l_xelRootChild.Name == "Device")
                            {
                                foreach (XmlElement l_xelDevice in l_xelRootChild.ChildNodes)
                                {
                                    if (l_xelDevice.Name == "DeviceIdentification")
                                    {
                                        // Exactly one Id element is required under
                                        // DeviceIdentification, and the id text is taken from its
                                        // first child node.
                                        XmlNodeList l_xmlnlDeviceIdentification = l_xelDevice.GetElementsByTagName("Id");
                                        if ((l_xmlnlDeviceIdentification != null) && (l_xmlnlDeviceIdentification.Count == 1))
                                        {
                                            string l_stID = l_xmlnlDeviceIdentification[0].FirstChild.Value;
                                            // Example: "TypeX_Prog.Id_2" splits at the last
                                            // underscore, "2" parses as an integer, and the id
                                            // becomes "TypeX_Prog.Id"; for "TypeX_Prog.Id" the
                                            // tail "Prog.Id" fails to parse, so nothing is changed
                                            // or stored.
                                            int l_nIndexC = l_stID.LastIndexOf("_");
                                            if (l_nIndexC > -1)
                                            {
                                                string st1 = l_stID.Substring(l_nIndexC + 1);
                                                int l_nOut = -1;
                                                if (Int32.TryParse(st1, out l_nOut))
                                                {
                                                    l_stID = l_stID.Substring(0, l_nIndexC);
                                                    l_xmlnlDeviceIdentification[0].FirstChild.Value = l_stID;
                                                    // The new element takes the namespace of the Device
                                                    // element and is appended as the last child of the
                                                    // DeviceDescription root.
                                                    XmlNode xmlNIPV = xmlDocDevDesc.CreateNode(XmlNodeType.Element, "ImportPluginVersion", l_xelRootChild.NamespaceURI);
                                                    xmlNIPV.InnerText = "3.5.3.0";
                                                    xmlnodelDevDesc[0].AppendChild(xmlNIPV);
                                                    // Stored only here, so DeviceDescriptionCount
                                                    // becomes 1 only after an id suffix was actually
                                                    // stripped.
                                                    _xmlCurrentReImport = xmlDocDevDesc;
                                                    l_bOK = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }


                    }
                }
                catch
                {
                }
            }
			// False for other vendors, unreadable XML, an unexpected structure, or an id without a
			// numeric suffix.
			return l_bOK;
		}

        /// <summary>
        /// Accepts any stream without reading it and reports success.
        /// </summary>
        public bool Import(Stream stream, string stStreamName, DeviceConverterNotificationHandler handler)
        {
            return true;
        }

		public void CleanUp()
		{
            _xmlCurrentReImport = null;
		}

        public bool Import(Stream stream, string stStreamName)
        {
            return true;
        }

		#endregion

		#region IDeviceDescriptionConverter Members

		/// <summary>
		/// Returns 1 while a rewritten document is held and 0 otherwise, matching the single index
		/// that GetDeviceDescription accepts.
		/// </summary>
		public int DeviceDescriptionCount
		{
			get 
			{
               if (_xmlCurrentReImport != null)
               {
                   return 1;
               }
               return 0;
			}
		}

        /// <summary>
        /// Writes the held document to the caller's stream only for index 0 and returns "OK"; any
        /// other index, or no held document, writes nothing and returns the other fixed string.
        /// </summary>
        public string GetDeviceDescription(int nIndex, Stream stream)
        {
            if (nIndex == 0 && _xmlCurrentReImport != null)
            {
                _xmlCurrentReImport.Save(stream);
                return "OK";
            }
            return "EPIC_FAIL";
        }

		#endregion
	}
}
