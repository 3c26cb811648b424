/*
 * Decides whether the single selected project node can be scanned through this FDT based scanner
 * and runs that scan. ScanForDevices asks the user for scan options and gets a communication
 * channel proxy for the root device. DoScanOnExternalCommDtm then starts the scan and pumps the UI
 * message loop until OnScanFinished sets the shared finished flag or the timeout expires.
 * OnScanFinished turns the identification infos it receives into ScannerDeviceItem entries by
 * matching them against the device repository, and ScanForDevices returns that list. Most other
 * factory and gateway members are fixed-result stubs.
 */
using System;
using System.Collections.Generic;
using _3S.ElreVia.DeviceObject;
using _3S.ElreVia.DeviceScan;
using _3S.ElreVia.Core;
using _3S.ElreVia.Core.Components;
using _3S.ElreVia.Core.Online;
using System.Windows.Forms;
using _3S.ElreVia.Core.Objects;
using OEMFDTContainer.Runtime;

namespace _3S.ElreVia.FdtIntegration
{
    /// <summary>
    /// This component is the factory for the Fdt based Device Scanner. It implements IDeviceScannerFactory and IScannerGateway.
    /// </summary>
    [TypeGuid("{F65D43DB-CFE2-4384-9DCB-508440B272BF}")]
    public class FdtDeviceScannerFactory : IDeviceScannerFactory, IScannerGateway
    {
        /// <summary>
        /// Reset when each scan starts; the wait loop in DoScanOnExternalCommDtm measures elapsed
        /// time against it.
        /// </summary>
        private DateTime _startTime = DateTime.Now;
        /// <summary>
        /// Timeout in seconds, 30 by default. It is overwritten with the dialog value after each
        /// confirmed dialog, so the last choice becomes the preset for the next scan.
        /// </summary>
        private int _nTimeoutSecs = 30;
        /// <summary>
        /// Address range kept as strings so the dialog can be prefilled with them. Only the dialog
        /// reads them in this file; the scan request built below does not.
        /// </summary>
        private string _stStartAddr = "0";
        private string _stEndAddr = "255";
        private List<Control> _controlList = new List<Control>();
        /// <summary>
        /// Replaced by a new empty list at the start of every scan and filled by the
        /// Handle...ScanIdentInfos methods from the finished callback. ScanForDevices returns this
        /// instance, so when no scan runs it returns the list from the previous scan, or the
        /// initial empty one.
        /// </summary>
        private List<ScannerDeviceItem> _deviceItemList = new List<ScannerDeviceItem>();
        /// <summary>
        /// Shared between OnScanFinished, which sets it, and the polling loop in
        /// DoScanOnExternalCommDtm, which waits for it.
        /// </summary>
        private bool _bFinished = false;
        /// <summary>
        /// Delegates handed to proxy.Scan; DoScanOnExternalCommDtm attaches OnScanProgress and
        /// OnScanFinished to them.
        /// </summary>
        private DTMScanResultHandler _progressCallback;
        private DTMScanResultHandler _finishedCallback;

        #region IDeviceScannerFactory Members

