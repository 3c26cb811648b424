// Stand-in for the FDT container (outside code, no package serves it): an instance of the stand-in DTM.
// It keeps its parameters in memory (the device's are kept beside them), goes online and offline, and
// uploads the device's parameters or downloads its own, telling the DTM list's events. Its one function,
// "Settings", opens its own user interface (StandInDtmControl) in a modal dialog of the environment.
namespace OEMFDTContainer.Runtime
{
    internal class StandInDtmProxy : IDTMListItem, IDTMProxy, Jigfdt.Fdt100.IDtmChannel, Jigfdt.Fdt100.IDtmParameter, Callbacks.IEnvironmentWindowCallback
    {
        private readonly DTMList _list;

        internal StandInDtmProxy(DTMList list, string dtmID, DTMDeviceTypeInfo info)
        {
            _list = list;
            DTMID = dtmID;
            DTMDeviceTypeInfo = info;
        }

        public string DTMID { get; }

        public string TAG { get; set; }

        public DTMDeviceTypeInfo DTMDeviceTypeInfo { get; }

        public DTMStateEnum DTMState { get; private set; } = DTMStateEnum.Offline;

        internal bool IsOpen { get; private set; }

        /// <summary>The DTM's own parameters (instance data).</summary>
        internal string Parameters { get; set; } = "<Parameters/>";

        /// <summary>The parameters that the device holds.</summary>
        internal string DeviceParameters { get; set; } = "<Parameters/>";

        public bool IsOnline => DTMState == DTMStateEnum.Online;

        public bool IsBusy => false;

        public bool IsGUIOpened { get; internal set; }

        public bool SupportsOnlineFunctions => true;

        public Fdt.Dtm.SupportedTransfer SupportedOnlineTransfer => Fdt.Dtm.SupportedTransfer.UploadOnly;

        public bool HasCommChannels => true;

        public bool HasProcessChannels => false;

        /// <summary>One channel, to the bus of its device.</summary>
        public ICommChannelProxyList CommChannels => new StandInDtmChannel(this);

        public IProcessChannelProxyList ProcessChannels => null;

        public BusAddress[] BusAddress => new BusAddress[0];

        public Xml.DTMFunctionXml DTMFunctions { get; } = new Xml.DTMFunctionXml
        {
            Functions = new[] { new Xml.DTMFunction { FunctionID = SETTINGS_FUNCTION, Name = "Settings", Label = "Settings", HasGUI = false, Status = new Xml.FunctionStatus { IsEnabled = true } } },
            StandardFunctions = new Xml.DTMStandardFunction[0],
            RootElements = new Xml.DTMFunctionBaseElement[0],
        };

        public DTMItemInfoListXml DTMInstanceDataList => new DTMItemInfoListXml { FDTXml = Parameters };

        public object FDTDTM => this;

        /// <summary>The stand-in DTM has no channels.</summary>
        public Jigfdt.Fdt100.IFdtChannelCollection GetChannels() => new NoChannels();

        private class NoChannels : Jigfdt.Fdt100.IFdtChannelCollection
        {
            public int Count => 0;

            public System.Collections.IEnumerator GetEnumerator() => new object[0].GetEnumerator();
        }

        public string GetParameters(string parameterPath) => Parameters;

        public bool SetParameters(string parameterPath, string xmlDocument)
        {
            Parameters = xmlDocument;
            _list.Events.DTMParameterChanged?.Invoke(this, DTMID);
            return true;
        }

        public IDTMProxy OpenDTM()
        {
            IsOpen = true;
            return this;
        }

        public void GoOnline()
        {
            SetState(DTMStateEnum.Online);
        }

        public void GoOffline(bool bForce)
        {
            SetState(DTMStateEnum.Offline);
        }

        public void UploadParameters()
        {
            bool bSuccess = IsOnline;
            if (bSuccess)
                Parameters = DeviceParameters;
            _list.Events.DTMUploadFinished?.Invoke(this, DTMID, bSuccess);
        }

        public void DownloadParameters()
        {
            bool bSuccess = IsOnline;
            if (bSuccess)
                DeviceParameters = Parameters;
            _list.Events.DTMDownloadFinished?.Invoke(this, DTMID, bSuccess);
        }

        /// <summary>Ends a running transfer: the DTM is back in its online or offline state.</summary>
        public bool CancelOperation()
        {
            SetState(IsOnline ? DTMStateEnum.Online : DTMStateEnum.Offline);
            return true;
        }

        public void CloseAllGUIs()
        {
            IsGUIOpened = false;
        }

        private const int SETTINGS_FUNCTION = 1;

        /// <summary>"Settings" shows the DTM's control in a modal dialog of the environment; a function that the DTM does not have fails.</summary>
        public void ExecuteFunction(string functionID)
        {
            bool bSuccess = functionID == SETTINGS_FUNCTION.ToString();
            if (bSuccess)
            {
                Callbacks.IEnvironmentDialog dialog = _list.Project.Environment?.EnvironmentGui.OpenDialog(DTMID, "Settings", false, true, this);
                bSuccess = dialog != null;
                if (bSuccess)
                {
                    // Where the control is not registered the environment cannot add it: the function fails.
                    try
                    {
                        ((StandInDtmControl)dialog.AddActiveXControl(StandInDtmControl.ProgId)).Initialize(this, dialog);
                        IsGUIOpened = true;
                        dialog.ShowModal();
                    }
                    catch (System.Exception)
                    {
                        bSuccess = false;
                    }
                    finally
                    {
                        IsGUIOpened = false;
                        (dialog as System.IDisposable)?.Dispose();
                    }
                }
            }
            _list.Events.DTMFunctionFinished?.Invoke(this, DTMID, functionID, bSuccess);
        }

        /// <summary>The environment closes the DTM's dialog.</summary>
        public void CloseRequest(bool bForce)
        {
            IsGUIOpened = false;
        }

        public string GetDocumentation(string functionID)
        {
            return "<html><body>" + DTMDeviceTypeInfo.Name + "</body></html>";
        }

        public FDTXmlDocument ReadDTMInstanceData(DTMItemSelectionListXml selection)
        {
            return new FDTXmlDocument { FDTXml = Parameters };
        }

        public FDTXmlDocument WriteDTMInstanceData(DTMItemListXml data)
        {
            Parameters = data.FDTXml;
            _list.Events.DTMParameterChanged?.Invoke(this, DTMID);
            return new FDTXmlDocument { FDTXml = Parameters };
        }

        public void SetBusAddress(bool bValidate, BusAddress address)
        {
        }

        public void Save()
        {
            _list.SaveToDatabase(this);
        }

        /// <summary>Releases the proxy; the instance keeps running until the DTM list disposes it.</summary>
        public void Dispose()
        {
        }

        /// <summary>Ends the instance.</summary>
        internal void Close()
        {
            IsOpen = false;
            IsGUIOpened = false;
        }

        private void SetState(DTMStateEnum state)
        {
            DTMState = state;
            // The event names the DTM's own state (DTMOnline, DTMOffline), by which the frame keeps its instance.
            _list.Events.DTMStateChanged?.Invoke(this, DTMID, state == DTMStateEnum.Online ? DTMStateEnum.DTMOnline : DTMStateEnum.DTMOffline, null);
        }
    }
}
