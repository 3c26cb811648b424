/*
 * Lets the device scan dialog find field devices through an FDT communication channel and turn the
 * scan results into rows for that dialog. IsScannableDtm decides whether the dialog offers this
 * factory, by checking that exactly one project node is selected and that its device names this
 * factory's TypeGuid and supports scanning. ScanForDevices asks for options, finds a channel proxy
 * and calls DoScanOnExternalCommDtm, which starts the asynchronous scan and then keeps the UI
 * message loop running until OnScanFinished sets _bFinished or the timeout passes. OnScanFinished
 * matches each identification against the device repository and adds items to _deviceItemList,
 * which ScanForDevices returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Devices;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceScan;
using OEMFDTContainer.Runtime;

namespace PELTELOR.ElreVia.FdtIntegration
{
    [TypeGuid("{F65D43DB-CFE2-4384-9DCB-508440B272BF}")]
    public class FdtDeviceScannerFactory : IDeviceScannerFactory, IScannerGateway
    {
        #region Members
        /// <summary>
        /// Time the current scan started. DoScanOnExternalCommDtm resets it and compares against it
        /// in its wait loop.
        /// </summary>
        private DateTime _startTime = DateTime.Now;
        /// <summary>
        /// Scan timeout and address range. They start the options dialog with these values and are
        /// overwritten by the user's choice, so the next scan opens with the last values used.
        /// </summary>
        private int _nTimeoutSecs = 30;
        private string _stStartAddr = "0";
        private string _stEndAddr = "255";
        /// <summary>
        /// Set to false just before a scan starts and set to true by OnScanFinished. It both ends
        /// the wait loop early and stops a repeated finished callback from adding results twice.
        /// </summary>
        private bool _bFinished = false;
        private List<Control> _controlList = new List<Control>();
        /// <summary>
        /// Results of the current scan. ScanForDevices replaces the list, and the two Handle
        /// methods append to it from the finished callback.
        /// </summary>
        private List<ScannerDeviceItem> _deviceItemList = new List<ScannerDeviceItem>();
        private FdtIntegration _fdt;
        /// <summary>
        /// Delegates passed to the channel proxy. DoScanOnExternalCommDtm adds OnScanProgress and
        /// OnScanFinished with +=.
        /// </summary>
        private OEMFDTContainer.Runtime.DTMScanResultHandler _progressCallback;
        private OEMFDTContainer.Runtime.DTMScanResultHandler _finishedCallback;
        #endregion

        #region IDeviceScannerFactory Members

        /// <summary>
        /// Both bMatch and the return value equal IsScannableDtm's result, so they are either both
        /// true or both false.
        /// </summary>
        public bool Enabled(int iDeviceType, out bool bMatch)
        {
            bMatch = false;
            if (IsScannableDtm() == true)
            {
                bMatch = true;
                return true;
            }
            return false;
        }

        public bool GetMatch(int iDeviceType)
        {
            if (IsScannableDtm() == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// None of the additional parameter hooks below supply or check anything. Input is always
        /// accepted, no extra controls or columns are offered, and the converters return empty
        /// values.
        /// </summary>
        public bool CheckInput(DeviceScanAdditionalParameters Additionalparams, string stData)
        {
            return true;
        }

        public List<Control> GetAdditionalControls(int iDeviceType)
        {
            return null;
        }

        public List<DeviceScanAdditionalParameters> GetAdditionalParameters(int iDeviceType)
        {
            return null;
        }

        public bool SaveData(List<DeviceScanAdditionalParameters> paramlist, IDeviceObject device, IDeviceObject rootdevice)
        {
            return true;
        }

        public bool FilterData(List<DeviceScanAdditionalParameters> paramlist)
        {
            return true;
        }

        public void DeviceSelectChanged(List<DeviceScanAdditionalParameters> paramlist)
        {
        }

        public bool IdentifyButtonAvailable(int iDeviceType)
        {
            return false;
        }

        public bool NominateButtonAvailable(int iDeviceType)
        {
            return false;
        }

        public bool UploadDeviceDescriptionAvailable(int iDeviceType)
        {
            return false;
        }

        public string ConvertStringFromParameter(int iDeviceType, long lParameterID, IServiceTagReader str, ref bool bUseDefaultConverter) 
        {
            return string.Empty;
        }

        public byte[] ConvertParameterToData(int iDeviceType, DeviceScanAdditionalParameters param, ref bool bUseDefaultConverter)
        {
            return null;
        }

        public string GetDeviceType(int iDeviceType, int iVendorID, int iProductID, int iRevision, List<DeviceScanAdditionalParameters> paramlist)
        {
            return string.Empty;
        }

        public IDeviceDescriptionConverterFactory GetConverter()
        {
            return null;
        }
        #endregion

        #region IScannerGateway Members

        public bool NominateButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
        {
            return false;
        }

        public bool IdentifyButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
        {
            return false;
        }

        public void UploadButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
        {
        }

        /// <summary>
        /// Shows the options dialog, stores its values, and scans only when the dialog returns OK
        /// and the proxy lookup gives a proxy with non-empty protocol and channel IDs. In every
        /// other case bForced stays false, and the finally block logs the not-supported error. That
        /// includes a cancelled dialog, a missing channel, and an exception, which the empty catch
        /// swallows.
        /// </summary>
        public List<ScannerDeviceItem> ScanForDevices(IDeviceObject rootdevice)
        {
            FdtScanOptionsForm optionsForm = new FdtScanOptionsForm();
            optionsForm.Initialize(_nTimeoutSecs, _stStartAddr, _stEndAddr);
            _deviceItemList = new List<ScannerDeviceItem>();
            _fdt = FdtHelper.GetFdtIntegration();
            string stProtocolID = string.Empty;
            string stChannelID = string.Empty;
            OEMFDTContainer.Runtime.ICommChannelProxy proxy = null;
            bool bForced = false;
            // Private dialogs of the FDT integration are suppressed only while the dialog and scan
            // run. The finally block restores them even when an exception occurs.
            _fdt.SuppressPrivateDialogs = true;
            try
            {
                if (optionsForm.ShowDialog() == DialogResult.OK)
                {
                    _stStartAddr = optionsForm.StartAddress;
                    _stEndAddr = optionsForm.EndAddress;
                    _nTimeoutSecs = optionsForm.TimeOut;
                    proxy = _fdt.GetScannableChannelProxy(rootdevice, out stProtocolID, out stChannelID);
                    
                    if ((proxy != null) && stProtocolID != string.Empty && stChannelID != string.Empty)
                    {
                        DoScanOnExternalCommDtm(proxy, stProtocolID, stChannelID, optionsForm.UseFullAddressing);
                        bForced = true;
                    }
                }
            }
            catch
            { }
            finally
            {
                _fdt.SuppressPrivateDialogs = false;
                if (!bForced)
                {
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorFunctionNotSupported);
                }
            }
            // The list is replaced at the start of each call, so only items from this scan are
            // returned.
            return _deviceItemList;
        }

        public void IdentifyDevice(IDeviceObject rootdevice, ScannerDeviceItem scandevice, bool bIdentifyOn)
        {
        }

        public void NominateDevice(IDeviceObject rootdevice, ScannerDeviceItem scandevice)
        {
        }

        #endregion

        #region Scan Callback methods
        /// <summary>
        /// Progress callback. It only logs the number of identifications reported so far and logs 0
        /// when the result or its array is null.
        /// </summary>
        private void OnScanProgress(object sender, string stDtmID, ScanResult scanResult)
        {
            if (scanResult != null && scanResult.ScanIdentificationInfos != null)
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Info, ToString(), Strings.ScanProgress + " " + scanResult.ScanIdentificationInfos.Length);
            }
            else
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Info, ToString(), Strings.ScanProgress + " 0");
            }
        }

        /// <summary>
        /// Finished callback. It adds items only when the result state is SCANSTATE_FINISHED and at
        /// least one identification is present. Every other case just logs a count of 0.
        /// </summary>
        private void OnScanFinished(object sender, string stDtmID, ScanResult scanResult)
        {
            // Guard so results are handled only once per scan: _bFinished is reset before each
            // scan starts, so a second finished callback for the same scan adds no items.
            if (!_bFinished)
            {
                _bFinished = true;
                if (scanResult != null && scanResult.ResultState == ScanResult.resultStateEnum.SCANSTATE_FINISHED)
                {
                    if (scanResult.ScanIdentificationInfos != null && scanResult.ScanIdentificationInfos.Length > 0)
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Info, ToString(), Strings.ScanProgress + " " + scanResult.ScanIdentificationInfos.Length);
                        // The handler is chosen from the first identification's protocol ID only,
                        // compared case-insensitively with the FdtConstants protocol UUID. The
                        // whole array then goes through that single handler: order-number matching
                        // for that protocol, and ID-prefix matching otherwise.
                        if (scanResult.ScanIdentificationInfos[0].ProtocolID.Value.ToUpperInvariant() == FdtConstants.FDTUUID_WAGO767.ToString().ToUpperInvariant())
                            HandleWagoScanIdentInfos(scanResult.ScanIdentificationInfos);
                        else
                            HandleGenericScanIdentInfos(scanResult.ScanIdentificationInfos);
                    }
                    else
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Info, ToString(), Strings.ScanProgress + " 0"); ;
                }
                else
                {
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Info, ToString(), Strings.ScanProgress + " 0");
                }
            }
        }
        #endregion
        
        #region Internal methods

        /// <summary>
        /// For each scanned identification, finds repository descriptions whose ID, cut before its
        /// last underscore, equals info.IdType.Value, and keeps the one with the highest version.
        /// Identifications with no match produce no item. If the repository instance is missing,
        /// nothing is added.
        /// </summary>
        private void HandleGenericScanIdentInfos(ScanIdentificationInfo[] scanIdentificationInfos)
        {
            IDeviceRepository _boxList = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            if (_boxList == null)
                return;
            IDeviceCollection alldevices = _boxList.GetAllDevices(null);
            int index = 0;
            IDeviceDescription de;
            Version devVersion, deviceVersion;
            ScannerDeviceItem item;
            DeviceScanAdditionalParameters param;
            foreach (ScanIdentificationInfo info in scanIdentificationInfos)
            {
                de = null;
                devVersion = new Version("0.0.0.0");
                deviceVersion = new Version("0.0.0.0");
                foreach (IDeviceDescription repoDev in alldevices)
                {
                    // For example, Id "Dev_A_2" gives index 5 and the prefix "Dev_A". An Id
                    // without an underscore, or one starting with it, gives index -1 or 0 and is
                    // skipped.
                    index = repoDev.DeviceIdentification.Id.LastIndexOf("_");
                    if (index > 0 && repoDev.DeviceIdentification.Id.Substring(0, index).Equals(info.IdType.Value) == true)
                    {
                        deviceVersion = new Version(repoDev.DeviceIdentification.Version);
                        if (devVersion < deviceVersion)
                        {
                            de = repoDev;
                            devVersion = deviceVersion;
                        }
                    }
                }
                if (de != null)
                {
                    item = new ScannerDeviceItem();
                    item.iDeviceType = de.DeviceIdentification.Type;
                    item.DeviceType = de.DeviceIdentification.Id;
                    // The bus address column (index 2) is added only when the scan reported an
                    // address. Otherwise the item has no additional parameters.
                    if (info.BusAddress != null)
                    {
                        param = new DeviceScanAdditionalParameters();
                        param.nColumnIndex = 2;
                        param.stColumnName = Strings.BusAddressString_Generic;
                        param.wType = (ushort)IEC_Datatypes_Elrevia.STRING;
                        param.factory = this;
                        param.stValue = info.BusAddress;
                        item.AdditionalParams.Add(param);
                    }
                    _deviceItemList.Add(item);
                }
            }
        }

        /// <summary>
        /// Same best-version selection as the generic handler, but it matches on the description's
        /// order number instead of an ID prefix. It also fills the vendor and product IDs parsed
        /// from the description ID.
        /// </summary>
        private void HandleWagoScanIdentInfos(ScanIdentificationInfo[] scanIdentificationInfos)
        {
            IDeviceRepository _boxList = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            if (_boxList == null)
                return;
            IDeviceCollection alldevices = _boxList.GetAllDevices(null);
            IDeviceDescription de;
            Version devVersion, deviceVersion;
            ScannerDeviceItem item;
            DeviceScanAdditionalParameters param;
            foreach (ScanIdentificationInfo info in scanIdentificationInfos)
            {
                de = null;
                devVersion = new Version("0.0.0.0");
                deviceVersion = new Version("0.0.0.0");
                foreach (IDeviceDescription repoDev in alldevices)
                {
                    if (repoDev.DeviceInfo.OrderNumber.Equals(info.IdType.Value) == true)
                    {
                        deviceVersion = new Version(repoDev.DeviceIdentification.Version);
                        if (devVersion < deviceVersion)
                        {
                            de = repoDev;
                            devVersion = deviceVersion;
                        }
                    }
                }
                if (de != null)
                {
                    try
                    {
                        item = new ScannerDeviceItem();
                        item.iDeviceType = de.DeviceIdentification.Type;
                        // Reads two four-digit hex fields at positions 0–3 and 5–8 of the ID. For
                        // example, "0123_0456" gives vendor 0x123 = 291 and product 0x456 = 1110.
                        // A shorter or non-hex ID throws, and the catch below logs the device name
                        // and adds no item.
                        item.iVendorId = Convert.ToInt32(de.DeviceIdentification.Id.Substring(0, 4), 16);
                        item.iProductID = Convert.ToInt32(de.DeviceIdentification.Id.Substring(5, 4), 16);
                        item.DeviceType = de.DeviceIdentification.Id;

                        param = new DeviceScanAdditionalParameters();
                        param.nColumnIndex = 2;
                        param.stColumnName = Strings.BusAddressString_Generic;
                        param.wType = (ushort)IEC_Datatypes_Elrevia.STRING;
                        param.factory = this;
                        // Unlike the generic handler, the address parameter is added even when
                        // BusAddress is null.
                        param.stValue = info.BusAddress;
                        item.AdditionalParams.Add(param);
                        _deviceItemList.Add(item);
                    }
                    catch
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorConvertingScanInfo + " " + de.DeviceInfo.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when both strings parse as System.Version and are equal. Any parse
        /// failure gives false. Component counts matter: "1.0" and "1.0.0" are not equal, because
        /// the missing build number is -1 rather than 0.
        /// </summary>
        private bool VersionMatches(string stRepoVersion, string stScanVersion)
        {
            try
            {
                Version repoVersion = new Version(stRepoVersion);
                Version scanVersion = new Version(stScanVersion);
                if (repoVersion.Equals(scanVersion) == true)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Starts the scan on the proxy and blocks the caller until the finished callback fires or
        /// the timeout passes. Results arrive through the callbacks, not a return value.
        /// </summary>
        private void DoScanOnExternalCommDtm(OEMFDTContainer.Runtime.ICommChannelProxy proxy, string stProtocolID, string stChannelID, bool bUseFullAddressing)
        {
            // The TimeSpan constructor here takes days, hours, minutes and seconds, so only the
            // seconds are set. The default 30 gives a 30-second limit.
            TimeSpan ts = new TimeSpan(0, 0, 0, _nTimeoutSecs);
            string[] addrsStart = new string[] { _stStartAddr };
            string[] addrsEnd = new string[] { _stEndAddr };
            ScanRequest request = null;
            _progressCallback += new DTMScanResultHandler(OnScanProgress);
            _finishedCallback += new DTMScanResultHandler(OnScanFinished);
            // Only when both addresses are empty does the full-addressing option choose the mode,
            // scanning without an address range. Any given range is sent as a single start/end
            // pair in FIRST_ADDRESSING_COMPLETE mode, whatever the option says.
            if (_stStartAddr == string.Empty && _stEndAddr == string.Empty)
            {
                if (bUseFullAddressing)
                    request = new ScanRequest(null, null, stProtocolID.ToUpperInvariant(), ScanRequest.ScanModes.FIRST_ADDRESSING_COMPLETE);
                else
                    request = new ScanRequest(null, null, stProtocolID.ToUpperInvariant(), ScanRequest.ScanModes.REGULAR_SCAN_NO_ADDRESSING);
            }
            else
                request = new ScanRequest(addrsStart, addrsEnd, stProtocolID.ToUpperInvariant(), ScanRequest.ScanModes.FIRST_ADDRESSING_COMPLETE);
            // The flag and start time must be reset before Scan is called. A finished callback
            // that arrives during the call would otherwise be cleared or mistimed.
            _bFinished = false;
            _startTime = DateTime.Now;
            proxy.Scan(request, _progressCallback, _finishedCallback);
            // Application.DoEvents keeps the UI message loop running while waiting. On timeout the
            // method returns with whatever items have been collected so far.
            while (!_bFinished && DateTime.Now - _startTime < ts)
            {
                Application.DoEvents();
            }
        }
        
        /// <summary>
        /// Requires exactly one selected node. It returns true in two cases. The first is an
        /// explicit connector whose parent device carries this factory's GUID and whose driver info
        /// supports scanning. The second is a device carrying the GUID whose own driver info
        /// supports scanning, or one of whose non-explicit connectors does. Any exception gives
        /// false.
        /// </summary>
        private bool IsScannableDtm()
        {
            string stScannableDevGuid = "F65D43DB-CFE2-4384-9DCB-508440B272BF";
            IProject proj = SystemInstances.Engine.Projects.PrimaryProject;
            if (proj == null)
                return false;
            ISVNode[] svNodes = proj.SelectedSVNodes;
            if (svNodes == null || svNodes.Length == 0)
                return false;
            if (svNodes.Length > 1)
                return false;
            try
            {
                IMetaObjectStub mo = SystemInstances.ObjectMgr.GetMetaObjectStub(svNodes[0].ProjectHandle, svNodes[0].ObjectGuid);
                if (mo != null)
                {
                    if (typeof(IExplicitConnector).IsAssignableFrom(mo.ObjectType))
                    {
                        IMetaObject metaObj = SystemInstances.ObjectMgr.GetObjectToRead(svNodes[0].ProjectHandle, svNodes[0].ObjectGuid);
                        if (metaObj != null)
                        {
                            IMetaObject metaDev = SystemInstances.ObjectMgr.GetObjectToRead(svNodes[0].ProjectHandle, metaObj.ParentObjectGuid);
                            if (metaDev != null)
                            {
                                IDeviceObject2 device = (IDeviceObject2)metaDev.Object;
                                // The attribute is upper-cased before the comparison, so a
                                // lower-case GUID also matches. The braces of the TypeGuid
                                // attribute are not part of the compared string.
                                if (device.Attributes["scan-factory-guid"] != null && device.Attributes["scan-factory-guid"].ToUpperInvariant() == stScannableDevGuid)
                                {
                                    IExplicitConnector exConnector = (IExplicitConnector)metaObj.Object;
                                    if (((IDriverInfo3)((IConnector2)exConnector).DriverInfo).DeviceScanSupported == true)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    // Not an else. A connector that failed the first test is still checked here,
                    // so it must also be an IDeviceObject to pass.
                    if (typeof(IDeviceObject).IsAssignableFrom(mo.ObjectType))
                    {
                        IMetaObject metaObj = SystemInstances.ObjectMgr.GetObjectToRead(svNodes[0].ProjectHandle, svNodes[0].ObjectGuid);
                        if (metaObj != null)
                        {
                            IDeviceObject2 device = (IDeviceObject2)metaObj.Object;
                            if (device.Attributes["scan-factory-guid"] != null && device.Attributes["scan-factory-guid"].ToUpperInvariant() == stScannableDevGuid)
                            {
                                if (device.Attributes["scan-factory-guid"] != null && device.DriverInfo is IDriverInfo3)
                                {
                                    IDriverInfo3 info = (IDriverInfo3)device.DriverInfo;
                                    if (info.DeviceScanSupported == true)
                                        return true;
                                    // Each connector's driver info is cast to IDriverInfo3 without
                                    // a check. A failed cast lands in the outer catch and the
                                    // method returns false.
                                    foreach (IConnector connector in device.Connectors)
                                    {
                                        info = (IDriverInfo3)((IConnector2)connector).DriverInfo;
                                        if (info.DeviceScanSupported == true && connector.IsExplicit == false)
                                            return true;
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
            return false;
        }
        
        /// <summary>
        /// Same single-selection rule, but it only checks that the selected device's
        /// scan-factory-guid attribute matches. Driver scan support is not checked, and exceptions
        /// are not caught here.
        /// </summary>
        private bool IsScannablePlc()
        {
            IProject proj = SystemInstances.Engine.Projects.PrimaryProject;
            if (proj == null)
                return false;
            ISVNode[] svNodes = proj.SelectedSVNodes;
            if (svNodes == null || svNodes.Length == 0)
                return false;
            if (svNodes.Length > 1)
                return false;
            IMetaObjectStub mo = SystemInstances.ObjectMgr.GetMetaObjectStub(svNodes[0].ProjectHandle, svNodes[0].ObjectGuid);
            if (mo != null)
            {
                if (typeof(IDeviceObject2).IsAssignableFrom(mo.ObjectType))
                {
                    IMetaObject metaObj = SystemInstances.ObjectMgr.GetObjectToRead(svNodes[0].ProjectHandle, svNodes[0].ObjectGuid);
                    if (metaObj != null)
                    {
                        IDeviceObject2 device = (IDeviceObject2)metaObj.Object;
                        string factGuid = (string)device.Attributes["scan-factory-guid"];
                        if (factGuid != null && factGuid.ToUpperInvariant().Equals("F65D43DB-CFE2-4384-9DCB-508440B272BF"))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
