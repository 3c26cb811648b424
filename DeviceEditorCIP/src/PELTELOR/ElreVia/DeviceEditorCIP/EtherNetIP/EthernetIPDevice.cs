/*
 * Reads and writes the EtherNet/IP connection setup of one device in its connector's host
 * parameter set, and builds the I/O channel mappings for those connections. Connections are picked
 * from the EDS file's connection manager, get their RPI from the assigned scanner's bus task cycle
 * time, and are saved by SaveAllConnectionsToConfig as one indexed group per connection: a
 * settings struct, a connection path and optional configuration data. A count parameter holds the
 * number of groups. ReadAllConnectionsFromConfig rebuilds connection objects from those groups,
 * matching each one back to an EDS connection by its default path. CreateConnectionMapping and the
 * channel edit methods use a mapping creator chosen from the configuration version, the parent
 * scanner and the types of existing channels.
 */
namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Drawing;
	using Microsoft.Win32;
	using System.Globalization;
	using System.Security.AccessControl;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Linq;

	using PELTELOR.ElreVia.Core.LanguageModel;
	using PELTELOR.ElreVia.DeviceObject;
	using PELTELOR.ElreVia.DeviceEditorCIP.Mapping;

	/// <summary>
	/// Class for EtherNet/IP devices
	/// </summary>
	public class EthernetIPDevice : CIPDeviceBase
	{
		/// <summary>
		/// Passes the connector to the base class and sets the editor type to ETHERNETIP.
		/// </summary>
		public EthernetIPDevice(IConnector con) : base(con) 
		{
			_deviceType = CIPEditorType.ETHERNETIP;
		}

		/// <summary>
		/// Stores an IP string in host parameter 256: EtherNetIPHelper turns it into bytes and
		/// CIPHelper turns those into the parameter's string form. Returns true only if parameter
		/// 256 exists, is non-null and the conversion and assignment throw nothing; any exception
		/// is swallowed and reported as false.
		/// </summary>
		public bool SetIP(string sIP)
		{
			bool flag = false;
			try
			{
				IParameter parameter = null;
				if (_con.HostParameterSet.Contains(256L))
				{
					parameter = _con.HostParameterSet.GetParameter(256L);
					if (parameter != null)
					{
						parameter.Value = CIPHelper.ConvertByteArrayToString( EtherNetIPHelper.ConvertIPToByteArray(sIP) );
						flag = true;
					}
				}
			}
			catch
			{
				flag = false;
			}

			return flag;
		}

		/// <summary>
		/// Reverses SetIP: the stored byte string in parameter 256 is converted back to bytes and
		/// formatted as an IP string. Returns an empty string when parameter 256 is missing or
		/// null.
		/// </summary>
		public string GetIP()
		{
			IParameter parameter = null;
			string sReturn = "";
			if (_con.HostParameterSet.Contains(256L))
			{
				parameter = _con.HostParameterSet.GetParameter(256L);
				if (parameter != null)
				{
					sReturn = parameter.Value;
					sReturn.Replace(" ", "");
					sReturn = EtherNetIPHelper.CreateIP(CIPHelper.ConvertStringToByteArray(sReturn));
				}
			}
			return sReturn;
		}

		/// <summary>
		/// Reads the RPI from the configuration
		/// </summary>
		/// <param name="lConnectionParameterID">ID of the connection</param>
		/// <returns>value of the RPI</returns>
		public UInt32 GetRPI(long lConnectionParameterID)
		{
			IParameter parameter = null;
			UInt32 uiReturn = 0;
			// Returns 0 when the connection parameter or its RPI sub-element is missing. The value
			// comes back exactly as stored, which SaveAllConnectionsToConfig writes as uiRPI *
			// 1000, so it is not divided the way ReadAllConnectionsFromConfig divides it.
			if (_con.HostParameterSet.Contains(lConnectionParameterID))
			{
				parameter = _con.HostParameterSet.GetParameter(lConnectionParameterID);
				if ((null != parameter) && (parameter.HasSubElements) && (true == parameter.SubElements.Contains("RPI")))
				{
					// Convert.ToUInt32 throws on non-numeric text, unlike the TryParse calls used
					// by the read method below.
					uiReturn = Convert.ToUInt32(parameter.SubElements["RPI"].Value);
				}
			}
			return uiReturn;
		}
		
		/// <summary>
		/// Add number of connections from EDS file to the device.
		/// </summary>
		public void AddFirstEOConnection()
		{
			// Does nothing unless a connector, an EDS file and its connection manager are all
			// present.
			if ((null != _con) && (null != this.EDSFile) && (null != this.EDSFile.ConnectionManager))
			{
				ArrayList alFolder = new ArrayList(1);
				// The first choice is the first exclusive-owner connection in which neither
				// direction uses the safety real-time format.
				EthernetIPConnection connection = this.EDSFile.ConnectionManager.Connections.FirstOrDefault(item => (item.EDSConnectionApplicationType.Equals(ApplicationType.EXCLUSIVEOWNER) && !item.TORealTimeFormatEDS.Equals(RealTimeFormatType.SAFETY) && !item.OTRealTimeFormatEDS.Equals(RealTimeFormatType.SAFETY)));
				if (null == connection) // take something which is configuable
				{
					// If there is no such connection, the first non-safety input-only connection
					// is used instead. If neither exists, nothing is saved.
					connection = this.EDSFile.ConnectionManager.Connections.FirstOrDefault(item => (item.EDSConnectionApplicationType.Equals(ApplicationType.INPUTONLY) && !item.TORealTimeFormatEDS.Equals(RealTimeFormatType.SAFETY) && !item.OTRealTimeFormatEDS.Equals(RealTimeFormatType.SAFETY)));
				}
				if (null != connection)
				{
					// A connection with a symbolic ANSI path is not added.
					// SaveAllConnectionsToConfig still runs with the empty list, which writes a
					// count of zero and removes any connection groups stored earlier.
					if ((connection.EDSConnectionApplicationType == ApplicationType.EXCLUSIVEOWNER) && !connection.ConnectionPath.IsSymbolANSI)
					{
						// set the task cycle time (EDS default value might be too low)
						IDeviceObject2 devObj2 = (EtherNetIPHelper.GetAssignedScanner(this._con.GetDeviceObject()) as IConnector).GetDeviceObject() as IDeviceObject2;
						// Dividing the bus task cycle time by 1000 gives the RPI. A cycle time of
						// 4000 gives 4, which SaveAllConnectionsToConfig later writes back as an
						// RPI of 4000.
						long lCycleTimeUS = CIPHelper.GetBusTaskCycleTime(devObj2) / 1000; // in ms
						connection.uiOTRPI = (uint)lCycleTimeUS;
						connection.uiTORPI = (uint)lCycleTimeUS;
						connection.uiRPI = (uint)lCycleTimeUS;
						// Both directions are set to point-to-point.
						connection.OTConnectionType = ConnectionType.POINT2POINT;
						connection.TOConnectionType = ConnectionType.POINT2POINT;
						// store back the EDS real-time format also as engineer configured data
						connection.TORealTimeFormat = connection.TORealTimeFormatEDS;
						connection.OTRealTimeFormat = connection.OTRealTimeFormatEDS;
						alFolder.Add(connection);
					}
					else if ((connection.EDSConnectionApplicationType == ApplicationType.INPUTONLY) && !connection.ConnectionPath.IsSymbolANSI)
					{
						// default EDS data are valid to use
						alFolder.Add(connection);
					}
					// save our connection information to the configuration stored
					this.SaveAllConnectionsToConfig(_con, alFolder);
				}
			}
		}

		/// <summary>
		/// Add EDS file connection with specified name.
		/// </summary>
		public void AddConnection(string stConnectionName)
		{
			// Uses the same preconditions as AddFirstEOConnection; an unknown name leaves the
			// configuration untouched.
			if ((null != _con) && (null != this.EDSFile) && (null != this.EDSFile.ConnectionManager))
			{
				foreach (EthernetIPConnection connection in this.EDSFile.ConnectionManager.Connections)
				{
					// The name match is exact and case-sensitive. Only the first EDS connection
					// with that name is used, because the method returns right after handling it.
					if (!string.IsNullOrEmpty(connection.stConnectionName) && (connection.stConnectionName.Equals(stConnectionName)))
					{
						// set the task cycle time (EDS default value might be too low)
						IDeviceObject2 devObj2 = (EtherNetIPHelper.GetAssignedScanner(this._con.GetDeviceObject()) as IConnector).GetDeviceObject() as IDeviceObject2;
						long lCycleTimeUS = CIPHelper.GetBusTaskCycleTime(devObj2) / 1000; // in ms
						connection.uiOTRPI = (uint)lCycleTimeUS;
						connection.uiTORPI = (uint)lCycleTimeUS;
						connection.uiRPI = (uint)lCycleTimeUS;
						connection.OTConnectionType = ConnectionType.POINT2POINT;
						connection.TOConnectionType = ConnectionType.POINT2POINT;
						// store back the EDS real-time format also as engineer configured data
						connection.TORealTimeFormat = connection.TORealTimeFormatEDS;
						connection.OTRealTimeFormat = connection.OTRealTimeFormatEDS;

						// Only this one connection is passed to be saved, so the stored list is
						// replaced by it. The count becomes 1, and any connection groups at higher
						// indices are removed.
						ArrayList alFolder = new ArrayList(1) { connection };
						// save our connection information to the configuration stored
						this.SaveAllConnectionsToConfig(_con, alFolder);
						//Create the mappings for the connection
						this.CreateConnectionMapping(_con, alFolder);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Reads all connections from the configuration 
		/// </summary>
		/// <param name="con">Scanner connection</param>
		/// <returns>ArrayList of EtherNetIPConnections</returns>
		public ArrayList ReadAllConnectionsFromConfig(IConnector con)
		{
			ArrayList alConnectionConfigList = new ArrayList();
			// Parses the IEC literals in configuration data values into numbers further down.
			IConverterFromIEC iec = APEnvironment.LanguageModelMgr.GetConverterFromIEC();

			if (null != con)
			{
				uint uiConnectionNumber = 0;
				// A missing or unparsable count parameter leaves the count at 0, which returns an
				// empty list.
				if (true == con.HostParameterSet.Contains(268435456L))
				{
					UInt32.TryParse((con.HostParameterSet.GetParameter(268435456L)).Value, out uiConnectionNumber);
				}

				// Settings, path and configuration data for connection i sit at three fixed base
				// IDs plus i.
				for (int i = 0; i < uiConnectionNumber; i++)
				{
					//Create connection object
					EthernetIPConnection connection = new EthernetIPConnection();
					IParameter param = null;
					// Connections of a generic device start out generic; a connection whose name
					// equals the generic connection string is also made generic below.
					if (this.IsGenericDevice)
					{
						connection.GenericConnection();
					}

					//Name (Parameter)
					long lParameterID = 268435457 + i;
					if (true != con.HostParameterSet.Contains(lParameterID))
					{
						break;
					}
					param = con.HostParameterSet.GetParameter(lParameterID);
					connection.stConnectionName = param.Section.Name;
					connection.stHelpString = param.Section.Description;
                    if(connection.stConnectionName == Strings.GenericConnection)
                        connection.GenericConnection();
					
					//Read Connection Settings
					if ( (null != param) && (true == param.HasSubElements) )
					{
						// A DriverSpecific value above 0 marks the inhibit times as stored scaled
						// by 1000. SaveAllConnectionsToConfig writes 1 there when the struct has a
						// "Dummy" sub-element. A missing or non-numeric value counts as 0.
						IParameter13 param13 = param as IParameter13;
						string sDriverSpecific = param13 == null ? null : param13.DriverSpecific;
						int iConvertEDSTimesFlag = 0;
						int.TryParse(sDriverSpecific, out iConvertEDSTimesFlag);
						bool bUsingEDSTimes = (true == iConvertEDSTimesFlag > 0);

						if( true == param.SubElements.Contains("ConnectionNumber") )
						{
							// TryParse writes 0 into the field when parsing fails, so a bad
							// sub-element value resets the field instead of keeping a previous
							// value; the same holds for each TryParse below.
							UInt16.TryParse(param.SubElements["ConnectionNumber"].Value, out connection.usConnectionNumber);
						}

						if( true == param.SubElements.Contains("RPI") )
						{
							// A stored "10000" becomes 10. O->T and T->O both get that single
							// value, so only one RPI survives a save and reload.
							UInt32.TryParse(param.SubElements["RPI"].Value, out connection.uiRPI);
							// display ms, but internally we need us
							connection.uiRPI /= 1000;
							connection.uiOTRPI = connection.uiRPI;
							connection.uiTORPI = connection.uiRPI;
						}

						if( true == param.SubElements.Contains("TimeoutMultiplier") )
						{
							Byte.TryParse(param.SubElements["TimeoutMultiplier"].Value, out connection.byTimeoutMultiplier);
						}

						if (true == param.SubElements.Contains("ApplicationType"))
						{
							ApplicationType appType;
							// The value is saved as the enum's numeric byte value, which
							// Enum.TryParse accepts. A failed parse gives the default
							// ApplicationType.
							Enum.TryParse(param.SubElements["ApplicationType"].Value, out appType);
							connection.ApplicationType = appType;
						}

						if( true == param.SubElements.Contains("OTConnectionParams") )
						{
							UInt16.TryParse(param.SubElements["OTConnectionParams"].Value, out connection.usOTConnectionParams);
						}
						if( true == param.SubElements.Contains("TOConnectionParams") )
						{
							UInt16.TryParse(param.SubElements["TOConnectionParams"].Value, out connection.usTOConnectionParams);
						}

						if( true == param.SubElements.Contains("TransportType") )
						{
							// The TransportType sub-element goes into the combined transport class
							// and trigger byte.
							Byte.TryParse(param.SubElements["TransportType"].Value, out connection.byTransportClass_Trigger);
						}

						if( true == param.SubElements.Contains("TransmissionInhibitTimeScanner") )
						{
							// With the flag set, a stored 20000 becomes 20; without it the value
							// is kept as stored.
							UInt32.TryParse(param.SubElements["TransmissionInhibitTimeScanner"].Value, out connection.uiTransmissionInhibitScanner);
							// display ms, but internally we need us
							if (bUsingEDSTimes)
								connection.uiTransmissionInhibitScanner /= 1000;
						}
						if( true == param.SubElements.Contains("TransmissionInhibitTimeTarget") )
						{
							// Handled the same way as the scanner inhibit time.
							UInt32.TryParse(param.SubElements["TransmissionInhibitTimeTarget"].Value, out connection.uiTransmissionInhibitTarget); 
							// display ms, but internally we need us
							if (bUsingEDSTimes)
								connection.uiTransmissionInhibitTarget /= 1000;
						}

						if( true == param.SubElements.Contains("ConnectionFlags") )
						{
							UInt16.TryParse(param.SubElements["ConnectionFlags"].Value, out connection.usConnectionFlags);
						}

						if( true == param.SubElements.Contains("Config1Size") )
						{
							UInt32 uiProxySize;
							// A missing sub-element sets the size to 0, but an unparsable one
							// leaves the size the new connection object already had.
							if (uint.TryParse(param.SubElements["Config1Size"].Value, out uiProxySize))
								connection.uiProxyConfigSize = uiProxySize;
						}
						else
						{
							connection.uiProxyConfigSize = 0;
						}

						if( true == param.SubElements.Contains("Config2Size") )
						{
							UInt32 uiTargetSize;
							if (uint.TryParse(param.SubElements["Config2Size"].Value, out uiTargetSize))
								connection.uiTargetConfigSize = uiTargetSize;
						}
						else
						{
							connection.uiTargetConfigSize = 0;
						}
					}

					//Connection Path (Parameter)
					lParameterID = 268443649 + i;
					connection.DefaultEDSPath = new EPath(EPath.EPathType.PADDED);
					if (true != con.HostParameterSet.Contains(lParameterID))
					{
						// If the path parameter is missing, this partly read connection is dropped
						// and reading stops.
						break;
					}
					param = con.HostParameterSet.GetParameter(lParameterID);
					if( !string.IsNullOrEmpty(param.DefaultValue) )
					{
						connection.DefaultEDSPath.SetEPath(param.DefaultValue, false);
					}
					else
					{
						connection.DefaultEDSPath.SetEPath(param.Value, false);					
					}

					// clone the connection from the EDS file connection list if it is found
					bool bClonedFromEDS = false;
                    // Finds every EDS connection whose path equals the default path. One with the
                    // same name is preferred, because several EDS connections may share a path.
                    if( (this.EDSFile != null) && (this.EDSFile.HasEDSFile) )
					{
						List<EthernetIPConnection> listConnections = this.EDSFile.ConnectionManager.Connections.FindAll(delegate(EthernetIPConnection edsConnection)
						{
							return edsConnection.ConnectionPath.Equals(connection.DefaultEDSPath);
						});
						if (listConnections.Count > 0)
						{
							// the connection name might be non-unique, so prefer the same name before using the first one
							EthernetIPConnection edsMatch = listConnections.Find(delegate(EthernetIPConnection edsConnection)
							{
								return edsConnection.stConnectionName.Equals(connection.stConnectionName);
							});
							if (null == edsMatch)
							{
								edsMatch = listConnections[0];
							}
							// Only EDS-side data is copied from the match, and the configured path
							// is then rebuilt from the parameter's current Value.
							connection.CloneOnlyEDSData(edsMatch);
							// connection.DefaultEDSPath is already filled with the connection path
							// restore the actually configured connection path
							connection.ConnectionPath = new EPath(EPath.EPathType.PADDED);
							connection.ConnectionPath.SetEPath(param.Value, false);
							bClonedFromEDS = true;
						}
					}
					// With no EDS match, a fresh generic connection is built from the values read
					// so far through Clone, and it gets the configured path.
					if(!bClonedFromEDS)
					{
						EthernetIPConnection connection2 = new EthernetIPConnection();
						connection2.GenericConnection();
						connection2.Clone(connection);
						connection2.ConnectionPath = new EPath(EPath.EPathType.PADDED);
						connection2.ConnectionPath.SetEPath(param.Value, false);

						connection = connection2;
					}

					// set assembly size valid state (input-only and listen-only don't have a valid size at other than EDS file)
					if ((connection.ApplicationType == ApplicationType.EXCLUSIVEOWNER) || (connection.ApplicationType == ApplicationType.REDUNDANTOWNER))
					{
						connection.bOTSizeValid = true;
					}
					connection.bTOSizeValid = true;

					// create the assemblies for this connection
					connection.CreateAssemblies();

					// The producing assembly takes the T->O size and the consuming assembly the
					// O->T size. Their entries are loaded from fixed parameters, keyed by the
					// connection number read above.
					if (null != connection.ProducingAssembly)
					{
						connection.ProducingAssembly.Size = (int)connection.uiTOSize;
						lParameterID = 268894208L;
						if (true == con.HostParameterSet.Contains(lParameterID))
						{
							connection.ProducingAssembly.LoadParamNEntries(con, lParameterID, connection.usConnectionNumber);
						}
					}

					if (null != connection.ConsumingAssembly)
					{
						connection.ConsumingAssembly.Size = (int)connection.uiOTSize;
						lParameterID = 268959744L;
						if (true == con.HostParameterSet.Contains(lParameterID))
						{
							connection.ConsumingAssembly.LoadParamNEntries(con, lParameterID, connection.usConnectionNumber);
						}
					}

					//Configuration Data (Parameter)
					if( (0 < (connection.uiProxyConfigSize + connection.uiTargetConfigSize)) || (connection.IsGenericConnection))
					{
						lParameterID = 268439553 + i;
						if (true == con.HostParameterSet.Contains(lParameterID))
						{
							param = con.HostParameterSet.GetParameter(lParameterID);

							//Read data from declaration
							//Default value may not be set for all devices
							if(connection.IsGenericConnection)
							{
								// For a base type of "ARRAY[0..7] OF BYTE", the text between the
								// brackets is "0..7". Splitting it on ',' and '.' gives three
								// parts, so a default-data buffer of proxy plus target size is
								// allocated.
								string stTypeString = param.BaseType;
								int array_S = stTypeString.IndexOf('[');
								int array_E = stTypeString.IndexOf(']');
								
								if ( (-1 < array_S) && (-1 < array_E) )
								{
									char[] arraySeperator = {',', '.'};
									string[] stArrayBounds = stTypeString.Substring(array_S+1, array_E-array_S-1).Split(arraySeperator);
									if(stArrayBounds.Length >= 3)
									{
										connection.byDefData = new byte[connection.uiProxyConfigSize + connection.uiTargetConfigSize];
									}
								}
							}

							//Extract Value from Declaration
							string stValue = param.Value;
							stValue = stValue.Replace("[", "").Replace("]", "");
							int iEntry = 0;
							List<byte> proxyCfgData = new List<byte>((int) connection.uiProxyConfigSize);
							List<byte> targetCfgData = new List<byte>((int) connection.uiTargetConfigSize);
							// serialize it
							foreach(string str in stValue.Split(new char[]{','}) )
							{
								try
								{
									object objOut = null;
									TypeClass tClass = default(TypeClass);
									// An entry that does not parse, or does not fit in a byte
									// (Convert.ToByte throws above 255), is skipped by the empty
									// catch. iEntry still advances, so the proxy/target split
									// stays on entry position.
									iec.GetInteger(str, ref objOut, ref tClass);
									if (iEntry < connection.uiProxyConfigSize)
										proxyCfgData.Add(System.Convert.ToByte(objOut));
									else
										targetCfgData.Add(System.Convert.ToByte(objOut));
								}
								catch
								{
								}
								iEntry++;
							}
							// Assemblies are only filled when their size is non-zero.
							if ( connection.uiProxyConfigSize > 0)
								connection.proxyConfigAssembly.SetData(proxyCfgData);
							if ( connection.uiTargetConfigSize > 0)
								connection.targetConfigAssembly.SetData(targetCfgData);
						}
					}
					alConnectionConfigList.Add(connection);
				}
			}
			return alConnectionConfigList;
		}

		/// <summary>
		/// Saves all the connections to the configuration
		/// </summary>
		/// <param name="con">connector object</param>
		/// <param name="connectionconfiglist">Connection list which should be stored to configuration</param>
		public void SaveAllConnectionsToConfig(IConnector con, ArrayList connectionconfiglist)
		{
			if (null != con)
			{
				// Integer values are formatted as decimal IEC literals.
				IConverterToIEC iecTo = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Decimal);
				IParameterSet2 ps = null;
				IStringTable st = null;
				IParameterSection2 connSec = null;
				try
				{
					// A host parameter set without IParameterSet2 leaves ps and the string table
					// null, because the cast failure is swallowed.
					ps = (IParameterSet2)con.HostParameterSet;
					st = ps.StringTable;
				}
				catch
				{
				}

				if (null != ps)
				{
					// Every connection group is filed under a "Device connections" section;
					// without it the method returns without saving.
					connSec = SectionHelper.GetOrCreateSection(ps, null, "Device connections", string.Empty);
					if( null == connSec ) return;
				}
				IStringRef srName;
				IStringRef srHelp;

				//Check for changed list size
				int iConnNoFromParameter = 0;
				//Check if there are connections
				if (true == con.HostParameterSet.Contains(268435456L))
				{
					// The old count is read before the new count is written, so that leftover
					// groups can be found. When the count parameter is missing, the old count is 0
					// and no new count is written.
					Int32.TryParse((con.HostParameterSet.GetParameter(268435456L)).Value, out iConnNoFromParameter);
					(con.HostParameterSet.GetParameter(268435456L)).Value = connectionconfiglist.Count.ToString();
				}

				// With 5 stored groups and 3 connections, indices 3 and 4 lose their settings,
				// path and configuration data parameters and their subsection.
				if (iConnNoFromParameter > connectionconfiglist.Count)
				{
					//There are connections to delete
					for (int i = connectionconfiglist.Count; i < iConnNoFromParameter; i++)
					{
						long lParameterId = 268435457 + i;
						IParameterSection connectionSection = null;
						IParameter connectionParam = con.HostParameterSet.GetParameter(lParameterId);
						if(null != connectionParam)
						{
							connectionSection = connectionParam.Section;
						}
						con.HostParameterSet.RemoveParameter(lParameterId);

						lParameterId = 268443649 + i;
						con.HostParameterSet.RemoveParameter(lParameterId);

						lParameterId = 268439553 + i;
						con.HostParameterSet.RemoveParameter(lParameterId);

						if(null != connectionSection)
						{
							connSec.RemoveSubSection(connectionSection);
						}
					}
				}

				//Loop trough each connection and save the configuration
				for (int i = 0; i < connectionconfiglist.Count; i++)
				{
					EthernetIPConnection connection = (EthernetIPConnection)connectionconfiglist[i];
					uint uiConnectionPathSize = 0;
					string stConnectionPath = "";
					if (null != connection.ConnectionPath)
					{
						// The path is converted to an IEC byte-array string, and its byte length
						// comes back through uiConnectionPathSize.
						stConnectionPath = connection.ConnectionPath.GetIECArray(out uiConnectionPathSize);
					}

					IParameter connectionParam = null;
					IParameterSection connectionSection = null;
					long lParameterId = 268435457 + i;
					//Check if Parameter is existing
					if (true == con.HostParameterSet.Contains(lParameterId))
					{
						//Delete old parameters
						connectionParam = con.HostParameterSet.GetParameter(lParameterId);
						connectionSection = connectionParam.Section;
						con.HostParameterSet.RemoveParameter(lParameterId);
						con.HostParameterSet.RemoveParameter(268443649L + i);
						con.HostParameterSet.RemoveParameter(268439553L + i);
						if(null != connectionSection)
						{
							connSec.RemoveSubSection(connectionSection);
						}
						connectionSection = null;
						connectionParam = null;
					}

					if (null == connectionParam)
					{
						//Create Section
						try
						{
							// A new subsection named after the connection holds a read-only
							// settings struct. If creation throws, connectionParam stays null and
							// the settings block below is skipped.
							srName = st.CreateStringRef("", "", connection.stConnectionName);
							srHelp = st.CreateStringRef("", "", connection.stHelpString);
							connectionSection = connSec.AddSubSection(srName, srHelp, -1);
							//Create connection
							srName = st.CreateStringRef("", "", "Connection Settings");
							srHelp = st.CreateStringRef("", "", "");
							connectionParam = ps.AddParameter(lParameterId, srName, srHelp, AccessRight.Read, AccessRight.Read, ChannelType.None, "localTypes:StructEthernetIPConnection", connectionSection);
						}
						catch
						{
						}
					}
					else
					{
						connectionSection = connectionParam.Section;
					}

					//Write Values into connection
					if( (null != connectionParam) && (true == connectionParam.HasSubElements) )
					{
						int iConvertEDSTimesFlag = 0;
						IParameter13 param13 = connectionParam as IParameter13;
						// The presence of the "Dummy" sub-element selects the scaled inhibit-time
						// format. The flag is stored in DriverSpecific at the end, so
						// ReadAllConnectionsFromConfig can undo the scaling.
						if((param13 != null) && (param13.SubElements.Contains("Dummy")))
						{
							iConvertEDSTimesFlag = 1;
						}

						if(true == connectionParam.SubElements.Contains("ConnectionNumber"))
						{
							// Connection numbers are renumbered to the list index and written back
							// to the object, so they always run 0..Count-1 in list order.
							connectionParam.SubElements["ConnectionNumber"].Value = i.ToString();
							connection.usConnectionNumber = (UInt16)i;
						}

						if(true == connectionParam.SubElements.Contains("RPI"))
						{
							// The in-memory RPI is multiplied by 1000 for storage: an RPI of 10 is
							// written as "10000".
							connectionParam.SubElements["RPI"].Value = (connection.uiRPI * 1000).ToString();
						}

						if(true == connectionParam.SubElements.Contains("TimeoutMultiplier"))
						{
							connectionParam.SubElements["TimeoutMultiplier"].Value = connection.byTimeoutMultiplier.ToString();
						}

						if (true == connectionParam.SubElements.Contains("ApplicationType"))
						{
							connectionParam.SubElements["ApplicationType"].Value = ((byte)connection.ApplicationType).ToString();
						}

						if (true == connectionParam.SubElements.Contains("OTConnectionParams"))
						{
							connectionParam.SubElements["OTConnectionParams"].Value = connection.usOTConnectionParams.ToString();
						}

						if (true == connectionParam.SubElements.Contains("TOConnectionParams"))
						{
							connectionParam.SubElements["TOConnectionParams"].Value = connection.usTOConnectionParams.ToString();
						}

						if(true == connectionParam.SubElements.Contains("TransportType"))
						{
							connectionParam.SubElements["TransportType"].Value = connection.byTransportClass_Trigger.ToString();
						}

						if(true == connectionParam.SubElements.Contains("TransmissionInhibitTimeScanner"))
						{
							// Unscaled, the scanner time is written unchanged as a DWORD; scaled,
							// it is multiplied by 1000.
							if(0 == iConvertEDSTimesFlag)
								connectionParam.SubElements["TransmissionInhibitTimeScanner"].Value = iecTo.GetInteger(connection.uiTransmissionInhibitScanner, TypeClass.DWord);
							else
								connectionParam.SubElements["TransmissionInhibitTimeScanner"].Value = iecTo.GetInteger(connection.uiTransmissionInhibitScanner*1000, TypeClass.DWord);
						}
						if(true == connectionParam.SubElements.Contains("TransmissionInhibitTimeTarget"))
						{
							if(0 == iConvertEDSTimesFlag)
							{
								// Unscaled, the target time must fit a BYTE. It is clamped to 255
								// in the object too, so 300 becomes 255 both in memory and in
								// storage.
								connection.uiTransmissionInhibitTarget = Math.Min(connection.uiTransmissionInhibitTarget, 255);
								connectionParam.SubElements["TransmissionInhibitTimeTarget"].Value = iecTo.GetInteger(connection.uiTransmissionInhibitTarget, TypeClass.Byte);
							}
							else
								connectionParam.SubElements["TransmissionInhibitTimeTarget"].Value = iecTo.GetInteger(connection.uiTransmissionInhibitTarget*1000, TypeClass.DWord);
						}

						if(true == connectionParam.SubElements.Contains("ConnectionFlags"))
						{
							connectionParam.SubElements["ConnectionFlags"].Value = connection.usConnectionFlags.ToString();
						}

						if(true == connectionParam.SubElements.Contains("ConnectionPathSize"))
						{
							connectionParam.SubElements["ConnectionPathSize"].Value = uiConnectionPathSize.ToString();
						}

						if(true == connectionParam.SubElements.Contains("Config1Size"))
						{
							connectionParam.SubElements["Config1Size"].Value = connection.uiProxyConfigSize.ToString();
						}

						if(true == connectionParam.SubElements.Contains("Config2Size"))
						{
							connectionParam.SubElements["Config2Size"].Value = connection.uiTargetConfigSize.ToString();
						}

						if (param13 != null)
						{
							param13.DriverSpecific = iConvertEDSTimesFlag.ToString();
						}
					}

					//Create Connection Path Parameter
					IParameter connPathParam = null;
					lParameterId = 268443649 + i;
					//Check if Parameter is existing
					if (true == con.HostParameterSet.Contains(lParameterId))
					{
						connPathParam = con.HostParameterSet.GetParameter(lParameterId);
						//Check if the old parameter has the same length as the new parameter
						string stPathBaseType = String.Format(CultureInfo.InvariantCulture, "ARRAY[0..{0}] OF BYTE", (uiConnectionPathSize - 1));
						if(connPathParam.BaseType != stPathBaseType)
						{
							//Delete the old Parameter and create a new one
							con.HostParameterSet.RemoveParameter(lParameterId);
							connPathParam = null;
						}
					}
					if(null == connPathParam)
					{
						//Create Parameter
						try
						{
							string stBaseType = String.Format("std:ARRAY[0..{0}] OF BYTE", (uiConnectionPathSize - 1));
							srName = st.CreateStringRef("", "", "Connection Path");
							srHelp = st.CreateStringRef("", "", "");
							connPathParam = ps.AddParameter(lParameterId, srName, srHelp, AccessRight.Read, AccessRight.Read, ChannelType.None, stBaseType, connectionSection);
						}
						catch
						{
						}
					}

					if(null != connPathParam)
					{
						uint uiEDSPathSize3 = 0;
						// The EDS path is recorded as the default value except for generic
						// connections, and the configured path is always written as the value.
						if(!connection.IsGenericConnection)
							(connPathParam as IDataElement7).SetDefaultValue(connection.DefaultEDSPath.GetIECArray(out uiEDSPathSize3));
						connPathParam.Value = stConnectionPath;
					}

					//Create Config Data Parameter
					if ((connection.uiProxyConfigSize > 0) || (connection.uiTargetConfigSize > 0))
					{
						lParameterId = 268439553 + i;
						IParameter configDataParam = null;
						// Proxy size 4 plus target size 2 gives ARRAY[0..5] OF BYTE. The data is
						// proxy bytes followed by target bytes, the same order the read method
						// uses to split them.
						string stBaseType = String.Format(CultureInfo.InvariantCulture, "ARRAY[0..{0}] OF BYTE", ((connection.uiProxyConfigSize + connection.uiTargetConfigSize) - 1));
						//Check if Parameter is existing
						if (true == con.HostParameterSet.Contains(lParameterId))
						{
							configDataParam = con.HostParameterSet.GetParameter(lParameterId);
							//Check if the old parameter has the same length as the new parameter
							if(configDataParam.BaseType != stBaseType)
							{
								//Delete the old Parameter and create a new one
								con.HostParameterSet.RemoveParameter(lParameterId);
								configDataParam = null;
							}
						}
						if(null == configDataParam)
						{
							//Create Parameter
							try
							{
								stBaseType = "std:" + stBaseType;
								srName = st.CreateStringRef("", "", "Configuration Data");
								srHelp = st.CreateStringRef("", "", "");
								configDataParam = ps.AddParameter(lParameterId, srName, srHelp, AccessRight.Read, AccessRight.Read, ChannelType.None, stBaseType, connectionSection);
							}
							catch
							{
							}
						}

						if(null != configDataParam)
						{
							List<byte> proxyCfgData = new List<byte>((int) connection.uiProxyConfigSize);
							List<byte> targetCfgData = new List<byte>((int) connection.uiTargetConfigSize);
							List<byte> cfgData = new List<byte>((int) (connection.uiProxyConfigSize + connection.uiTargetConfigSize));
							// get the data from the assemblies
							if ( connection.uiProxyConfigSize > 0)
								proxyCfgData = connection.proxyConfigAssembly.GetData();
							if ( connection.uiTargetConfigSize > 0)
								targetCfgData = connection.targetConfigAssembly.GetData();

							cfgData.AddRange(proxyCfgData);
							cfgData.AddRange(targetCfgData);
							configDataParam.Value = CIPHelper.ConvertByteArrayToString(  cfgData.ToArray() );
						}
					}
					else
					{
						// With no configuration data, any old configuration data parameter at this
						// index is removed.
						lParameterId = 268439553 + i;
						con.HostParameterSet.RemoveParameter(lParameterId);
					}
				}
			}
		}

		/// <summary>
		///  Create the connection mappings.
		/// </summary>
		/// <param name="con">connector object</param>
		/// <param name="connectionconfiglist"> Connection List for which to create mappings</param>
		/// <param name="bCreateFillBytes">whether the channels' bit sizes are filled up to whole bytes</param>
		public void CreateConnectionMapping(IConnector con, ArrayList connectionconfiglist, bool bCreateFillBytes = false)
		{
			//Last Input Parameter  
			long lLastInputParameter = 268500992L;
			//Last Output Parameter
			long lLastOutputParameter = 268566528L;
			// The creator is fetched anew for each connection with the current next-free IDs.
			// CreateMapping advances those IDs by reference, so each connection's channels follow
			// the previous one's. An exception for one connection is swallowed and the loop
			// continues.
			BaseMappingCreator mappingCreator = null;
			//Create Mappings for all connections
			for (int k = 0; k < connectionconfiglist.Count; k++)
			{
				EthernetIPConnection connection = (EthernetIPConnection)connectionconfiglist[k];
				try
				{
					mappingCreator = this.GetChannelMappingCreator(con, lLastInputParameter, lLastOutputParameter);
					if( null != mappingCreator )
						mappingCreator.CreateMapping(con, connection, ref lLastInputParameter, ref lLastOutputParameter, bCreateFillBytes);
				}
				catch
				{
				}
			}

			//Remove old mappings
			while (true == con.HostParameterSet.Contains(lLastInputParameter))
			{
				// Channel parameters from the next free ID onward are left over from an earlier,
				// larger mapping and are removed. Removal stops at the first missing ID.
				con.HostParameterSet.RemoveParameter(lLastInputParameter);
				lLastInputParameter++;
			}
			while (true == con.HostParameterSet.Contains(lLastOutputParameter))
			{
				con.HostParameterSet.RemoveParameter(lLastOutputParameter);
				lLastOutputParameter++;
			}
		}

		public void InsertChannel(IConnector connector, EthernetIPConnection connection, long ParameterID)
		{
			// Channel edits only take effect with the parameter-based creator. With the array or
			// single-type creator the cast gives null and the call does nothing. The fixed start
			// IDs match those used in CreateConnectionMapping.
			CIPParameterMappingCreator mappCreator = GetChannelMappingCreator(connector, 268500992L, 268566528L) as CIPParameterMappingCreator;
			if (null != mappCreator)
			{
				mappCreator.InsertChannel(connector, connection, ParameterID);
			}
		}

		public void RemoveChannel(IConnector connector, long ParameterID)
		{
			// Gated on the parameter-based creator in the same way as InsertChannel.
			CIPParameterMappingCreator mappCreator = GetChannelMappingCreator(connector, 268500992L, 268566528L) as CIPParameterMappingCreator;
			if (null != mappCreator)
			{
				mappCreator.RemoveChannel(connector, ParameterID);
			}
		}

		public void SwapChannels(IConnector connector, long ParameterID1, long ParameterID2)
		{
			// Gated on the parameter-based creator in the same way as InsertChannel.
			CIPParameterMappingCreator mappCreator = GetChannelMappingCreator(connector, 268500992L, 268566528L) as CIPParameterMappingCreator;
			if (null != mappCreator)
			{
				mappCreator.SwapChannels(connector, ParameterID1, ParameterID2);
			}
		}

		public void EditChannel(IConnector connector, AssemblyParameter cipParam, long ParameterID)
		{
			// Gated on the parameter-based creator in the same way as InsertChannel.
			CIPParameterMappingCreator mappCreator = GetChannelMappingCreator(connector, 268500992L, 268566528L) as CIPParameterMappingCreator;
			if (null != mappCreator)
			{
				mappCreator.EditChannel(connector, cipParam, ParameterID);
			}
		}

		/// <summary>
		///  Return IEC mapping creator depending on used mapping type.
		/// </summary>
		/// <param name="lLastInputParameter">last input parameter used</param>
		/// <param name="lLastOutputParameter">last output parameter used (only needed if single type is used and there are no iputs)</param>
		/// <returns>The MappingCreator object</returns>
		private BaseMappingCreator GetChannelMappingCreator(IConnector con, long lLastInputParameter, long lLastOutputParameter)
		{
			BaseMappingCreator mappingCreator = null;
			// check if this is a CIP configuration device at a ELREVIA CIP Scanner
			IConnector10 conParentConnector = EtherNetIPHelper.GetParentConnector(con) as IConnector10;
			IDeviceObject14 devObj = con.GetDeviceObject() as IDeviceObject14;
			// The device object is cast and its type definitions are read on every call, before
			// the branches run.
			ITypeList typeList = devObj.TypeDefinitions;
			// Parameter-based mapping is used for descriptions of config version 3.5.6 or later,
			// or for older ones that declare both CIPParamN types. Otherwise a ELREVIA scanner
			// gets BYTE arrays, and any other scanner gets single-type channels.
			if ( (ENIPConfigVersionManager.HasConfigVersionParam(con) && 
				  ((ENIPConfigVersionManager.GetConfigVersion(devObj) >= new Version(3, 5, 6, 0)) // this is a 3.5.6 handled device description
				   || (typeList.Types.ContainsKey("localTypes:CIPParamN") && typeList.Types.ContainsKey("localTypes:CIPBaseParamN")) // if old 3.5.3 / 3.5.4 description has these types declared for compatibility with CAA / IDataElements, use CAA mode
				  )
				 )
			   )
			{
				mappingCreator = new CIPParameterMappingCreator();
			}
			else if (EtherNetIPHelper.IsELREVIAScanner(conParentConnector))
			{
				mappingCreator = new ArrayMappingCreator();
				(mappingCreator as ArrayMappingCreator).ArrayBaseType = "BYTE";
			}
			else
			{
				// Channels are BYTE unless the parameter at the input start ID has base type WORD.
				// When it does not, the output start ID is checked. With no inputs and a WORD
				// first output, WORD is chosen.
				ChannelMappingType byteOrWord = ChannelMappingType.BYTE;
				mappingCreator = new SingleTypeMappingCreator();
				(mappingCreator as SingleTypeMappingCreator).MappingType = ChannelMappingType.BYTE;
				if (con.HostParameterSet.Contains(lLastInputParameter))
				{
					IParameter param = con.HostParameterSet.GetParameter(lLastInputParameter);
					if (param.BaseType.Equals("WORD"))
					{
						(mappingCreator as SingleTypeMappingCreator).MappingType = ChannelMappingType.WORD;
						byteOrWord = ChannelMappingType.WORD;
					}
				}

				if (byteOrWord == ChannelMappingType.BYTE)
				{
					if (con.HostParameterSet.Contains(lLastOutputParameter))
					{
						IParameter param = con.HostParameterSet.GetParameter(lLastOutputParameter);
						if (param.BaseType.Equals("WORD"))
						{
							(mappingCreator as SingleTypeMappingCreator).MappingType = ChannelMappingType.WORD;
							byteOrWord = ChannelMappingType.WORD;
						}
					}
				}
			}
			return mappingCreator;
		}
	}
}