        /// <summary>
        /// Returns true, if a DTM based scan lib is available
        /// </summary>
        /// <param name="iDeviceType">the device type of the scan application object</param>
        /// <param name="bMatch"></param>
        /// <returns>true, if a DTM based scan lib is available</returns>
        public bool Enabled(int iDeviceType, out bool bMatch)
        {
            // bMatch and the return value always end up equal, both taken from IsScannableDtm.
            bMatch = false;

            // iDeviceType is not consulted. The answer depends only on the node currently selected
            // in the primary project.
            if (IsScannableDtm())
            {
                bMatch = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true if the DTM implements a DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType">the device type of the DTM</param>
        /// <returns></returns>
        public bool GetMatch(int iDeviceType)
        {
            // Same selection-based test as Enabled; iDeviceType is ignored.
            if (IsScannableDtm())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="Additionalparams"></param>
        /// <param name="stData"></param>
        /// <returns></returns>
        public bool CheckInput(DeviceScanAdditionalParameters Additionalparams, string stData)
        {
            // Accepts any input because this scanner defines no additional parameters to validate.
            return true;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType"></param>
        /// <returns></returns>
        public List<Control> GetAdditionalControls(int iDeviceType)
        {
            // Returns null, not an empty list.
            return null;
        }
        
        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType"></param>
        /// <returns></returns>
        public List<DeviceScanAdditionalParameters> GetAdditionalParameters(int iDeviceType)
        {
            return null;
        }
        
        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="paramlist"></param>
        /// <param name="device"></param>
        /// <param name="rootdevice"></param>
        /// <returns></returns>
        public bool SaveData(List<DeviceScanAdditionalParameters> paramlist, IDeviceObject device, IDeviceObject rootdevice)
        {
            return true;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="paramlist"></param>
        /// <returns></returns>
        public bool FilterData(List<DeviceScanAdditionalParameters> paramlist)
        {
            return true;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="paramlist">The additional parameters of the previously selected device</param>
        public void DeviceSelectChanged(List<DeviceScanAdditionalParameters> paramlist)
        {
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType">the device type </param>
        /// <returns></returns>
        public bool IdentifyButtonAvailable(int iDeviceType)
        {
            return false;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType">the device type </param>
        /// <returns></returns>
        public bool NominateButtonAvailable(int iDeviceType)
        {
            return false;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType">the device type </param>
        /// <returns></returns>
        public bool UploadDeviceDescriptionAvailable(int iDeviceType)
        {
            return false;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType"></param>
        /// <param name="lParameterID"></param>
        /// <param name="str"></param>
        /// <param name="bUseDefaultConverter"></param>
        /// <returns></returns>
        public string ConvertStringFromParameter(int iDeviceType, long lParameterID, IServiceTagReader str, ref bool bUseDefaultConverter)
        {
            return string.Empty;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType"></param>
        /// <param name="param"></param>
        /// <param name="bUseDefaultConverter"></param>
        /// <returns></returns>
        public byte[] ConvertParameterToData(int iDeviceType, DeviceScanAdditionalParameters param, ref bool bUseDefaultConverter)
        {
            return null;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="iDeviceType"></param>
        /// <param name="iVendorID"></param>
        /// <param name="iProductID"></param>
        /// <param name="iRevision"></param>
        /// <param name="paramlist"></param>
        /// <returns></returns>
        public string GetDeviceType(int iDeviceType, int iVendorID, int iProductID, int iRevision, List<DeviceScanAdditionalParameters> paramlist)
        {
            return string.Empty;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        public IDeviceDescriptionConverterFactory GetConverter()
        {
            return null;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="paramlist"></param>
        /// <param name="devdesc"></param>
        /// <returns></returns>
        public bool NominateButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
        {
            return false;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="paramlist"></param>
        /// <param name="devdesc"></param>
        /// <returns></returns>
        public bool IdentifyButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
        {
            return false;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="paramlist"></param>
        public void UploadButtonClicked(List<DeviceScanAdditionalParameters> paramlist, IDeviceDescription devdesc)
        {
        }

        #endregion

        #region IScannerGateway Members
        /// <summary>
        /// scans for new devices starting from rootdevice
        /// </summary>
        /// <param name="rootdevice"></param>
        /// <returns>a list of scanned devices</returns>
        public List<ScannerDeviceItem> ScanForDevices(IDeviceObject rootdevice)
        {
            // The dialog is prefilled with the timeout and address range from the last confirmed
            // dialog, or with the field defaults on first use.
            FdtScanOptionsForm scanOptionsForm = new FdtScanOptionsForm();
            scanOptionsForm.Initialize(_nTimeoutSecs, _stStartAddr, _stEndAddr);

            string stChannelID = string.Empty;
            string stProtocolID = string.Empty;

            ICommChannelProxy commChannelProxy = null;

            bool bScanPerformed = false;
            // Switched on before any FDT interaction. The finally block switches it off again, so
            // an exception during the scan cannot leave it set.
            FdtIntegration.Singleton.SuppressPrivateDialogs = true;
            try
            {
                if (scanOptionsForm.ShowDialog() == DialogResult.OK)
                {
                    // Stored only when the user confirms, so cancelling keeps the previous values
                    // for the next call.
                    _stStartAddr = scanOptionsForm.StartAddress;
                    _stEndAddr = scanOptionsForm.EndAddress;
                    _nTimeoutSecs = scanOptionsForm.TimeOut;

                    // The proxy and both IDs come back from this one call. The scan runs only when
                    // the proxy is non-null and both IDs are non-empty.
                    commChannelProxy = FdtIntegration.Singleton.GetScannableChannelProxy(rootdevice, out stChannelID, out stProtocolID);
                    if (commChannelProxy != null && stChannelID != string.Empty && stProtocolID != string.Empty)
                    {
                        // Blocks until the finished callback has fired or the timeout has elapsed.
                        DoScanOnExternalCommDtm(commChannelProxy, stChannelID, stProtocolID, scanOptionsForm.UseFullAddressing);
                        bScanPerformed = true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                FdtIntegration.Singleton.SuppressPrivateDialogs = false;
                // Reached without a scan when the dialog is cancelled, when no usable channel is
                // found, or when an exception was swallowed above.
                if (bScanPerformed == false)
                {
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorFunctionNotSupported);
                }
            }
            // After a scan this holds whatever OnScanFinished added before the wait ended.
            return _deviceItemList;
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="rootdevice"></param>
        /// <param name="scandevice"></param>
        /// <param name="bIdentifyOn"></param>
        public void IdentifyDevice(IDeviceObject rootdevice, ScannerDeviceItem scandevice, bool bIdentifyOn)
        { 
        }

        /// <summary>
        /// not supported for DTM based scan lib
        /// </summary>
        /// <param name="rootdevice"></param>
        /// <param name="scandevice"></param>
        public void NominateDevice(IDeviceObject rootdevice, ScannerDeviceItem scandevice)
        { 
        }

        /// <summary>
        /// callback handler for scan progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="stDtmID"></param>
        /// <param name="scanResult"></param>
        private void OnScanProgress(object sender, string stDtmID, ScanResult scanResult)
        {
            // Progress callbacks only write a log line. Devices are collected only from the
            // finished callback.
            FdtHelper.LogFdtMessage(LogEventTypeEnum.Message, this.ToString(), Strings.Scanning);
        }

        /// <summary>
        /// callback handler for scan finished
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="stDtmID"></param>
        /// <param name="scanResult"></param>
        private void OnScanFinished(object sender, string stDtmID, ScanResult scanResult)
        {
            // Only the first finished callback of a scan is processed. The flag is set before the
            // result is examined, so even a failed or empty result ends the wait loop.
            if (_bFinished == false)
            {
                _bFinished = true;
                if (scanResult != null && scanResult.ResultState == ScanResult.resultStateEnum.OK)
                {
                    // Devices are produced only from an Fdt12xScanResult with at least one
                    // identification info. Any other OK result is logged as zero devices.
                    if (scanResult is Fdt12xScanResult && ((Fdt12xScanResult)scanResult).ScanIdentificationInfos != null && ((Fdt12xScanResult)scanResult).ScanIdentificationInfos.Length > 0)
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Message, this.ToString(), Strings.ScanProgress + " " + ((Fdt12xScanResult)scanResult).ScanIdentificationInfos.Length);

                        // The protocol ID of the first entry alone selects the handler for the
                        // whole batch. The comparison ignores case because both sides are
                        // upper-cased.
                        if (((Fdt12xScanResult)scanResult).ScanIdentificationInfos[0].ProtocolID.Value.ToUpperInvariant() == FdtConstants.FDTUUID_OBLERIO767.ToString().ToUpperInvariant())
                        {
                            HandleOblerioScanIdentInfos(((Fdt12xScanResult)scanResult).ScanIdentificationInfos);
                        }
                        else
                        {
                            HandleGenericScanIdentInfos(((Fdt12xScanResult)scanResult).ScanIdentificationInfos);
                        }
                    }
                    else
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Message, this.ToString(), Strings.ScanProgress + " " + "0");
                    }
                }
                else
                {
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Message, this.ToString(), Strings.ScanProgress + " " + "0");
                }
            }
        }

        private void HandleGenericScanIdentInfos(ScanIdentificationInfo[] scanIdentificationInfos)
        {   
            // The repository is read once per batch and searched again for every identification
            // info.
            IDeviceCollection deviceCollection = APEnvironment.DeviceRepository.GetAllDevices();

            // Holds the position of the last underscore in each candidate Id.
            int n = 0;
            foreach (ScanIdentificationInfo scanIdentificationInfo in scanIdentificationInfos)
            {
                IDeviceDescription deviceDescription = null;

                Version latestVersion = new Version("0.0.0.0");
                Version curVersion = new Version("0.0.0.0");

                foreach (IDeviceDescription deviceDesc in deviceCollection)
                {
                    // Example: an Id of "ABC_2" gives n = 3 and the prefix "ABC", which must equal
                    // IdType.Value. An Id without an underscore (n = -1) or starting with one (n =
                    // 0) never matches.
                    n = deviceDesc.DeviceIdentification.Id.LastIndexOf("_");
                    if (n > 0
                        && deviceDesc.DeviceIdentification.Id.Substring(0, n).Equals(scanIdentificationInfo.IdType.Value))
                    {
                        // The repository version string is parsed by System.Version, so it needs
                        // two to four numeric parts.
                        curVersion = new Version(deviceDesc.DeviceIdentification.Version);
                        if (latestVersion < curVersion)
                        {
                            deviceDescription = deviceDesc;
                            latestVersion = curVersion;
                        }
                    }
                }

                // Identification infos with no matching description are dropped without a log
                // entry.
                if (deviceDescription != null)
                {
                    ScannerDeviceItem deviceItem = new ScannerDeviceItem();
                    deviceItem.iDeviceType = deviceDescription.DeviceIdentification.Type;
                    deviceItem.DeviceType = deviceDescription.DeviceIdentification.Id;

                    // The bus address column is added only when the scan reported an address.
                    if (scanIdentificationInfo.BusAddress != null)
                    {
                        DeviceScanAdditionalParameters scanParameters = new DeviceScanAdditionalParameters();
                        scanParameters.nColumnIndex = 2;
                        scanParameters.stColumnName = Strings.BusAddressString_Generic;
                        scanParameters.wType = 0x0010;
                        scanParameters.factory = this;
                        scanParameters.stValue = scanIdentificationInfo.BusAddress;
                        deviceItem.AdditionalParams.Add(scanParameters);
                    }
                    _deviceItemList.Add(deviceItem);
                }
            }
        }

        private void HandleOblerioScanIdentInfos(ScanIdentificationInfo[] scanIdentificationInfos)
        {
            // Same highest-version search as the generic handler, but it matches on the order
            // number instead of an Id prefix.
            IDeviceCollection deviceCollection = APEnvironment.DeviceRepository.GetAllDevices();

            foreach (ScanIdentificationInfo scanIdentificationInfo in scanIdentificationInfos)
            {
                IDeviceDescription deviceDescription = null;

                Version latestVersion = new Version("0.0.0.0");
                Version curVersion = new Version("0.0.0.0");

                foreach (IDeviceDescription deviceDesc in deviceCollection)
                {
                    // Exact, case-sensitive string match between the description's order number
                    // and the scanned type value.
                    if (deviceDesc.DeviceInfo.OrderNumber.Equals(scanIdentificationInfo.IdType.Value))
                    {
                        curVersion = new Version(deviceDesc.DeviceIdentification.Version);
                        if (latestVersion < curVersion)
                        {
                            deviceDescription = deviceDesc;
                            latestVersion = curVersion;
                        }
                    }
                }

                if (deviceDescription != null)
                {
                    try
                    {
                        ScannerDeviceItem deviceItem = new ScannerDeviceItem();
                        deviceItem.iDeviceType = deviceDescription.DeviceIdentification.Type;
                        // Parses the first four characters of the Id as hex. Example: "0A1B_2C3D"
                        // gives vendor 0x0A1B = 2587 and product 0x2C3D = 11325; the character at
                        // index 4 is skipped.
                        deviceItem.iVendorId = Convert.ToInt32(deviceDescription.DeviceIdentification.Id.Substring(0, 4), 16);
                        deviceItem.iProductID = Convert.ToInt32(deviceDescription.DeviceIdentification.Id.Substring(5, 4), 16);

                        // An Id shorter than nine characters or not in hex makes Substring or
                        // Convert throw. The catch below then logs the device name and skips that
                        // entry.
                        deviceItem.DeviceType = deviceDescription.DeviceIdentification.Id;

                        DeviceScanAdditionalParameters scanParameters = new DeviceScanAdditionalParameters();
                        scanParameters.nColumnIndex = 2;
                        scanParameters.stColumnName = Strings.BusAddressString_Generic;
                        scanParameters.wType = 0x0010;
                        scanParameters.factory = this;
                        // Unlike the generic handler, the bus address parameter is added even when
                        // the scan reported no address.
                        scanParameters.stValue = scanIdentificationInfo.BusAddress;
                        deviceItem.AdditionalParams.Add(scanParameters);

                        _deviceItemList.Add(deviceItem);
                    }
                    catch
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorConvertingScanInfo + " " + deviceDescription.DeviceInfo.Name);
                    }
                }
            }
        }

        private bool VersionMatches(string stRepoVersion, string stScanVersion)
        {
            try
            {
                Version repoVersion = new Version(stRepoVersion);
                Version scanVersion = new Version(stScanVersion);
                if (repoVersion.Equals(scanVersion))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        private void DoScanOnExternalCommDtm(ICommChannelProxy proxy, string stProtocolID, string stChannelID, bool bUseFullAddressing)
        {
            // Converts the dialog timeout into a TimeSpan; for example, 30 becomes 30 seconds.
            TimeSpan maxTimeSpan = new TimeSpan(0, 0, 0, _nTimeoutSecs);

            Fdt.Communication.ScanRequest wScanRequest = null;

            // Items, finished flag and start time are reset before Scan is called, so callbacks
            // fill a fresh list and the timeout counts from now.
            _deviceItemList = new List<ScannerDeviceItem>();
            _bFinished = false;
            _startTime = DateTime.Now;
            // The handlers are attached to the delegate fields that are passed to proxy.Scan.
            _progressCallback += OnScanProgress;
            _finishedCallback += OnScanFinished;
            // The full-addressing option from the dialog selects the scan mode; otherwise the
            // default parameters are used.
            if (bUseFullAddressing)
            {
                wScanRequest = new Fdt.Communication.ScanRequest(new Guid(stProtocolID), Fdt.Communication.ScanMode.FullAdressing);
            }
            else
            {
		        wScanRequest = new Fdt.Communication.ScanRequest(new Guid(stProtocolID), Fdt.Communication.ScanMode.DefaultParameters);
            }

            // The results arrive through the callbacks, which are delivered while the loop below
            // runs.
            proxy.Scan(wScanRequest, _progressCallback, _finishedCallback);
            // Busy-waits until OnScanFinished sets the flag or the timeout expires. On timeout the
            // method returns with whatever items were collected.
            while (_bFinished == false
                && DateTime.Now - _startTime < maxTimeSpan)
            {
                // Processes pending window messages so the UI stays responsive and message-based
                // callbacks can be delivered during the wait.
                Application.DoEvents();		
            }
        }

		/// <summary>
		/// checks whether the selected object is scannable
		/// </summary>
		/// <returns></returns>
        private bool IsScannableDtm()
        {
            // The same GUID as this class's TypeGuid, without braces and in upper case. The
            // attribute value is upper-cased before the comparison, so a lower-case value matches
            // but a value in braces does not.
            string stScannerGUID = "F65D43DB-CFE2-4384-9DCB-508440B272BF";

            IProject project = APEnvironment.Engine.Projects.PrimaryProject;
            if (project == null)
            {
                return false;
            }

            // Exactly one selected node is required; an empty selection or a multi-selection both
            // give false.
            ISVNode[] nodes = project.SelectedSVNodes;
            if (nodes == null || nodes.Length == 0)
            {
                return false;
            }

            if (nodes.Length > 1) // no multiselection allowed
            {
                return false;
            }

            try
            {
	            // The stub's ObjectType decides which of the two branches below is checked.
	            IMetaObjectStub metaObj2 = APEnvironment.ObjectMgr.GetMetaObjectStub(nodes[0].ProjectHandle, nodes[0].ObjectGuid);
	            if (metaObj2 != null)
	            {
		            // are we an explicit connector node?
		            if (typeof(IExplicitConnector).IsAssignableFrom(metaObj2.ObjectType))
		            {
			            // Branch for an explicit connector: the device attribute is read from the
			            // connector's parent, and the scan support flag from the connector's own
			            // driver info.
			            IMetaObject connectorMetaObj = APEnvironment.ObjectMgr.GetObjectToRead(nodes[0].ProjectHandle, nodes[0].ObjectGuid);
			            if (connectorMetaObj != null)
			            {
				            IMetaObject deviceMetaObj = APEnvironment.ObjectMgr.GetObjectToRead(nodes[0].ProjectHandle, connectorMetaObj.ParentObjectGuid);
				            if (deviceMetaObj != null)
				            {
					            IDeviceObject2 deviceObj = deviceMetaObj.Object as IDeviceObject2;
					            // Requires the parent device to name this factory in its
					            // scan-factory-guid attribute. A missing attribute gives null and
					            // fails this test.
					            string stFactoryGUIDString = deviceObj.Attributes["scan-factory-guid"];
					            if (stFactoryGUIDString != null && stFactoryGUIDString.ToUpperInvariant() == stScannerGUID)
					            {
						            IExplicitConnector selectedExplicitConnector = connectorMetaObj.Object as IExplicitConnector;
						            // A failed cast, or a missing driver info, throws here, and
						            // the outer catch turns that into false.
						            IDriverInfo3 driverInfo3 = ((IConnector2)selectedExplicitConnector).DriverInfo as IDriverInfo3;
						            if(driverInfo3.DeviceScanSupported == true) 
						            {
							            return true;
						            }
					            }
				            }
			            }
		            }

		            // are we a connector assigned device node?
		            if (typeof(IDeviceObject).IsAssignableFrom(metaObj2.ObjectType))
		            {
			            // Branch for a device node: the device itself must name this factory and
			            // carry an IDriverInfo3.
			            IMetaObject deviceMetaObj = APEnvironment.ObjectMgr.GetObjectToRead(nodes[0].ProjectHandle, nodes[0].ObjectGuid);
			            if (deviceMetaObj != null)
			            {
				            IDeviceObject2 deviceObj = deviceMetaObj.Object as IDeviceObject2;
				            string stFactoryGUIDString = deviceObj.Attributes["scan-factory-guid"];
				            if (stFactoryGUIDString != null && stFactoryGUIDString.ToUpperInvariant() == stScannerGUID)
				            {
					            if (deviceObj.DriverInfo is IDriverInfo3)
					            {
						            IDriverInfo3 driverInfo3 = deviceObj.DriverInfo as IDriverInfo3;
						            // The device's own driver info is checked first; the loop
						            // below is tried only when it reports no scan support.
						            if (driverInfo3.DeviceScanSupported == true)
						            {
							            return true;
						            }
						            // no scan on device directly, but maybe on explicit connector?
						            foreach (IConnector connector in deviceObj.Connectors)
						            {
							            // Only implicit connectors count in this fallback.
							            // Explicit connectors are checked when they are selected
							            // themselves.
							            driverInfo3 = ((IConnector2)connector).DriverInfo as IDriverInfo3;
							            if (driverInfo3.DeviceScanSupported == true
							                && connector.IsExplicit == false)
							            {
								            return true;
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
            // Reached when no rule matched or when any exception was swallowed above.
            return false;
        }    

		/// <summary>
		/// checks whether the selected object is scannable. Here expecting a device object like OblerioPlc
		/// </summary>
		/// <returns></returns>
        private bool IsScannablePlc()
        {
            IProject project = APEnvironment.Engine.Projects.PrimaryProject;
            if (project == null)
            {
                return false;
            }

            ISVNode[] nodes = project.SelectedSVNodes;
            if (nodes == null || nodes.Length == 0)
            {
                return false;
            }

            if (nodes.Length > 1) // no multiselection allowed
            {
                return false;
            }

            IMetaObjectStub metaObj2 = APEnvironment.ObjectMgr.GetMetaObjectStub(nodes[0].ProjectHandle, nodes[0].ObjectGuid);
            if (metaObj2 != null && typeof(IDeviceObject2).IsAssignableFrom(metaObj2.ObjectType))
            {
                IMetaObject deviceMetaObj = APEnvironment.ObjectMgr.GetObjectToRead(nodes[0].ProjectHandle, nodes[0].ObjectGuid);
                if (deviceMetaObj != null)
                {
                    IDeviceObject2 deviceObj = deviceMetaObj.Object as IDeviceObject2;
                    string stFactoryGUIDString = deviceObj.Attributes["scan-factory-guid"];
                    if (stFactoryGUIDString != null && stFactoryGUIDString.ToUpperInvariant().Equals("F65D43DB-CFE2-4384-9DCB-508440B272BF"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }  

        #endregion
    }
}
