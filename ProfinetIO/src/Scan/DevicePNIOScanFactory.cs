/*
 * Provides the PROFINET IO side of a device scan: it defines the extra grid columns (station name,
 * optional ident number, MAC, IP, subnet mask and a hidden item reference), validates and converts
 * their values between text and raw bytes, filters rows, and maps scanned slaves, modules and
 * submodules onto configuration objects and into a device tree. A working instance comes from
 * GetInstance, which binds ScanData to a project and root and reloads its configuration; only the
 * four-argument overload also creates the MenuController that GetAdditionalControls, FilterData
 * and Dispose use. ReadResult fills the shared ScanResult, and ScanDevicesToTree,
 * FindMatchingDevice and the after-multi-select methods then look devices up in it, so ReadResult
 * has to run first. Parameters are matched by their lParameterID throughout, so the IDs set in the
 * Create methods tie all of these methods together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceScan;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.GsdmlDB;
using PELTELOR.ElreVia.ProfinetIO.Online;
using PELTELOR.ElreVia.ProfinetIO.Util;
using PELTELOR.ElreVia.DeviceEditor.Util;

namespace PELTELOR.ElreVia.ProfinetIO.Scan
{
	/// <summary>
	/// One object implements the factory, tree and result interfaces together, so the same instance
	/// carries ScanData and ScanResult through the whole scan; a default-constructed instance has
	/// neither ScanData nor a menu controller until GetInstance builds a new one.
	/// </summary>
	[TypeGuid("{3ABF5ACD-9882-4453-8DB0-DF53866F9F8D}")]
	internal class DevicePNIOScanFactory : IDeviceScannerFactory4, IDeviceScannerFactory3, IDeviceScannerFactory2, IDeviceScannerFactory, IDisposable, IScannerBusPositionIndependent, IScanResultProvider, IScanDevdescProvider, IDeviceScannerTree2, IDeviceScannerTree, IDeviceScannerTreeNewList
	{
		/// <summary>
		/// Set only by the four-argument GetInstance; GetAdditionalControls, FilterData and Dispose
		/// dereference it, so they need an instance created on that path.
		/// </summary>
		internal MenuController menuController;

		private SortedDictionary<int, List<IDeviceDescription>> devdescs = new SortedDictionary<int, List<IDeviceDescription>>();

		/// <summary>
		/// Scan state for the session; ReadResult initialises it, and every later lookup by scanner
		/// item or by item reference reads from it.
		/// </summary>
		private ScanResult scanResult = new ScanResult();

#region Constructor
		/// <summary>
		/// Leaves ScanData and menuController unset; per-project instances are built by
		/// GetInstance.
		/// </summary>
		public DevicePNIOScanFactory()
		{
		}
#endregion

		/// <summary>
		/// bMatch is true for types 80, 81 and 82, but only type 80 is reported as enabled, e.g.
		/// iType 81 yields bMatch true and a false return.
		/// </summary>
		public bool Enabled(int iType, out bool bMatch)
		{
			bMatch = GetMatch(iType);
			if(80 == iType)
				return true;
			return false;
		}
		
		public bool GetMatch(int iType)
		{
			if((80 == iType) || (81 == iType) || (82 == iType))
				return true;
			return false;
		}

		public bool IdentifyButtonAvailable(int iDeviceType)
		{
			return false;
		}

		public bool NominateButtonAvailable(int iDeviceType)
		{
			return false;
		}

        /// <summary>
        /// In the four-argument GetInstance this is the same object the menu controller holds, so
        /// configuration reloads are seen by both.
        /// </summary>
        internal ScanData ScanData { get;set; }

		/// <summary>
		/// Each call returns a new factory bound to the given project and root and reloads the PN
		/// configuration, so later comparisons use the current project data; menuController stays
		/// null on this path.
		/// </summary>
		public IDeviceScannerFactory3 GetInstance(int projectHandle, Guid rootGuid)
		{
			DevicePNIOScanFactory scanfactory = new DevicePNIOScanFactory();
			scanfactory.ScanData = new ScanData(projectHandle, rootGuid);
			scanfactory.ScanData.ReloadPNConfig();

			return scanfactory;
		}

		/// <summary>
		/// Linear search returning the first parameter with the given ID, or null when none has it.
		/// </summary>
		internal static DeviceScanAdditionalParameters FindAdditionalParam(List<DeviceScanAdditionalParameters> paramlist, long paramID)
		{
			foreach(DeviceScanAdditionalParameters param in paramlist)
			{
				if(param.lParameterID == paramID)
					return param;
			}

			return null;
		}

		/// <summary>
		/// Uses the station name (ID 10); when it is empty the user is asked whether to take the
		/// default name that ScanData derives from the device description. Returns false only when
		/// the user agrees but no default can be derived; answering No leaves the name empty and
		/// still returns true. A derived default is written back into the station name parameter.
		/// </summary>
		public bool NominateButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
		{
			bool bResult = true;

			String stationname = String.Empty;
			DeviceScanAdditionalParameters param = FindAdditionalParam(paramlist, 10L);
			if(param != null)
			{
				stationname = param.stValue;
			}
			if(String.IsNullOrEmpty(stationname))
			{
				PromptResult result = APEnvironment.MessageService.Prompt(Strings.MessageStationNameDefault, PromptChoice.YesNo, PromptResult.Yes, "DeviceScan.PromptUseDefaultStationname");
				if(result == PromptResult.Yes)
				{
					stationname = ScanData.GetDefaultStationname(devdesc);
					if(String.IsNullOrEmpty(stationname))
					{
						APEnvironment.MessageService.Warning(Strings.ErrorStationNameEmpty, "DeviceScan.WarningStationNameEmpty");
						bResult = false;
					}
					else
					{
						param.stValue = stationname;
						bResult = true;
					}
				}
			}
			return bResult;
		}

		public bool IdentifyButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
		{
			return false;
		}

		public void UploadButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
		{
			return;
		}

		public bool UploadDeviceDescriptionAvailable(int iDeviceType)
		{
			return false;
		}

		/// <summary>
		/// Only types 81 and 82 get columns; any other type gets an empty list. The Add order fixes
		/// list order: station name, the ident number only when ScanData.IsIdentNrEnabled, then
		/// MAC, IP, subnet mask and the hidden item reference. Each parameter keeps its fixed
		/// nIndex whether or not the ident column is present.
		/// </summary>
		public List<DeviceScanAdditionalParameters> GetAdditionalParameters(int iType)
		{
			if(iType==81||iType==82)
			{
				DeviceScanAdditionalParameters paramStationName = CreateStationNameParam();
				DeviceScanAdditionalParameters paramMac = CreateMacParam();
				DeviceScanAdditionalParameters paramIp = CreateIPParam();
				DeviceScanAdditionalParameters paramSub = CreateSubnetMaskParam();
				DeviceScanAdditionalParameters paramIdentNum = CreateIdentNumberParam();
				DeviceScanAdditionalParameters paramModuleItemRef = CreateScanItemRefParam();

				List<DeviceScanAdditionalParameters> result = new List<DeviceScanAdditionalParameters>();
				result.Add(paramStationName);
				if(this.ScanData.IsIdentNrEnabled)
				{
					result.Add(paramIdentNum);
				}
				result.Add(paramMac);
				result.Add(paramIp);
				result.Add(paramSub);
				result.Add(paramModuleItemRef);
				return result;
			}
			return new List<DeviceScanAdditionalParameters>();  
		}

		/// <summary>
		/// Editable station name column; its ID 10 is the key used by NominateButtonClicked,
		/// FilterData, CheckIsSlave and GetParameterEquality.
		/// </summary>
		internal DeviceScanAdditionalParameters CreateStationNameParam()
		{
			DeviceScanAdditionalParameters param = new DeviceScanAdditionalParameters();
			param.stColumnName = ScanRes.ColumnStationName;
			param.bEditable = true;
			param.alignment = HorizontalAlignment.Left;
			param.nIndex = ParamIndex.StationName;
			param.nColumnIndex = ColumnIndex.StationName;
			param.lParameterID = 10L;
			param.wType = 16;
			return param;
		}

		/// <summary>
		/// Read-only MAC column with ID 11, the first ID that ConvertStringFromParameter decodes.
		/// </summary>
		internal DeviceScanAdditionalParameters CreateMacParam()
		{
			DeviceScanAdditionalParameters param = new DeviceScanAdditionalParameters();
			param.stColumnName = ScanRes.ColumnMAC;
			param.bEditable = false;
			param.alignment = HorizontalAlignment.Left;
			param.nIndex = ParamIndex.Mac;
			param.nColumnIndex = ColumnIndex.Mac;
			param.lParameterID = 11L;
			param.wType = 26;
			return param;
		}

		/// <summary>
		/// Editable IP column with ID 12, edited through an IP address cell editor and validated by
		/// CheckIPAddress in CheckInput.
		/// </summary>
		internal DeviceScanAdditionalParameters CreateIPParam()
		{
			DeviceScanAdditionalParameters param = new DeviceScanAdditionalParameters();
			param.stColumnName = ScanRes.ColumnIP;
			param.bEditable = true;
			param.alignment = HorizontalAlignment.Left;
			param.nIndex = ParamIndex.IP;
			param.nColumnIndex = ColumnIndex.IP;
			param.lParameterID = 12L;
			param.editor = new IPAddressCellEditor();
			param.wType = 26;
			return param;
		}

		/// <summary>
		/// Editable subnet mask column with ID 13; it shares the IP editor and the dotted four-byte
		/// check.
		/// </summary>
		internal DeviceScanAdditionalParameters CreateSubnetMaskParam()
		{
			DeviceScanAdditionalParameters param = new DeviceScanAdditionalParameters();
			param.stColumnName = ScanRes.ColumnSubnetMask;
			param.bEditable = true;
			param.alignment = HorizontalAlignment.Left;
			param.nIndex = ParamIndex.SubnetMask;
			param.nColumnIndex = ColumnIndex.SubnetMask;
			param.lParameterID = 13L;
			param.editor = new IPAddressCellEditor();
			param.wType = 26;
			return param;
		}

		/// <summary>
		/// Read-only ident number column with ID 14; FilterData may overwrite its empty value with
		/// an error text.
		/// </summary>
		internal DeviceScanAdditionalParameters CreateIdentNumberParam()
		{
			DeviceScanAdditionalParameters param = new DeviceScanAdditionalParameters();
			param.stColumnName = ScanRes.ColumnIdentNr;
			param.bEditable = false;
			param.alignment = HorizontalAlignment.Left;
			param.nIndex = ParamIndex.IdentNr;
			param.nColumnIndex = ColumnIndex.IdentNr;
			param.lParameterID = 14L;
			param.wType = 12;
			return param;
		}		
		
		/// <summary>
		/// Hidden column with ID 20 whose value ScanDevicesToTree, InitScanModule and
		/// InitScanSubmodule use to find the matching scan item; its name is a fixed literal, not a
		/// resource string.
		/// </summary>
		internal DeviceScanAdditionalParameters CreateScanItemRefParam()
		{
			DeviceScanAdditionalParameters param = new DeviceScanAdditionalParameters();
			param.stColumnName = "ModuleRef";
			param.bEditable = false;
			param.alignment = HorizontalAlignment.Left;
			param.nIndex = ParamIndex.ItemRef;
			param.nColumnIndex = ColumnIndex.ItemRef;
			param.lParameterID = 20L;
			param.wType = 16;
			param.bHidden = true;
			return param;
		}

		/// <summary>
		/// Grid column positions; each is two above the ParamIndex of the same parameter, e.g.
		/// StationName is column 2 and index 0.
		/// </summary>
		internal static class ColumnIndex
		{
			internal const int StationName = 2;
			internal const int IdentNr = 3;
			internal const int Mac = 4;
			internal const int IP = 5;
			internal const int SubnetMask = 6;
			internal const int ItemRef = 7;
		}

		/// <summary>
		/// Fixed nIndex values that CheckInput switches on; they do not shift when the ident number
		/// column is left out of the list.
		/// </summary>
		internal static class ParamIndex
		{
			internal const int StationName = 0;
			internal const int IdentNr = 1;
			internal const int Mac = 2;
			internal const int IP = 3;
			internal const int SubnetMask = 4;
			internal const int ItemRef = 5;
		}

		/// <summary>
		/// Cached control list so repeated calls return the same list instead of adding the toolbar
		/// again.
		/// </summary>
		private List<Control> _controlslist = new List<Control>();

		/// <summary>
		/// For type 81 the cache is rebuilt when it is empty or its first control has been
		/// disposed, then the same list instance is returned; other types get null.
		/// </summary>
		public List<Control> GetAdditionalControls(int iDeviceType)
		{
			if(81 == iDeviceType)
			{
				if(_controlslist.Count == 0 || _controlslist[0].IsDisposed) // maybe we return a disposed control
				{
					_controlslist.Clear();
					_controlslist.Add(menuController.ToolBar);
				}

				return _controlslist;
			}
			return null;
		}

		/// <summary>
		/// Returns true to keep a row. The ident number stage may change a cell value, and the
		/// unnamed-only stage decides whether the row stays.
		/// </summary>
		public bool FilterData(List<DeviceScanAdditionalParameters> paramlist)
		{
			if(this.ScanData.IsIdentNrEnabled)
			{
				// Any exception in this stage, such as a missing ID 12 or 13 in the dictionary or
				// text that cannot be converted, ends the stage and the row goes on to the
				// unnamed-only check.
				try
				{
					Dictionary<int, DeviceScanAdditionalParameters> paramDict = new Dictionary<int, DeviceScanAdditionalParameters>();
					foreach(DeviceScanAdditionalParameters param in paramlist)
					{
						// Later entries with the same ID replace earlier ones, so the dictionary
						// holds the last parameter per ID.
						paramDict[(int)param.lParameterID] = param;
					}
					if(paramDict.ContainsKey(14) && String.IsNullOrEmpty(paramDict[14].stValue))
					{
						Byte[] ipAdr      = ConverterHelper.ConvertStringToArray(paramDict[12].stValue, 4);
						Byte[] masterMask = ConverterHelper.ConvertStringToArray(paramDict[13].stValue, 4);

						UInt32 configAdrMaster = IPTool.ConvertIPBytes(ScanData.MasterConfig.IPAddress);
						UInt32 configMaskMaster = IPTool.ConvertIPBytes(ScanData.MasterConfig.DefaultSlaveSubnetMask);
						UInt32 configNetAddr = (configAdrMaster & configMaskMaster);

						UInt32 netAdr = IPTool.ConvertIPBytes(ipAdr);
						UInt32 maskNetAddr = IPTool.ConvertIPBytes(masterMask);

						UInt32 ipNetAddr = (netAdr & maskNetAddr);

						// An all-zero scanned address also counts as a mismatch, whatever the
						// network part.
						if(netAdr == 0 || configNetAddr != ipNetAddr)
						{
							paramDict[14].stValue = Strings.ErrorScanIdentNr;
						}
					}
				}
				catch(Exception)
				{
				}
			}
			// With the unnamed-only view a row is kept only when its station name is null or
			// empty; a null list or a list without ID 10 drops the row.
			if(menuController.ShowUnnnamedOnly)
			{
				if(paramlist != null)
				{
					foreach(DeviceScanAdditionalParameters param in paramlist)
					{
						if(param.lParameterID == 10L)
						{
							if(param.stValue == null || param.stValue == String.Empty)
								return true;
							return false;
						}
					}
				}
				return false;
			}
			return true;
		}

		public bool CheckInput(DeviceScanAdditionalParameters param, String stData)
		{
			switch(param.nIndex)
			{
				case ParamIndex.StationName:
					if(!CheckStationName(stData))
					{
						return true;
					}
					param.wType = 16;
					break;
				case ParamIndex.IdentNr:
					return true;
				// The subnet mask is checked with the dotted four-byte IP rule.
				case ParamIndex.SubnetMask:
				case ParamIndex.IP:
					if(!CheckIPAddress(stData))
					{
						return true;
					}
					break;
				default:
					break;
			}
	 					
			return false;
		}

		/// <summary>
		/// A null device or one without connectors is refused with false before ScanData.SaveData
		/// is reached.
		/// </summary>
		public bool SaveData(List<DeviceScanAdditionalParameters> paramslist, IDeviceObject device, IDeviceObject rootdevice)
		{
			if(device == null || device.Connectors.Count == 0)
				return false;
			return ScanData.SaveData(paramslist, device, rootdevice);
		}

		/// <summary>
		/// Used only for type 81: IDs 11 to 14 map to lIndex 0 to 3, and any other ID sets
		/// bUseDefaultConverter. Example: ID 13 gives lIndex 2, so four bytes are read and
		/// formatted as an address. For other device types the result is an empty string and the
		/// default flag stays false.
		/// </summary>
		public String ConvertStringFromParameter(int iDeviceType, long lParameterID, IServiceTagReader str, ref bool bUseDefaultConverter)
		{
			String result = String.Empty;
			bUseDefaultConverter = false;
			if(iDeviceType == 81)
			{
				long lIndex = lParameterID - 11L;
				if(lIndex < 0 || lIndex > 3)
				{
					bUseDefaultConverter = true;
				}
				else
				{
					switch(lIndex)
					{
						case 0: // Mac
						{
							Byte[] bArr = str.ReadBytes(6);
							result = FormatUtil.CreateMac(bArr);
						}
						break;
                        case 1: // IP
						case 2: // SubnetMask
						{
							Byte[] bArr = str.ReadBytes(4);
							result = FormatUtil.CreateIP(bArr);
						}
						break;
                        case 3: // IdentNr
						{
							uint iIdentNr = str.ReadUInt();
							// A zero ident number is shown as the literal "0x0" instead of going
							// through CreateIdentNr.
							if(iIdentNr != 0)
							{
								result = FormatUtil.CreateIdentNr(iIdentNr);
							}
							else
							{
								result = "0x0";
							}
						}
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Reverse of ConvertStringFromParameter, but the offset here is 10, so IDs 10 to 13
		/// (station name, MAC, IP, subnet mask) are encoded, while ID 14 and others fall to the
		/// default converter. Other device types get null with the default flag cleared.
		/// </summary>
		public Byte[] ConvertParameterToData(int iDeviceType, DeviceScanAdditionalParameters param, ref bool bUseDefaultConverter)
		{
			Byte[] data = null;
			bUseDefaultConverter = false;
			if(iDeviceType == 81)
			{
				long lParamID = param.lParameterID;
	
				long lIdx = lParamID - 10L;
				if(lIdx < 0 || lIdx > 3)
				{
					bUseDefaultConverter = true;
				}
				else
				{
					switch(lIdx)
					{
						case 0: // StationName
							data = FormatUtil.EncodeStationnameBytes(param.stValue);
							// Appends a zero terminator, e.g. four encoded name bytes become five
							// with a final 0.
							if(data != null)
							{
								Array.Resize(ref data, data.Length+1);
								data[data.Length-1] = 0;
							}
							break;
						case 1: // Mac
							data = FormatUtil.ConvertMACAddressToArray(param.stValue, 6);
							break;
						case 2: // IP
						case 3: // SubnetMask
							data = ConverterHelper.ConvertStringToArray(param.stValue, 4);
							break;
					}
				}
			}
			return data;
		}

		/// <summary>
		/// With ident numbers enabled the ID 14 text is parsed into identNrValue, which starts at 0
		/// and is changed only by TryParseNumeric; whether the parameter exists decides if
		/// CreateDeviceID2 can match at all. Otherwise only vendor and product are used.
		/// </summary>
		public String GetDeviceType(int iDeviceType, int iVendorID, int iProductID, int iRevision, List<DeviceScanAdditionalParameters> paramlist)
		{
			if(this.ScanData.IsIdentNrEnabled)
			{
				UInt32 identNrValue = 0;
				DeviceScanAdditionalParameters identNrParam = paramlist.Find(delegate(DeviceScanAdditionalParameters match) { return match.lParameterID == 14L; });
				if(identNrParam != null)
				{
					if(!String.IsNullOrEmpty(identNrParam.stValue))
					{
						identNrValue = 0;
						ConvertIEC.TryParseNumeric<UInt32>(identNrParam.stValue, out identNrValue);
					}
				}
				return CreateDeviceID2(iVendorID, iProductID, identNrValue, identNrParam != null);
			}
			return CreateDeviceID(iVendorID, iProductID);
		}

		/// <summary>
		/// Both numbers are formatted as at least four uppercase hex digits, e.g. vendor 42 and
		/// product 769 give "0x002A_0x0301".
		/// </summary>
		internal static String CreateDeviceID(int iVendorID, int iProductID)
		{
			String result = String.Empty;
			result = String.Format("0x{0:X4}_0x{1:X4}", iVendorID, iProductID);
			return result;
		}

		/// <summary>
		/// Without matching descriptions the plain vendor/product ID comes back. With descriptions
		/// but no ident parameter, or no description whose ident number equals identNr, an error
		/// text is returned. Among equal ident numbers the one whose version string String.Compare
		/// orders last wins, and a tie keeps the first found; its identification Id is returned.
		/// </summary>
		internal static String CreateDeviceID2(int iVendorID, int iProductID, UInt32 identNr, bool hasIdentNr)
		{
			String result = CreateDeviceID(iVendorID, iProductID);
			List<IDeviceDescription> matchList = new List<IDeviceDescription>();
			matchList = DevdescUtil.GetMatchingDevdescs(iVendorID, iProductID);
			if(matchList.Count == 0)
			{
				return result; //no instances; scanner will return an error
			}
			if(hasIdentNr)
			{
				IDeviceDescription bestMatch = null;
				foreach(IDeviceDescription match in matchList)
				{
					uint devDescIdentNr = DevdescUtil.GetIdentNr(match);
					if(devDescIdentNr == identNr)
					{
						if(bestMatch == null || (String.Compare(bestMatch.DeviceIdentification.Version, match.DeviceIdentification.Version) < 0))
						{
							bestMatch = match;
						}
					}
				}
				if(bestMatch != null)
				{
					String devId = bestMatch.DeviceIdentification.Id;
					return devId;
				}
				else
				{
					return "{Error: No matching IdentNr}";
				}
			}
			else
			{
				return "{Error: No IdentNr. supplied}";
			}
		}

		public void DeviceSelectChanged(List<DeviceScanAdditionalParameters> paramlist)
		{
		}

#region Helper
		/// <summary>
		/// Requires exactly four dot-separated parts, each parsable as a Byte (0 to 255); any
		/// exception during the check, including a null address, yields false.
		/// </summary>
		static Boolean CheckIPAddress(String adr)
		{
			try
			{
				String[] arrBytes = adr.Split('.');
				if(arrBytes.Length != 4)
				{
					return false;
				}
				foreach(String strVal in arrBytes)
				{
					Byte.Parse(strVal);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// An empty name passes; any other name must satisfy the visible station name rules of
		/// StationNameValidator.
		/// </summary>
		static Boolean CheckStationName(String name)
		{
			if(name.Length == 0)
			{
				// empty stationnames are allowed
				return true;
			}
			return StationNameValidator.CheckVisibleStationName(name);
		}
#endregion

		public String GetImportName(ScannerDeviceItem scannerDeviceItem)
		{
			return String.Empty;
		}

		/// <summary>
		/// The menu controller is built first and its ScanData shared with the factory before the
		/// reload, so both work on the same configuration. The controller then gets back-links to
		/// this factory and the dialog service, and the manufacturer ID is initialised.
		/// </summary>
		public IDeviceScannerFactory4 GetInstance(int projectHandle, Guid rootGuid, IScanDialogService dialogService)
		{
			DevicePNIOScanFactory scanfactory = new DevicePNIOScanFactory();
            scanfactory.menuController = new MenuController(projectHandle, rootGuid);
            scanfactory.ScanData = scanfactory.menuController.ScanData;
			scanfactory.ScanData.ReloadPNConfig();
			scanfactory.menuController.ScanFactory = scanfactory;
			scanfactory.menuController.DialogService = dialogService;
			APEnvironment.ConfigController.ManufacturerID.Init();
			return scanfactory;
		}

		/// <summary>
		/// Disposes only the menu controller, which must be set.
		/// </summary>
		public void Dispose()
		{
			menuController.Dispose();
		}

		/// <summary>
		/// A scanner item counts as a slave when it has a station name parameter and that parameter
		/// is editable; items without ID 10 give false.
		/// </summary>
		internal static bool CheckIsSlave(ScannerDeviceItem item)
		{
			DeviceScanAdditionalParameters param = FindAdditionalParam(item.AdditionalParams, 10L);
			return (param != null ? param.bEditable : false);
		}

	    public bool BusPositionIndependent
	    {
	        get { return true; }
	    }

	    /// <summary>
	    /// Finds the scanned device for the item, then the configured slave matching the scanned
	    /// slave; without either, Guid.Empty is returned. A selected slave returns that config's
	    /// Guid. Modules and unknown devices search configured slaves for a module whose Guid is in
	    /// MatchingDeviceGuids; the outer loop keeps going, so the last such slave wins. Modules
	    /// then match by slot and ident number; unknown devices match a candidate Guid not yet in
	    /// that slave whose child index plus one equals the item's slot number, e.g. child index 2
	    /// for slot 3.
	    /// </summary>
	    public Guid FindMatchingDevice(ScannerDeviceItem scannerDeviceItem, int nProjectHandle, Guid[] MatchingDeviceGuids)
	    {
			IPNScanDevice scanDevice = this.ScanResult.FindDevice(scannerDeviceItem);
			if(scanDevice != null)
			{
				PNScanSlave dummySlave = scanDevice.GetSlave();
				PNScanModule dummyModule = scanDevice.GetModule();
				PNScanSubmodule dummySubmodule = scanDevice.GetSubmodule();
				SlaveConfig matchingConfig = this.ScanData.FindMatchingSlaveConfig(dummySlave);

				if(matchingConfig != null)
				{
					if(scanDevice.Type == ScanDeviceType.Slave && dummySlave != null)
					{
						// Slave selected, returning Guid from matching ConfigObject
						return matchingConfig.Guid;
					}
					if(scanDevice.Type == ScanDeviceType.Module || scanDevice.Type == ScanDeviceType.Unknown)
					{
						// When slave and module are both present this branch always returns, so an
						// unknown device under a module never reaches the submodule search below.
						if(dummySlave != null && dummyModule != null)
						{
							// Module or unknown device under this slave selected, find corresponding config object
							SlaveConfig dummyConfig = null;
							// Get Guids from matching devdescs
							List<Guid> matchingGuids = new List<Guid>(MatchingDeviceGuids);
							foreach(SlaveConfig slave in ScanData.PNConfig.slaveDevices)
							{
								foreach(ModuleConfig mod in slave.moduleDevices)
								{
									// Is this module matching one of the matching Guids
									if(matchingGuids.Contains(mod.Guid))
									{
										dummyConfig = slave;
										break;
									}
								}
							}
							if(dummyConfig == null)
								return Guid.Empty;

							if(scanDevice.Type == ScanDeviceType.Module)
							{
								foreach(ModuleConfig mod in dummyConfig.moduleDevices)
								{
									// Old style fingerprint check
									if(dummyModule.slotIdent.slot == mod.module.slotNumber
									   && dummyModule.slotIdent.moduleIdentNr == mod.module.identNr)
									{
										// Module or unknown device under this slave selected, returning Guid from matching ConfigObject
										return mod.guid;
									}
								}
							}
							else if(scanDevice.Type == ScanDeviceType.Unknown)
							{
								List<Guid> moduleguids = new List<Guid>();
								foreach(ModuleConfig mod in dummyConfig.moduleDevices)
								{
									moduleguids.Add(mod.guid);
								}
								foreach(Guid matchingGuid in matchingGuids)
								{
									if(!moduleguids.Contains(matchingGuid))
									{
										int index = this.ScanData.GetChildIndex(dummyConfig.Guid, matchingGuid);
										if(index >= 0)
										{
											if(scannerDeviceItem.iSlotnumber == index + 1)
											{
												return matchingGuid;
											}
										}
									}
								}
							}
							return Guid.Empty;
						}
					}
					if(scanDevice.Type == ScanDeviceType.Submodule || scanDevice.Type == ScanDeviceType.Unknown)
					{
						// Candidate slaves are found by Guids among their head submodules or among
						// submodules of their modules; a module hit also records that module for
						// the unknown-device search.
						if(dummySlave != null && dummySubmodule != null)
						{
							// Submodule or unknown device selected, find corresponding config object
							SlaveConfig dummyConfig = null;
							ModuleConfig dummyModuleConfig = null;
							// Get Guids from matching devdescs
							List<Guid> matchingGuids = new List<Guid>(MatchingDeviceGuids);
							foreach(SlaveConfig slave in ScanData.PNConfig.slaveDevices)
							{
								foreach(SubmoduleConfig subdummy in slave.submoduleDevices)
								{
									// Is this module matching one of the matching Guids
									if(matchingGuids.Contains(subdummy.Guid))
									{
										dummyConfig = slave;
										break;
									}
								}
								foreach(ModuleConfig mod in slave.moduleDevices)
								{
									foreach(SubmoduleConfig submod in mod.submoduleDevices)
									{
										if(matchingGuids.Contains(submod.Guid))
										{
											dummyConfig = slave;
											dummyModuleConfig = mod;
											break;
										}
									}
								}
							}
							if(dummyConfig != null)
							{
								if(scanDevice.Type == ScanDeviceType.Submodule)
								{
									// Submodules directly under the head are matched against
									// matchingConfig, the slave found from the scan, by subslot
									// and ident number.
									if(dummyModule == null) // HeadModuleSubmodule
									{
										foreach(SubmoduleConfig submod in matchingConfig.submoduleDevices)
										{
											if(dummySubmodule.subslotIdent.subslot == submod.submodule.subslotNumber
									   			&& dummySubmodule.subslotIdent.submoduleIdentNr == submod.submodule.identNr)
											{
												// Module or unknown device under this slave selected, returning Guid from matching ConfigObject
												return submod.guid;
											}
										}
									}
									else // Module under submodule selected
									{
										// Submodules under a module first match the module by slot
										// only, then the submodule by subslot and ident number.
										foreach(ModuleConfig mod in dummyConfig.moduleDevices)
										{
											if(dummyModule.slotIdent.slot == mod.module.slotNumber)
											{
												foreach(SubmoduleConfig submod in mod.submoduleDevices)
												{
													if(dummySubmodule.subslotIdent.subslot == submod.submodule.subslotNumber
									   					&& dummySubmodule.subslotIdent.submoduleIdentNr == submod.submodule.identNr)
													{
														// Module or unknown device under this slave selected, returning Guid from matching ConfigObject
														return submod.guid;
													}
												}
											}
										}
									}
								}
								else if(scanDevice.Type == ScanDeviceType.Unknown) // Unknown device selected
								{
									List<Guid> submoduleguids = new List<Guid>();
									if(dummyModuleConfig == null)
									{
										foreach(SubmoduleConfig mod in dummyConfig.submoduleDevices)
										{
											submoduleguids.Add(mod.guid);
										}
									}
									else
									{
										foreach(SubmoduleConfig mod in dummyModuleConfig.submoduleDevices)
										{
											submoduleguids.Add(mod.guid);
										}
									}
									foreach(Guid matchingGuid in matchingGuids)
									{
										if(!submoduleguids.Contains(matchingGuid))
										{
											// Child indices are taken under the recorded module
											// when there is one, otherwise under the slave, and
											// compared to the item's slot number plus the same
											// one-based offset as for modules.
											if(dummyModuleConfig == null)
											{
												int index = this.ScanData.GetChildIndex(dummyConfig.Guid, matchingGuid);
												if(index >= 0)
												{
													if(scannerDeviceItem.iSlotnumber == index + 1)
													{
														return matchingGuid;
													}
												}
											}
											else
											{
												int index = this.ScanData.GetChildIndex(dummyModuleConfig.Guid, matchingGuid);
												if(index >= 0)
												{
													if(scannerDeviceItem.iSlotnumber == index + 1)
													{
														return matchingGuid;
													}
												}
											}
										}
									}
								}
							

							}
						}
					}
				}
			}
				
			return Guid.Empty;
	    }

	    /// <summary>
	    /// Looks up the configuration object by Guid; unknown Guids give false. Slaves compare
	    /// station name, IP, subnet mask and ident number, and treat MAC as always equal; modules
	    /// and submodules compare only the ident number, and any other ID gives false.
	    /// </summary>
	    public bool GetParameterEquality(DeviceScanAdditionalParameters parameter, int nProjectHandle, Guid ConfigObjectGuid)
	    {
		    PNIODevice pNDevice = null;
			if(this.ScanData.PNConfig.index.TryGetValue(ConfigObjectGuid, out pNDevice))
			{
				if(pNDevice is SlaveConfig)
				{
					SlaveConfig slaveConfig = pNDevice as SlaveConfig;
					switch(parameter.lParameterID)
					{
						case 10L:
							return String.Equals(slaveConfig.slaveCom.StationName, parameter.stValue);
						case 11L:
							return true; // optional
						case 12L:
							Byte[] ipAdr = ConverterHelper.ConvertStringToArray(parameter.stValue, 4);
							return ScanData.IsEqual(ipAdr, slaveConfig.slaveCom.IPAddress);
						case 13L:
							Byte[] subnetmask = ConverterHelper.ConvertStringToArray(parameter.stValue, 4);
							return ScanData.IsEqual(subnetmask, slaveConfig.slaveCom.SubnetMask);
						case 14L:
							UInt32 iIdent = 0;
							// A slave ident number must parse and match; the module and submodule
							// cases below compare whatever value TryParseNumeric leaves, starting
							// from 0.
							return ConvertIEC.TryParseNumeric<UInt32>(parameter.stValue, out iIdent) && iIdent == slaveConfig.module.identNr;
						default:
							break;
					}
				}
				else if(pNDevice is ModuleConfig)
				{
					ModuleConfig moduleConfig = pNDevice as ModuleConfig;
					if(parameter.lParameterID == 14L)
					{	
						UInt32 iIdent = 0;
						ConvertIEC.TryParseNumeric<UInt32>(parameter.stValue, out iIdent);
						return iIdent == moduleConfig.module.identNr;
					}
				}
				else if(pNDevice is SubmoduleConfig)
				{
					SubmoduleConfig submoduleConfig = pNDevice as SubmoduleConfig;
					if(parameter.lParameterID == 14L)
					{	
						UInt32 iIdent = 0;
						ConvertIEC.TryParseNumeric<UInt32>(parameter.stValue, out iIdent);
						return iIdent == submoduleConfig.submodule.identNr;
					}
				}
			}
		    return false;
	    }

		internal ScanResult ScanResult
		{
			get { return scanResult; }
			set { scanResult = value; }
		}

	    /// <summary>
	    /// ScanResult.Init has to run before CreateScannerItems; this call passes null, while the
	    /// after-multi-select methods pass the selected devices.
	    /// </summary>
	    public List<ScannerDeviceItem> ReadResult(List<IScanConnector> connectors)
	    {
		    this.ScanResult.Init(this, connectors);
			return this.ScanResult.CreateScannerItems(null);
	    }

		/// <summary>
		/// First pass keeps only devices whose hidden ID 20 value parses as an int and resolves to
		/// a scan item, and builds a reverse lookup from scan item to scanned device. Second pass
		/// makes each slave a root and attaches its children; modules and submodules without a
		/// scanned entry are skipped, and a device with DeviceType 0 is attached without
		/// initialisation.
		/// </summary>
		public List<IScannedDevice> ScanDevicesToTree(List<IScannedDevice> scannedDevices)
		{
			Dictionary<IPNScanDevice, IScannedDevice> reverseLookup = new Dictionary<IPNScanDevice, IScannedDevice>();
			List<Tuple<IScannedDevice, IPNScanDevice>> rootDevices = new List<Tuple<IScannedDevice, IPNScanDevice>>();
			foreach(IScannedDevice scannedDevice in scannedDevices)
			{
				DeviceScanAdditionalParameters param = FindAdditionalParam(scannedDevice.AdditionalParams, 20L);
				if(param != null)
				{
					int iScanItemRef = -1;
					if(int.TryParse(param.stValue, out iScanItemRef))
					{
						IPNScanDevice scanItem = this.ScanResult.FindDevice(iScanItemRef);
						if(scanItem != null)
						{
							rootDevices.Add(new Tuple<IScannedDevice, IPNScanDevice>(scannedDevice, scanItem));
							reverseLookup[scanItem] = scannedDevice;
						}
					}
				}
			}
			
			List<IScannedDevice> result = new List<IScannedDevice>();
			int iSlaveCount = 0;
			foreach(Tuple<IScannedDevice, IPNScanDevice> rootDevice in rootDevices)
			{
				IScannedDevice scannedDevice = rootDevice.Item1;
				IPNScanDevice scanDevice = rootDevice.Item2;
				ScanDeviceType scanDevicetype = scanDevice.Type;
				if(scanDevicetype == ScanDeviceType.Slave)
				{
					PNScanSlave scanItem = scanDevice.GetSlave();
					this.InitScanSlave(scannedDevice, scanItem);
					scannedDevice.Index = iSlaveCount++;
					result.Add(scannedDevice);
					// Submodules sitting directly on the slave are numbered from 0 in scan order.
					int iSubmoduleCount = 0;
                 	foreach(PNScanSubmodule pnSubmodule in scanItem.submodules)
					{
						IScannedDevice scannedSubmodule = null;
						if(reverseLookup.TryGetValue(pnSubmodule, out scannedSubmodule))
						{
							if(scannedSubmodule.DeviceType != 0)
							{
								InitScanSubmodule(scannedSubmodule, scanItem, null, pnSubmodule);
							}
							else
							{
								// Uninitialised head submodules get connector 16, the same
								// connector InitScanSubmodule assigns when there is no module.
								scannedSubmodule.ExplicitConnectorID = 16;
							}
							scannedSubmodule.Index = iSubmoduleCount++;
							scannedDevice.AddSubDevice(scannedSubmodule);
						}
					}
					// Module numbering starts at 1 when the slave has its own submodules, e.g. two
					// head submodules plus modules A and B give A index 1 and B index 2; otherwise
					// it starts at 0.
					int iModuleCount = 0;
					if(scanItem.submodules.Count > 0)
						iModuleCount++;
                 	foreach(PNScanModule pnModule in scanItem.modules)
					{
						IScannedDevice scannedModule = null;
						if(reverseLookup.TryGetValue(pnModule, out scannedModule))
						{
							if(scannedModule.DeviceType != 0)
							{
								InitScanModule(scannedModule, scanItem, pnModule);
							}
							scannedModule.Index = iModuleCount++;
							scannedDevice.AddSubDevice(scannedModule);
						}
						// Submodule numbering restarts at 0 for each module.
						int iSubmoduleCount2 = 0;
                     	foreach(PNScanSubmodule pnSubmodule in pnModule.submodules)
						{
							IScannedDevice scannedSubmodule = null;
							if(reverseLookup.TryGetValue(pnSubmodule, out scannedSubmodule))
							{
								if(scannedSubmodule.DeviceType != 0)
								{
									InitScanSubmodule(scannedSubmodule, scanItem, pnModule, pnSubmodule);
								}
								scannedSubmodule.Index = iSubmoduleCount2++;
								// If a module has no scanned entry, scannedModule stays null here.
								// Any of its submodules found in the lookup are then not added.
								if(scannedModule != null)
									scannedModule.AddSubDevice(scannedSubmodule);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The name is station name, underscore and slot, e.g. "io1_3", falling back to the station
		/// type when the name is empty, and passed through BuildIecIdentifier. Description matching
		/// uses the hidden item reference, and the first match provides the ID and type name; no
		/// match marks the module as an error.
		/// </summary>
		void InitScanModule(IScannedDevice scannedModule, PNScanSlave pnSlave, PNScanModule pnModule)
		{
			PNScanInfo scanInfo = pnSlave.scanInfo;
			if(!String.IsNullOrEmpty(scanInfo.StationName))
			{
				scannedModule.DeviceName = scannedModule.BuildIecIdentifier(scanInfo.StationName + "_" + scannedModule.Slotnumber);
			}
			else
			{
				scannedModule.DeviceName = scannedModule.BuildIecIdentifier(scanInfo.StationType + "_" + scannedModule.Slotnumber);
			}
			if(scanInfo.Devdesc != null)
			{
				DeviceScanAdditionalParameters param = FindAdditionalParam(scannedModule.AdditionalParams, 20L);
				
				List<IDeviceDescription> matchList = this.ScanResult.FindMatchingDevdescs(param);
				scannedModule.AddMultiDevDesc(matchList);
				if(matchList.Count > 0)
				{
					int iIndex = 0;
					scannedModule.DeviceID = matchList[iIndex].DeviceIdentification.Id;
					scannedModule.DeviceTypeName = matchList[iIndex].DeviceInfo.Name;
				}
				else
				{
					scannedModule.DeviceName = Strings.ErrorDevdescNotFound;
					scannedModule.DeviceError = true;
					scannedModule.DeviceTypeName = " - ";
				}
			}
		}

		/// <summary>
		/// Head submodules take the slave's slot and connector 16, others their module's slot.
		/// Names follow station_slot_subslot, e.g. "io1_0_1", with the station type as fallback. A
		/// found description sets DeviceType to 84; none marks an error.
		/// </summary>
		void InitScanSubmodule(IScannedDevice scannedSubmodule, PNScanSlave pnSlave, PNScanModule pnModule, PNScanSubmodule pnSubmodule)
	    {
			UInt16 moduleSlotnumber = 0;
			if(pnModule == null)
			{
				moduleSlotnumber = pnSlave.slotIdent.slot;
				scannedSubmodule.ExplicitConnectorID = 16;
			}
			else
			{
				moduleSlotnumber = pnModule.slotIdent.slot;
			}
			PNScanInfo scanInfo = pnSlave.scanInfo;
			if(!String.IsNullOrEmpty(scanInfo.StationName))
			{
				scannedSubmodule.DeviceName = scannedSubmodule.BuildIecIdentifier(scanInfo.StationName +"_"+ moduleSlotnumber + "_" + pnSubmodule.subslotIdent.subslot);
			}
			else
			{
				scannedSubmodule.DeviceName = scannedSubmodule.BuildIecIdentifier(scanInfo.StationType + "_" + moduleSlotnumber + "_" + pnSubmodule.subslotIdent.subslot);
			}
			if(scanInfo.Devdesc != null)
			{
				DeviceScanAdditionalParameters param = FindAdditionalParam(scannedSubmodule.AdditionalParams, 20L);
				
				List<IDeviceDescription> matchList = this.ScanResult.FindMatchingDevdescs(param);
				scannedSubmodule.AddMultiDevDesc(matchList);
				if(matchList.Count > 0)
				{
					int iIndex = 0;
					scannedSubmodule.DeviceID = matchList[iIndex].DeviceIdentification.Id;
					scannedSubmodule.DeviceTypeName = matchList[iIndex].DeviceInfo.Name;
					scannedSubmodule.DeviceType = 84;
				}
				else
				{
					scannedSubmodule.DeviceName = Strings.ErrorDevdescNotFound;
					scannedSubmodule.DeviceError = true;
				}
			}
	    }

		/// <summary>
		/// With a known description the slave gets all entries of DevDescList, or only that
		/// description when the list is empty, and is named after the station name or else the
		/// station type. Without a description it gets an empty list, a vendor/product type name
		/// and an error flag, and the name depends on whether identification data exists.
		/// </summary>
		void InitScanSlave(IScannedDevice scannedDevice, PNScanSlave pnSlave)
		{
			IScannedDevice scannedSlave = scannedDevice;
			PNScanInfo scanInfo = pnSlave.scanInfo;
			if(scanInfo.Devdesc != null)
			{
				List<IDeviceDescription> matchList = new List<IDeviceDescription>();
				scannedSlave.DeviceTypeName = scanInfo.Devdesc.DeviceInfo.Name;
				if(scanInfo.DevDescList.Count > 0)
				{
					matchList.AddRange(scanInfo.DevDescList);
				}
				else
				{
					matchList.Add(scanInfo.Devdesc);
				}
				scannedSlave.AddMultiDevDesc(matchList);
				scannedSlave.DeviceID = scanInfo.Devdesc.DeviceIdentification.Id;
				if(!String.IsNullOrEmpty(scanInfo.StationName))
				{
					scannedSlave.DeviceName = scannedDevice.BuildIecIdentifier(scanInfo.StationName);
				}
				else
				{
					scannedSlave.DeviceName = scannedDevice.BuildIecIdentifier(scanInfo.StationType);				
				}
			}
			else
			{
				scannedSlave.AddMultiDevDesc(new List<IDeviceDescription>());
				scannedSlave.DeviceTypeName = String.Format("Vendor-ID: 0x{0:X4}, Product-ID: 0x{1:X4}", scannedSlave.VendorId, scannedSlave.ProductID);
				if(scanInfo.IdentData == null) // No devdesc installed, GSDPort identify failed
					scannedSlave.DeviceName = Strings.ScanNoDevdescNoIdent;
				else // No devdesc installed, DeviceIdent. & GSDPort identify successful (StationType unknown)
					scannedSlave.DeviceName = Strings.ErrorDevdescNotFound;
				scannedSlave.DeviceError = true;
			}
		}

	    /// <summary>
	    /// Clears each scanned slave's DevDescList, rebuilds the scanner items for the given
	    /// devices, then rebuilds the tree; the argument has to be a List for the rebuild to
	    /// receive it.
	    /// </summary>
	    public IList<IScannedDevice> ScanDevicesToTreeAfterMultiSelect(IList<IScannedDevice> scannedDevices)
		{
			foreach(PNScanInfo scanInfo in this.ScanResult.ScannedSlaves)
			{
				scanInfo.DevDescList.Clear();
			}
			List<ScannerDeviceItem> differentDevices = this.ScanResult.CreateScannerItems(scannedDevices);
			return ScanDevicesToTree(scannedDevices as List<IScannedDevice>);
		}

        /// <summary>
        /// Same clearing and rebuild as above, but returns the new scanner items instead of a tree.
        /// </summary>
        public IList<ScannerDeviceItem> ScanDevicesToTreeAfterMultiNewList(IList<IScannedDevice> scannedDevices)
		{
			foreach(PNScanInfo scanInfo in this.ScanResult.ScannedSlaves)
			{
				scanInfo.DevDescList.Clear();
			}
			List<ScannerDeviceItem> differentDevices = this.ScanResult.CreateScannerItems(scannedDevices);
			return differentDevices;
		}

		/// <summary>
		/// Matches station names case-insensitively with invariant culture; FindIndex returns -1
		/// when no configured slave has the name.
		/// </summary>
		private int GetSlaveIndex(string stationName)
		{
			return ScanData.PNConfig.slaveDevices.FindIndex(delegate(SlaveConfig match) { return String.Equals(match.slaveCom.StationName, stationName, StringComparison.InvariantCultureIgnoreCase); });
		}

		/// <summary>
		/// Delegates to ScanResult, so results depend on the scan loaded by ReadResult.
		/// </summary>
		public List<IDeviceDescription> FindMatchingDevdescs(int scanIndex, ScannerDeviceItem scannerItem)
		{
			return this.ScanResult.FindMatchingDevdescs(scanIndex, scannerItem);
		}

		/// <summary>
		/// Each call asks the environment for a GSDML description converter factory.
		/// </summary>
		public IDeviceDescriptionConverterFactory GetConverter()
		{
			return APEnvironment.CreateGsdmlDeviceDescriptionConverterFactory();
		}
    }
}
