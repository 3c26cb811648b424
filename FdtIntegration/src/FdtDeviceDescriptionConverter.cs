/*
 * Rewrites imported device descriptions of one vendor so that their id loses a trailing
 * "_<number>" and gains an import plugin version element. CheckUpdateImportFile decides whether an
 * update is due. ReImport parses the stream and keeps the edited document in a field.
 * DeviceDescriptionCount and GetDeviceDescription then expose it as a single result until CleanUp
 * or the next ReImport clears it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtIntegration;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.FdtIntegration
{
	/// <summary>
	/// Re-imports Zallanex Electric descriptions of the three generic device types. It removes a
	/// trailing numeric id suffix and stamps the import plugin version.
	/// </summary>
	public class FdtDeviceDescriptionConverter : IDeviceDescriptionConverter3
	{
	    private readonly Version DEVDESC_IMPORT_PLUGIN_VERSION = new Version("3.5.7.20");
		/// <summary>
		/// Holds the edited document of the last successful ReImport and is null otherwise.
		/// </summary>
		private XmlDocument _xmlCurrentReImport;
		
		public uint[] ResponsibleDeviceTypes
		{
			get { return new uint[]{4055u, 4057u, 4056u}; }
		}

        /// <summary>
        /// True only for Zallanex Electric descriptions whose stored plugin version is below
        /// 3.5.7.20.
        /// </summary>
        public bool CheckUpdateImportFile(Version PluginVersionInstalled, IDeviceDescription devdesc)
		{
			if (devdesc == null || devdesc.DeviceInfo == null || devdesc.DeviceInfo.Vendor != "Zallanex Electric")
				return false;

            if (PluginVersionInstalled < this.DEVDESC_IMPORT_PLUGIN_VERSION)
				return true;

			return false;
		} 


		#region IDeviceDescriptionConverter Members

		public void StartReImport()
		{
		}

		public void EndReImport()
		{
		}

        public Version GetImportPluginVersion(IDeviceDescription devdesc)
		{
            return new Version("3.5.7.20");
		}

		public bool ReImport(Stream stream, string stStreamName, IDeviceDescription devdesc)
		{
			// Cleared first so that a failed re-import reports a count of 0 rather than an earlier
			// result.
			_xmlCurrentReImport = null;
			bool bRet = false;
			if (devdesc != null && devdesc.DeviceInfo != null && devdesc.DeviceInfo.Vendor == "Zallanex Electric")
			{
				try
				{
					XmlDocument xml = new XmlDocument();
					// A null resolver keeps the load from fetching external resources that the
					// stream refers to.
					xml.XmlResolver = null;
					xml.Load(stream);
					XmlNodeList list = xml.GetElementsByTagName("DeviceDescription");
					if (list != null && list.Count == 1)
					{
						// Each child is cast to XmlElement, so a comment or text node throws, and
						// the empty catch turns that into false.
						foreach (XmlElement device in list[0].ChildNodes)
						{
							if (device.Name == "Device")
							{
								foreach (XmlElement identification in device.ChildNodes)
								{
									if (identification.Name == "DeviceIdentification")
									{
										XmlNodeList ids = identification.GetElementsByTagName("Id");
										if (ids != null && ids.Count == 1)
										{
											// For example, "ABC_X.Y_2" ends in "_2", which parses,
											// so the id becomes "ABC_X.Y". An id ending in "_Y" is
											// left alone and the method returns false.
											string stId = ids[0].FirstChild.Value;
											int index = stId.LastIndexOf("_");
											if (index > -1)
											{
												string stSub = stId.Substring(index+1);
												int n = -1;
												if (Int32.TryParse(stSub, out n))
												{
													stId = stId.Substring(0, index);
													ids[0].FirstChild.Value = stId;

                                                    XmlNode version = xml.CreateNode(XmlNodeType.Element, "ImportPluginVersion", device.NamespaceURI);
                                                    version.InnerText = "3.5.7.20";
													list[0].AppendChild(version);

													_xmlCurrentReImport = xml;
													bRet = true;  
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

			return bRet;
		}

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


		public int DeviceDescriptionCount
		{
			get 
			{
				if (_xmlCurrentReImport != null)
					return 1;
				else
					return 0;
			}
		}

		/// <summary>
		/// Writes the kept document into the caller's stream for index 0 only.
		/// </summary>
		public string GetDeviceDescription(int nIndex, Stream stream)
		{
			if (nIndex == 0 && _xmlCurrentReImport != null)
			{
				_xmlCurrentReImport.Save(stream);
				return "OK";
			}
			else
			{
				return "EPIC_FAIL";
			}
		}


	    #endregion
	}
}
