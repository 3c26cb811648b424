/*
 * Connects this component to the FDT container runtime: it opens DTM proxies for device objects,
 * answers the runtime's environment, GUI, logging and database callbacks, and watches topology
 * events for newly added DTMs. Most helpers follow the same pattern: resolve the DTM ID for a
 * meta-object, open a proxy through GetDtmProxyWithDtmID, read what is needed, then release the
 * proxy with DtmInstanceController.DisposeDtmProxyAndInstance on every exit path. The shared state
 * is the FDT project handle, the DTM-ID-to-object-Guid map, the function storage, the project
 * records and the option flags that LoadFdtOptions copies in. GUI callbacks produce output only
 * when a main frame exists and dialogs are not suppressed.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Resources;
  using System.Windows.Forms;
  using System.Xml;

  using PELTELOR.ElreVia.Controls;
  using PELTELOR.ElreVia.Core;
  using PELTELOR.ElreVia.Core.Components;
  using PELTELOR.ElreVia.Core.Objects;
  using PELTELOR.ElreVia.Core.Resources;

  using PELTELOR.ElreVia.Controls;
  using PELTELOR.ElreVia.Core;
  using PELTELOR.ElreVia.Core.Components;
  using PELTELOR.ElreVia.Core.Objects;
  using PELTELOR.ElreVia.Core.Resources;
  using PELTELOR.ElreVia.Core.Views;
  using PELTELOR.ElreVia.DeviceEditor;

  using PELTELOR.ElreVia.FdtCommunicationManager;
  using PELTELOR.ElreVia.FdtOemFrameManager;
  using PELTELOR.ElreVia.DeviceObject;


  using OEMFDTContainer.Runtime;
  using OEMFDTContainer.Runtime.Xml;
  using OEMFDTContainer.Runtime.Callbacks;
  using DTMDialog = OEMFDTContainer.Runtime.Callbacks.DTMDialog;

  public partial class FdtIntegration : IFdtIntegration6,
                                OEMFDTContainer.Runtime.Callbacks.IEnvironment,
                                OEMFDTContainer.Runtime.Callbacks.IEnvironmentGui2,
                                OEMFDTContainer.Runtime.Callbacks.ILogEventListener,
                                OEMFDTContainer.Runtime.Callbacks.IDBAdapter,
                                IDtmImportExport
  {
    /// <summary>
    /// Picks the function to open by default for a device's DTM by parsing the FDT XML of its
    /// function list, or returns null if no proxy can be opened, the XML lacks exactly one FDT
    /// element, nothing matches, or any step throws.
    /// </summary>
    internal DTMFunctionElement GetDtmDefaultFunction(int nProjectHandle, Guid objectGuid)
    {

      // The proxy opened here belongs to this method, so it must be released before the method
      // returns.
      IDTMProxy comDtm = GetDtmProxy(nProjectHandle, objectGuid);

      if (comDtm != null)
      {
        // Every return inside this try releases the proxy itself; all other paths, including
        // exceptions that are swallowed, reach the single release after the catch.
        try
        {

          System.Xml.XmlDocument _xmlDoc = new System.Xml.XmlDocument();
          _xmlDoc.LoadXml(comDtm.DTMFunctions.FDTXml);

          XmlNodeList _fdtNodes;
          _fdtNodes = _xmlDoc.GetElementsByTagName("FDT");
          // Zero or several FDT elements leave the choice undecided, and the method falls through
          // to null.
          if (_fdtNodes != null && _fdtNodes.Count == 1)
          {
            foreach (XmlAttribute _fdtAttr in _fdtNodes[0].Attributes)
            {
              // This check runs for each attribute of the FDT element in turn. The parameterization
              // fallback is tried only at the last attribute, after the default ID has been read.
              if (_fdtAttr.Name.Equals("defaultFunctionId"))
              {
                DTMStandardFunction _guiFunc = null;
                int _functionId = 0;
                // A non-integer value such as "abc" skips this attribute, so the later attributes
                // are still scanned.
                if (!int.TryParse(_fdtAttr.Value, out _functionId))
                {
                  continue;
                }
                // Plain functions are checked first, so a plain function and a standard function
                // with the same ID resolve to the plain one.
                foreach (DTMFunction _func in comDtm.DTMFunctions.Functions)
                {
                  if (_func.FunctionID == _functionId)
                  {
                    DtmInstanceController.DisposeDtmProxyAndInstance(comDtm, objectGuid);
                    return _func;
                  }
                }
                foreach (DTMStandardFunction _func in comDtm.DTMFunctions.StandardFunctions)
                {
                  if (_func.FunctionID == _functionId)
                  {
                    DtmInstanceController.DisposeDtmProxyAndInstance(comDtm, objectGuid);
                    return _func;
                  }

                  // This assignment keeps running after earlier hits, so if the ID matches
                  // nothing, the last Parameterization standard function in the list wins. For
                  // example, with Parameterization functions at positions 1 and 3 and no ID match,
                  // position 3 is returned.
                  if (_func.ApplicationID == DTMFunctionBaseElement.ApplicationIDEnum.Parameterization)
                  {
                    _guiFunc = _func;
                  }

                }
                if (_guiFunc != null)
                {
                  DtmInstanceController.DisposeDtmProxyAndInstance(comDtm, objectGuid);
                  return _guiFunc;
                }
              }
              else if (_fdtAttr == _fdtNodes[0].Attributes[_fdtNodes[0].Attributes.Count - 1])
              {
                // This fallback returns the first Parameterization standard function. It applies
                // when the FDT element has no usable defaultFunctionId before its last attribute.
                foreach (DTMStandardFunction _func in comDtm.DTMFunctions.StandardFunctions)
                {
                  if (_func.ApplicationID == DTMFunctionBaseElement.ApplicationIDEnum.Parameterization)
                  {
                    DtmInstanceController.DisposeDtmProxyAndInstance(comDtm, objectGuid);
                    return _func;
                  }
                }
              }
            }
          }

        }
        catch
        {
        }

        DtmInstanceController.DisposeDtmProxyAndInstance(comDtm, objectGuid);
      }
      return null;
    }

    /// <summary>
    /// Returns the DTM's function list, or null if no proxy can be opened or reading the list
    /// throws. The list is read before the proxy is released.
    /// </summary>
    internal DTMFunctionXml GetDtmFunctionXml(int nProjectHandle, Guid objectGuid)
    {
      IDTMProxy _dtmProxy = GetDtmProxy(nProjectHandle, objectGuid);

      DTMFunctionXml _xmlFunc = null;
      if (_dtmProxy != null)
      {
        try
        {
          _xmlFunc = _dtmProxy.DTMFunctions;
        }
        catch
        {
        }

        DtmInstanceController.DisposeDtmProxyAndInstance(_dtmProxy, objectGuid);
      }

      return _xmlFunc;
    }

    /// <summary>
    /// Opens a proxy for a DTM ID and registers it with the OEM frame manager. The caller owns the
    /// returned proxy and must release it through DtmInstanceController.DisposeDtmProxyAndInstance,
    /// as every caller in this class does.
    /// </summary>
    internal IDTMProxy GetDtmProxyWithDtmID(int nProjectHandle, Guid objectGuid, string stDtmID)
    {
      IDTMProxy _proxy = null;
      // An empty object Guid or an empty DTM ID returns null without touching the cursor or the
      // runtime.
      if (objectGuid == Guid.Empty || stDtmID == string.Empty)
      {
        return null;
      }

      // The cursor is captured before the try, so it is restored after the open attempt whether it
      // succeeded, was refused or threw.
      Cursor _sysCursor = Cursor.Current;

      try
      {
        IFrameProject _fdtPrj = FdtHelper.GetFrameProject(stDtmID);

        // The DTM is opened only when its frame project is found and the instance controller
        // allows one more running DTM for this object; otherwise null is returned.
        if (_fdtPrj != null && DtmInstanceController.CheckRunningDtmLimit(_fdtPrj, stDtmID, objectGuid))
        {
          Cursor.Current = Cursors.WaitCursor;
          _proxy = _fdtPrj.DTMs[stDtmID].OpenDTM();

          IFdtOemFrameManager _frameMgr = FdtHelper.GetFdtOemFrameManager();

          if (_frameMgr != null)
          {
            _frameMgr.SetDtmProxy(_proxy);
          }
        }

      }
      catch
      {
      }

      Cursor.Current = _sysCursor;

      return _proxy;
    }

    /// <summary>
    /// Looks up the DTM ID stored on the meta-object and opens a proxy for it; an empty ID yields
    /// null.
    /// </summary>
    internal IDTMProxy GetDtmProxy(int nProjectHandle, Guid objectGuid)
    {
      string stDtmID = GetDtmIDFromMetaObject(nProjectHandle, objectGuid);

      if (stDtmID != string.Empty)
      {
        return GetDtmProxyWithDtmID(nProjectHandle, objectGuid, stDtmID);
      }

      return null;
    }

    /// <summary>
    /// Finds the communication channel to scan for a device. The out parameters receive the channel
    /// ID and the FDT UUID of that channel's first supported protocol; when nothing is chosen they
    /// stay empty and null is returned.
    /// </summary>
    internal ICommChannelProxy GetScannableChannelProxy(IDeviceObject device, out string stProtocolID, out string stChannelID)
    {
      stProtocolID = string.Empty;
      stChannelID = string.Empty;
      ICommChannelProxy _channel = null;
      // A negative project handle means no FDT project is active, so nothing is looked up.
      if (_nFdtProjectHandle >= 0)
      {
        string stDtmID = GetDtmIDFromMetaObject(_nFdtProjectHandle, device.MetaObject.ObjectGuid);
        if (stDtmID == string.Empty)
        {
          return null;
        }

        IDTMProxy iDtmProxy = GetDtmProxyWithDtmID(_nFdtProjectHandle, device.MetaObject.ObjectGuid, stDtmID);
        if (iDtmProxy != null)
        {
          if (iDtmProxy.HasCommChannels)
          {
            ICommChannelProxyList _commList = iDtmProxy.CommChannels;

            // A single channel is taken without asking the user, together with its first supported
            // protocol.
            if (_commList.Count() == 1)
            {
              stProtocolID = _commList[0].SupportedProtocols[0].FdtUUID;
              stChannelID = _commList[0].ChannelID;
              _channel = _commList[0];
            }
            else
            {
              string stParentName = GetDtmDeviceTreeName(device.MetaObject.ObjectGuid, false);
              // This dictionary maps each channel ID to its protocols for the selection dialog.
              // Dictionary.Add throws on a repeated key, so channel IDs must be unique.
              Dictionary<string, BusProtocolInfo[]> _interfaceListBase = new Dictionary<string, BusProtocolInfo[]>();
              foreach (ICommChannelProxy _commChl in _commList)
              {
                _interfaceListBase.Add(_commChl.ChannelID, _commChl.SupportedProtocols);
              }

              CommDtmInfo _instanceCandidatesInfo = new CommDtmInfo(stParentName, device.MetaObject.ObjectGuid, _interfaceListBase, iDtmProxy.DTMDeviceTypeInfo);
              SelectCommDtmForm _frm = new SelectCommDtmForm(stParentName);
              _frm.Initialize(_instanceCandidatesInfo);

              // Any result other than OK leaves the outputs empty and the channel null.
              if (_frm.ShowDialog() == DialogResult.OK)
              {
                stChannelID = _frm.SelectedChannelID;
                stProtocolID = _commList[stChannelID].SupportedProtocols[0].FdtUUID;
                _channel = _commList[stChannelID];
              }
            }
          }
          // The proxy is released after the channel reference has been taken from it.
          DtmInstanceController.DisposeDtmProxyAndInstance(iDtmProxy, device.MetaObject.ObjectGuid);
        }
      }
      return _channel;
    }

    /// <summary>
    /// Writes a new bus address into the first bus-address XML of a non-generic DTM that carries a
    /// busAddress attribute on its MasterSlaveBus element, and pushes the address back to the DTM.
    /// Returns false if there is no proxy, the DTM is generic, no attribute is found, or an
    /// exception occurs.
    /// </summary>
    internal bool SetStandardDtmBusAddress(Guid objectGuid, string stBusAddress)
    {
      IDTMProxy _dtmProxy = GetDtmProxy(_nFdtProjectHandle, objectGuid);

      if (_dtmProxy != null)
      {
        try
        {
          if (_dtmProxy.DTMDeviceTypeInfo.DTMType != DTMType.Generic)
          {
            XmlDocument _xmlDoc = new XmlDocument();

            // The same XmlDocument is reloaded for each address entry, so each pass edits only the
            // XML of the current entry.
            foreach (BusAddress _adrFromDtm in _dtmProxy.BusAddress)
            {
              _xmlDoc.LoadXml(_adrFromDtm.BusInformationXml);
              XmlNodeList _busInfoNodes = _xmlDoc.GetElementsByTagName("MasterSlaveBus");
              if (_busInfoNodes != null)
              {
                Debug.Assert(_busInfoNodes.Count == 1, "More than one Address Xml Tag!");
                XmlAttribute _busAddrAttr = _busInfoNodes[0].Attributes["busAddress"];
                if (_busAddrAttr != null)
                {
                  _busAddrAttr.Value = stBusAddress;
                  // The changed XML and the plain string are both set on the new BusAddress before
                  // it is sent to the DTM.
                  BusAddress _adrToDtm = new BusAddress(_xmlDoc.OuterXml);
                  _adrToDtm.BusAddressString = stBusAddress;
                  _dtmProxy.SetBusAddress(false, _adrToDtm);
                  // On success the proxy is released here before returning.
                  DtmInstanceController.DisposeDtmProxyAndInstance(_dtmProxy, objectGuid);
                  return true;
                }
              }
            }
          }
        }
        catch
        {
          // An error is always logged, but the message box appears only when dialogs are not
          // suppressed and a main frame exists.
          FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorSettingBusAddress);
          if (!_bSuppressDialogs && SystemInstances.Engine.Frame != null)
          {
            SystemInstances.MessageService.Error(Strings.ErrorSettingBusAddress, "ErrorSettingBusAddress");
          }
        }

        DtmInstanceController.DisposeDtmProxyAndInstance(_dtmProxy, objectGuid);
      }

      return false;
    }

    internal DtmFunctionStorage DtmFunctionStorage
    {
      get
      {
        return _dtmFunctionStorage;
      }
    }

    internal Dictionary<string, Guid> DtmIdDictionary
    {
      get
      {
        return _dtmIdToObjectGuid;
      }
    }

    internal Dictionary<Guid, IFrameProject> FrameProjectList
    {
      get
      {
        return _frameProjects;
      }
    }

    internal int FdtProjectHandle
    {
      get
      {
        return _nFdtProjectHandle;
      }
      set
      {
        _nFdtProjectHandle = value;
      }
    }

    /// <summary>
    /// Reading this property runs Initialize first, so the limit is read only after that set-up has
    /// taken place.
    /// </summary>
    internal int MaxNumberOfDtmInstances
    {
      get
      {
        this.Initialize();

        return DtmInstanceController.NumberOfDtmInstancesAllowed;
      }
    }


    internal bool SuppressPrivateDialogs
    {
      get
      {
        return _bSuppressDialogs;
      }
      set
      {
        _bSuppressDialogs = value;
      }
    }

    /// <summary>
    /// Returns false while no primary project is open. Otherwise it asks the object manager whether
    /// that project has finished loading, and the elapsed load time is discarded.
    /// </summary>
    internal bool CheckProjectLoadFinished()
    {
      if (SystemInstances.Engine.Projects.PrimaryProject == null)
      {
        return false;
      }
      int nLoadElapsedTime_Dummy;
      return SystemInstances.ObjectMgr.IsLoadProjectFinished(SystemInstances.Engine.Projects.PrimaryProject.Handle,
                                                             out nLoadElapsedTime_Dummy);
    }

    internal bool VerboseMode
    {
      get
      {
        return _bIsVerboseMode;
      }
    }

    internal bool OpenDefaultDtmFuncWithEditor
    {
      get
      {
        return _bOpenDefaultDtmFuncWithEditor;
      }
    }

    internal bool UseFdtUserManagement
    {
      get
      {
        return _bUseFdtUserManagement;
      }
    }

    internal bool CloseDtmFunctionsWithEditor
    {
      get
      {
        return _bCloseDtmFunctionsWithEditor;
      }
    }

    internal bool RestrictDtmInstanceCount
    {
      get
      {
        return DtmInstanceController.RestrictDtmInstanceCount;
      }
    }

    /// <summary>
    /// Copies the FDT option values into the fields that the properties above return.
    /// </summary>
    private void LoadFdtOptions()
    {
      _bCloseDtmFunctionsWithEditor = FdtOptionHelper.CloseDtmFunctionsWithEditor;
      _bCreateTempDevdescFiles = FdtOptionHelper.CreateTempDevdescFiles;
      _bIsVerboseMode = FdtOptionHelper.VerboseMode;
      _bUseFdtUserManagement = FdtOptionHelper.UseFdtUserManagement;
      _bDownloadDtmsBeforeLogin = FdtOptionHelper.DownloadDtmsBeforeLogin;
      _bSetDtmsOfflineAfterLogout = FdtOptionHelper.SetDtmsOfflineAfterLogout;
      _bEnableDtmErrorPopups = FdtOptionHelper.EnableDtmErrorPopups;
      _bOpenDefaultDtmFuncWithEditor = FdtOptionHelper.OpenDefaultDtmFuncWithEditor;

      // The instance-limit settings reach DtmInstanceController only while an engine exists and no
      // primary project is open, so with a project open the controller keeps its current limits.
      if (SystemInstances.Engine != null && SystemInstances.Engine.Projects.PrimaryProject == null)
      {
        DtmInstanceController.RestrictDtmInstanceCount = FdtOptionHelper.RestrictDtmInstanceCount;
        DtmInstanceController.NumberOfDtmInstancesAllowed = FdtOptionHelper.MaxNumberOfDtms;
        DtmInstanceController.MinimumFreeMemory = FdtOptionHelper.MinMemory;
      }
    }

    #region IEnvironment Members
    /// <summary>
    /// A null return means no callback interceptor is supplied to the runtime.
    /// </summary>
    public OEMFDTContainer.Runtime.Callbacks.IDTMCallbackInterceptor CallbackInterceptor
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// This object serves as the runtime's database adapter, through the IDBAdapter members further
    /// down.
    /// </summary>
    public IDBAdapter Database
    {
      get 
      { 
        return this; 
      }
    }

    public OEMFDTContainer.Runtime.Callbacks.IEnvironmentCommChannels EnvironmentCommChannels
    {
      get
      {
        // The runtime gets the communication manager through this cast, which throws
        // InvalidCastException if _commMgr does not implement the interface.
        return (OEMFDTContainer.Runtime.Callbacks.IEnvironmentCommChannels)_commMgr;
      }
    }

    public IEnvironmentGui EnvironmentGui
    {
      get 
      { 
        return this; 
      }
    }

    /// <summary>
    /// A null return means no multi-user environment is offered.
    /// </summary>
    public OEMFDTContainer.Runtime.Callbacks.IMultiUserEnvironment MultiUserEnvironment
    {
      get
      {
        return null;
      }
    }
    #endregion
    #region IEnvironmentGui Members
    /// <summary>
    /// Default impl
    /// </summary>
    public string GetWindowCaption(string dtmID, string defaultCaption, bool defaultCaptionIsApplicationID)
    {
      // The caption is the device tree name followed directly by the default caption, or by the
      // name for its application ID, with no separator; a tree name "A" and a caption "B" give
      // "AB".
      string stCaption = GetDtmDeviceTreeName(dtmID, true);

      if (defaultCaptionIsApplicationID)
      {
        stCaption += FdtHelper.GetNameForDtmApplicationID(defaultCaption);
      }
      else
      {
        stCaption += defaultCaption;
      }
      return stCaption;
    }

    /// <summary>
    /// Creates a modal host for a DTM dialog, titled with the device tree name. It returns null
    /// when the DTM ID maps to no device object.
    /// </summary>
    public IEnvironmentDialog OpenDialog(string dtmID, string caption, bool captionIsApplicationID, bool sizable, OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindowCallback callback)
    {
      Guid owningMetaObjectGuid = GetDeviceObjectGuid(dtmID);

      if (owningMetaObjectGuid == Guid.Empty)
      {
        return null;
      }

      if (captionIsApplicationID)
      {
        caption = FdtHelper.GetNameForDtmApplicationID(caption);
      }

      DtmModalHostControl _dialog = new DtmModalHostControl(GetDtmDeviceTreeName(owningMetaObjectGuid, true), caption, sizable, owningMetaObjectGuid);

      if (_dialog != null)
      {
        _dialog.SetCallback(callback);
        return _dialog;
      }

      return null;
    }

    /// <summary>
    /// Delegates to the IEnvironmentGui2 overload, passing the Parameterization application ID as
    /// the function ID and false for the default-window flag.
    /// </summary>
    public IEnvironmentWindow OpenWindow(string dtmID, string caption, bool captionIsApplicationID, bool sizable, OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindowCallback callback)
    {
      if (captionIsApplicationID)
      {
        caption = FdtHelper.GetNameForDtmApplicationID(caption);
      }
      return OpenWindow(dtmID, caption, ((int)DTMFunctionBaseElement.ApplicationIDEnum.Parameterization).ToString(), false, captionIsApplicationID, sizable, callback);
    }

    public DTMDialog.ResultMessageEnum ShowDialog(string dtmID, string text, string caption, DTMDialog.MessageButtonsEnum buttons, DTMDialog.MessageTypeEnum icon, DTMDialog.DefaultMessageButtonsEnum defaultButton, string helpFile, string helpContext)
    {
      // When there is no main frame or dialogs are suppressed, the user is not prompted and OK is
      // returned.
      if (SystemInstances.Engine.Frame != null  && !_bSuppressDialogs)
      {
        PromptResult _defButton;
        switch (defaultButton)
        {
          case DTMDialog.DefaultMessageButtonsEnum.Abort:
            _defButton = PromptResult.Abort;
          break;
          // A default button value not listed here is treated as Cancel.
          default:
            _defButton = PromptResult.Cancel;
          break;
          case DTMDialog.DefaultMessageButtonsEnum.Ignore:
            _defButton = PromptResult.Ignore;
          break;
          case DTMDialog.DefaultMessageButtonsEnum.No:
            _defButton = PromptResult.No;
          break;
          case DTMDialog.DefaultMessageButtonsEnum.OK:
            _defButton = PromptResult.OK;
          break;
          case DTMDialog.DefaultMessageButtonsEnum.Retry:
            _defButton = PromptResult.Retry;
          break;
          case DTMDialog.DefaultMessageButtonsEnum.Yes:
            _defButton = PromptResult.Yes;
          break;
        }

        PromptChoice _buttons;
        switch (buttons)
        {
          case DTMDialog.MessageButtonsEnum.AbortRetryIgnore:
            _buttons = PromptChoice.AbortRetryIgnore;
          break;
          // A button set not listed here falls back to a single OK button.
          default:
            _buttons = PromptChoice.OK;
          break;
          case DTMDialog.MessageButtonsEnum.OKCancel:
            _buttons = PromptChoice.OKCancel;
          break;
          case DTMDialog.MessageButtonsEnum.RetryCancel:
            _buttons = PromptChoice.RetryCancel;
          break;
          case DTMDialog.MessageButtonsEnum.YesNo:
            _buttons = PromptChoice.YesNo;
          break;
          case DTMDialog.MessageButtonsEnum.YesNoCancel:
            _buttons = PromptChoice.YesNoCancel;
          break;
        }

        // The prompt gets the text, buttons and default button; the switch below converts its
        // result back to the runtime's enumeration.
        PromptResult _defResult = SystemInstances.MessageService.Prompt(text, _buttons, _defButton, "ShowDialog");
        switch (_defResult)
        {
          case PromptResult.Abort:
            return DTMDialog.ResultMessageEnum.Abort;
          case PromptResult.Cancel:
            return DTMDialog.ResultMessageEnum.Cancel;
          case PromptResult.Ignore:
            return DTMDialog.ResultMessageEnum.Ignore;
          case PromptResult.No:
            return DTMDialog.ResultMessageEnum.No;
          // Any result not listed here is reported as OK.
          default:
          case PromptResult.OK:
            return DTMDialog.ResultMessageEnum.OK;
          case PromptResult.Retry:
            return DTMDialog.ResultMessageEnum.Retry;
          case PromptResult.Yes:
            return DTMDialog.ResultMessageEnum.Yes;
        }
      }
      return DTMDialog.ResultMessageEnum.OK;
    }

    #endregion

    #region IEnvironmentGui2 Members
    /// <summary>
    /// Returns a host control for a DTM function of one device. It reuses a host already open in
    /// that device's editors, or else adds a new function page to the device's DtmEditor. It
    /// returns null if the DTM maps to no device, no frame exists, the function is not found, or no
    /// suitable editor accepts it.
    /// </summary>
    public IEnvironmentWindow OpenWindow(string dtmID, string caption, string functionID, bool defaultWindow, bool captionIsApplicationID, bool sizable, OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindowCallback callback)
    {
      Guid owningMetaObjectGuid = this.GetDeviceObjectGuid(dtmID);

      if (owningMetaObjectGuid == Guid.Empty || SystemInstances.Engine.Frame == null)
      {
        return null;
      }

      if (captionIsApplicationID)
      {
        caption = FdtHelper.GetNameForDtmApplicationID(caption);
      }

      // First, search for open function in editor.
      IEditorView[] editorViews = SystemInstances.Engine.Frame.GetEditorViews(_nFdtProjectHandle, owningMetaObjectGuid);

      // If the function is already open, the existing host gets the new callback, so the runtime's
      // latest window callback is the one in effect.
      foreach (IEditorView editorView in editorViews)
      {
        DtmHostControl _found = FindDtmHostControl(editorView.Control, functionID);
        if (_found != null)
        {
          _found.SetCallback(callback);
          return _found;
        }
      }

      // A new page is added only after the instance controller grants a command lock for the
      // device object.
      if (DtmInstanceController.LockDtmInstanceForCommand(owningMetaObjectGuid))
      {
        DTMFunctionElement _functionToOpen = null;
        DTMFunctionXml _xmlFunctionList = GetDtmFunctionXml(_nFdtProjectHandle, owningMetaObjectGuid);

        if (_xmlFunctionList != null)
        {
          // Plain functions qualify only if they have a GUI. The standard functions below are
          // matched on ID alone.
          foreach (DTMFunction _function in _xmlFunctionList.Functions)
          {
            if (_function.HasGUI && _function.FunctionID.ToString() == functionID)
            {
              _functionToOpen = _function;

              break;
            }
          }

          if (_functionToOpen == null)
          {
            foreach (DTMStandardFunction _standardFunction in _xmlFunctionList.StandardFunctions)
            {
              if (_standardFunction.FunctionID.ToString() == functionID)
              {
                _functionToOpen = _standardFunction;

                break;
              }
            }
          }

          if (_functionToOpen != null)
          {
            foreach (IEditorView editorView in editorViews)
            {
              IEditorTabManager _editorTabManager = editorView.Editor as IEditorTabManager;
              // The function is added to storage only for an editor that is a device editor frame
              // with a tab manager, because the storage call comes last in this && chain.
              if (editorView.Editor is IEditorFrameBase
                  && editorView.Editor is IDeviceEditorFrame2
                  && _editorTabManager != null
                  && _dtmFunctionStorage.AddFunctionToStorage(_functionToOpen, owningMetaObjectGuid.ToString()))
              {
                IDeviceEditorFrame2 _deviceEditorFrame = (IDeviceEditorFrame2)editorView.Editor;

                // Only the first DtmEditor in the frame receives the page; the break after it ends
                // the search in this frame, even if no host control was found.
                foreach (IBaseDeviceEditor _deviceEditor in _deviceEditorFrame.BaseDeviceEditors)
                {
                  if (_deviceEditor is DtmEditor)
                  {
                    ((DtmEditor)_deviceEditor).AddDtmFunctionPage(_functionToOpen);

                    // The tab is named by the function's label, or by its name when the label is
                    // empty, and is selected only if adding it succeeded.
                    if (_functionToOpen.Label != string.Empty)
                    {
                      if (_editorTabManager.AddEditorTab(_deviceEditor, _functionToOpen.Label))
                      {
                        _editorTabManager.SelectEditorTab(_functionToOpen.Label);
                      }
                    }
                    else
                    {
                      if (_editorTabManager.AddEditorTab(_deviceEditor, _functionToOpen.Name))
                      {
                        _editorTabManager.SelectEditorTab(_functionToOpen.Name);
                      }
                    }

                    // The host control is taken from the editor page that is active after the tab
                    // was selected.
                    DtmEditorPage _activePage = ((IEditorFrameBase)editorView.Editor).GetActiveEditorPage() as DtmEditorPage;
                    if (_activePage != null && _activePage.DtmHostControl != null)
                    {
                      _activePage.DtmHostControl.SetCallback(callback);
                      return _activePage.DtmHostControl;
                    }
                    break;
                  }
                }
              }
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// searches for a DtmHostControl with a given function id starting with control
    /// </summary>
    private DtmHostControl FindDtmHostControl(Control control, string stFunctionId)
    {
      // Searches depth-first, checking the control before its children in order, so the first
      // match in that order is returned.
      if (control is DtmHostControl)
      {
        if (((DtmHostControl)control).FunctionId.ToString() == stFunctionId)
        {
          return (DtmHostControl)control;
        }
      }

      foreach (Control _innerControl in control.Controls)
      {
        DtmHostControl _found = FindDtmHostControl(_innerControl, stFunctionId);
        if (_found != null)
        {
          return _found;
        }
      }

      return null;
    }
    #endregion
    #region ILogEventListener Members
    public void LogEvent(OEMFDTContainer.Runtime.LogEventTypeEnum eventType, string eventSource, string message, string parameters)
    {
      // Verbose and Information events are forwarded only in verbose mode; every other event type
      // is always logged.
      if ((eventType != OEMFDTContainer.Runtime.LogEventTypeEnum.Verbose &&
           eventType != OEMFDTContainer.Runtime.LogEventTypeEnum.Information) ||
          VerboseMode)
      {
        FdtHelper.LogFdtMessage(eventType, eventSource, message, parameters);
      }
    }

    public void LogEvent(OEMFDTContainer.Runtime.LogEventTypeEnum eventType, string eventSource, string message)
    {
      if ((eventType != OEMFDTContainer.Runtime.LogEventTypeEnum.Verbose &&
          eventType != OEMFDTContainer.Runtime.LogEventTypeEnum.Information) ||
         VerboseMode)
      {
        FdtHelper.LogFdtMessage(eventType, eventSource, message);
      }
    }
    #endregion
    #region IDBAdapter Members
    /// <summary>
    /// Returns the catalog record held by this object for the runtime to use.
    /// </summary>
    public IDTMCatalogRecord GetDTMCatalogRecord()
    {
      return _dtmCatalogRecord;
    }

    /// <summary>
    /// Registers a project record keyed by the Guid parsed from the project name, which must
    /// therefore be Guid text. The name is used as both name and ID, and a record with the same
    /// Guid is replaced.
    /// </summary>
    public IProjectRecord CreateNewProjectRecord(string projectName, UserInformation userInformation)
    {
      int _fdtProjectHandle = FdtHelper.GetFdtProjectHandle();

      Guid _fdtGuid = new Guid(projectName);
      IProjectRecord _projectRecord = new ProjectRecord(projectName, projectName, _fdtProjectHandle, _fdtGuid);
      _projectRecords[_fdtGuid] = _projectRecord;
      return _projectRecord;

    }

    /// <summary>
    /// Returns the stored record for the Guid in the project name, or creates one when none exists
    /// or the lookup throws. The competing-user output is always null.
    /// </summary>
    public IProjectRecord GetProjectRecord(string projectName, UserInformation userInformation, DataAccessModeEnum dataAccessMode, out UserInformation[] competitiveUser)
    {
      competitiveUser = null;
      IProjectRecord _projectRecord = null;
      try
      {
        if (_projectRecords.TryGetValue(new Guid(projectName), out _projectRecord))
        {
          return _projectRecord;
        }
        else
        {
          return CreateNewProjectRecord(projectName, null);
        }
      }
      catch
      {
        return CreateNewProjectRecord(projectName, null);
      }
    }
    #endregion

    void SubscribeToTopologyEvents(ITopology topology)
    {
      topology.Events.NodeAdded += new TopologyNodeAddedEventHandler(OnTopologyNodeAdded);
    }

    void UnsubscribeFromTopologyEvents(ITopology topology)
    {
      // Unsubscribing with a new delegate instance works because delegates compare equal when they
      // have the same target and method.
      topology.Events.NodeAdded -= new TopologyNodeAddedEventHandler(OnTopologyNodeAdded);
    }

    /// <summary>
    /// Queues a newly added, non-root topology node with the topology resolver, described by a
    /// unique name, its object Guid and its device type info. Exceptions are swallowed.
    /// </summary>
    void OnTopologyNodeAdded(object sender, string nodeID, string parentNodeId)
    {

      // Root nodes (null parent) are ignored, and so is a repeat event for the node ID handled
      // last.
      if (nodeID != _pendingDtmID && parentNodeId != null)
      {
        try
        {
          ITopology topology = sender as ITopology;
          foreach (ITopologyNode node in topology.AllNodes)
          {
            if (node.NodeID == nodeID)
            {
              // The node ID is recorded as pending before the project lookup, so a repeat event
              // for it is skipped even if this attempt adds nothing.
              _pendingDtmID = nodeID;
              // The resolver is created lazily when the first node needs it, and then reused.
              if (_topologyResolver == null)
              {
                _topologyResolver = new MessedUpTopologyResolver();
              }
              OEMFDTContainer.Runtime.IFrameProject _prj = FdtHelper.GetFrameProject(nodeID);
              System.Diagnostics.Debug.Assert(_prj != null, "OnTopologyNodeAdded: Could not get the project!");
              if (_prj != null)
              {
                // A node with no entry in the DTM-ID map is added with Guid.Empty as its object
                // Guid.
                Guid _urban = Guid.Empty;

                if (_dtmIdToObjectGuid.ContainsKey(nodeID))
                {
                  _urban = _dtmIdToObjectGuid[nodeID];
                }
                // The name comes from the DTM's device type name, made unique within the current
                // FDT project.
                string name = FdtHelper.CreateUniqueName(_nFdtProjectHandle, _prj.DTMs[nodeID].DTMDeviceTypeInfo.Name);

                MessedUpDtm mess = new MessedUpDtm(name, _urban, nodeID, parentNodeId, _prj.DTMs[nodeID].DTMDeviceTypeInfo);
                _topologyResolver.AddDtm(mess);
                break;
              }
            }
          }
        }
        catch
        {
        }
      }
    }
  }
}
