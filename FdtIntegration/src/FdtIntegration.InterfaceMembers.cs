/*
 * Implements the public integration interfaces of FdtIntegration: parameter download, DTM catalog
 * installation, online/offline switching, string-based command dispatch, slot plug/unplug
 * handling, feature checks, and the events raised to clients. Batch operations set the shared
 * _bSuppressDialogs and FdtHelper.EnableLoggingOfErrorsTemporarily flags and reset them before
 * returning. IsObjectDtmEnabled is the common test: an object counts as DTM-enabled when its meta
 * object carries the DTM object property, and NotifySlotUnplugged clears that state by removing
 * the property. _installedDtms is refreshed from the DTM catalog after installation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.DeviceObject;

using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.DTMCatalogData;
using OEMFDTContainer.Runtime.Xml;

namespace PELTELOR.ElreVia.FdtIntegration
{
  public partial class FdtIntegration : IFdtIntegration6, IEnvironmentGui2, ILogEventListener, IDBAdapter, IDtmImportExport
  {
    #region Implemnentation of IFdtIntegration

    /// <summary>
    /// Returns true unless some download step fails or the PLC check fails. Without children it
    /// downloads only the object's own parameters. With children it tries three ways to find them,
    /// in order: a matching channel root node, the object's own topology node, then the selected
    /// device tree.
    /// </summary>
    public bool TriggerDtmParameterDownload(int nProjectHandle, Guid objectGuid, bool bDownloadChildren)
    {
      Boolean bRet = true;
      Boolean bIsTerminal = false;
      String stDtmId = String.Empty;

      stDtmId = GetDtmIDFromMetaObject(nProjectHandle, objectGuid);
      // An object without a DTM ID is treated as a terminal. Its Guid string is used as the DTM
      // ID, it gets no download of its own, and the call returns false at once if no PLC is
      // available.
      if (stDtmId == String.Empty)
      {
        bIsTerminal = true;
        stDtmId = objectGuid.ToString();
        // If we have to download a parameter in online mode, be sure that a PLC is available
        if (!CheckPlcAvailability(objectGuid))
          return false;
      }

      // The flags set here are cleared again on the early-return paths and at the end of the
      // method.
      FdtHelper.EnableLoggingOfErrorsTemporarily = true;
      IFrameProject pFP = FdtHelper.GetFrameProject(stDtmId);
      if (null != pFP)
      {
        this._bSuppressDialogs = true;
        if ((stDtmId != String.Empty) && (!bIsTerminal))
          bRet = this.ParameterDownloadSyncronously(nProjectHandle, objectGuid);

        if (bDownloadChildren)
        {
          // Download parameters of all its children
          foreach (ITopologyNode pNode in pFP.Topology.RootNodes)
          {
            if ((pNode is ICommChannelNode) && (((ICommChannelNode)pNode).ChannelID.ToLowerInvariant() == objectGuid.ToString().ToLowerInvariant()))
            {
              if (!DownloadAllChildren(nProjectHandle, pNode))
                bRet = false;

              _bSuppressDialogs = false;
              FdtHelper.EnableLoggingOfErrorsTemporarily = false;

              return bRet;
            }
          }

          // If the DTM ID is not in AllNodes, or DownloadAllChildren throws, the exception is
          // swallowed and control falls through to the device-tree walk. The finally block clears
          // dialog suppression on both paths.
          try
          {
            ITopologyNode pSelectedNode = pFP.Topology.AllNodes[stDtmId];
            if (!DownloadAllChildren(nProjectHandle, pSelectedNode))
              bRet = false;

            _bSuppressDialogs = false;
            FdtHelper.EnableLoggingOfErrorsTemporarily = false;
            return bRet;
          }
          catch
          {
          }
          finally
          {
            _bSuppressDialogs = false;
          }


          // Fallback path: walks every descendant of the selected device tree node behind an
          // abortable progress display.
          IProgressCallback pProgress = SystemInstances.Engine.StartLengthyOperation();
          pProgress.Abortable = true;

          try
          {
            // Dialog suppression is set again because the preceding finally block cleared it.
            _bSuppressDialogs = true;
            ISVNode pSelectedDeviceNode = GetSelectedDeviceTreeNode();

            if ((null != pSelectedDeviceNode) && (pSelectedDeviceNode.ChildCount > 0))
            {
              Boolean bRepeat = true;

              List<ISVNode> pNodesToImport = new List<ISVNode>(pSelectedDeviceNode.Children);
              // Processes the tree one level per pass. For example, if the selected node has
              // children A and B, and A has child C, the first pass handles A and B and queues C,
              // the second pass handles C, and the loop then stops because nothing was queued.
              while (bRepeat)
              {
                List<ISVNode> pImportingNodes = new List<ISVNode>(pNodesToImport);
                pNodesToImport.Clear();
                bRepeat = false;

                pProgress.NextTask(Strings.DownloadingParameters, pImportingNodes.Count, Strings.UnitDevices);

                foreach (ISVNode pImportingNode in pImportingNodes)
                {
                  // Nodes that are not DTM-enabled are skipped but still advance the progress, so
                  // the task count matches pImportingNodes.Count.
                  if (IsObjectDtmEnabled(nProjectHandle, pImportingNode.ObjectGuid))
                  {
                    pProgress.TaskProgress(pImportingNode.Name);
                    if (!this.ParameterDownloadSyncronously(nProjectHandle, pImportingNode.ObjectGuid))
                      bRet = false;
                  }
                  else
                  {
                    pProgress.TaskProgress(string.Empty);
                  }

                  if (pImportingNode.ChildCount > 0)
                  {
                    bRepeat = true;
                    foreach (ISVNode pNode in pImportingNode.Children)
                      pNodesToImport.Add(pNode);
                  }

                  // Aborting ends both the current pass and the outer loop.
                  if (pProgress.Aborting)
                  {
                    bRepeat = false;
                    break;
                  }
                }
              }
            }
          }
          catch
          {
            bRet = false;
          }
          finally
          {
            if (null != (object)pProgress)
              pProgress.Finish();
          }
        }
      }

      // This reset covers the paths that never returned early, such as a missing frame project or
      // bDownloadChildren being false.
      FdtHelper.EnableLoggingOfErrorsTemporarily = false;
      _bSuppressDialogs = false;

      return bRet;
    }

    /// <summary>
    /// Returns null if the dialog is cancelled or the catalog cannot be opened. The catalog is
    /// opened read-only and disposed when the using block ends.
    /// </summary>
    public IDeviceIdentification[] SelectAndInstallDtms(IWin32Window owner)
    {
      Initialize();

      IDeviceIdentification[] pSelectedDevices = null;

      UserInformation pUserInfo = FdtHelper.CreateDefaultUserInfo(null);

      try
      {
        using (IDTMCatalog pCatalog = this._runtimeFrame.GetDTMCatalog(DataAccessModeEnum.dmReadOnly, pUserInfo, this))
        {
          InstallDtmDialog pDialog = new InstallDtmDialog();
          pDialog.Initialize(pCatalog, this._bCreateTempDevdescFiles);
          if (pDialog.ShowDialog(owner) == DialogResult.OK)
            pSelectedDevices = pDialog.InstalledDevices;

          // Replaces the installed list with the ProgIDs of every catalog entry, but only when the
          // query returns at least one entry. A null or empty result keeps the previous list.
          DTMInfo[] dtmInfos = pCatalog.DTMInfoQuery(null, null);
          if ((null != dtmInfos) && (dtmInfos.Length > 0))
          {
            this._installedDtms.Clear();
            foreach (DTMInfo dtmInfo in dtmInfos)
              this._installedDtms.Add(dtmInfo.ProgID);
          }
        }
        // Raised whenever the catalog block completes, even if the dialog was cancelled.
        this.RaiseInstalledDtmsChanged();
      }
      catch (Exception e)
      {
        // Errors are logged, not thrown. Any selection already taken from the dialog is still
        // returned.
        FdtHelper.LogFdtMessage(LogEventTypeEnum.leError, this.ToString(), Strings.ErrorGettingDtmCatalog + " " + e.ToString());
      }

      return pSelectedDevices;
    }

    public string GetFdtDirectory()
    {
      return FdtHelper.GetFdtDirectory();
    }

    /// <summary>
    /// Returns true only for a non-negative handle whose object exists and has the DTM object
    /// property. Any exception yields false.
    /// </summary>
    public bool IsObjectDtmEnabled(int nProjectHandle, Guid objectGuid)
    {
      try
      {
        if ((nProjectHandle > -1) && SystemInstances.ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
        {
          IMetaObjectStub pObj = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
          if ((null != pObj) && (null != pObj.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY)))
            return true;
        }
      }
      catch
      { }

      return false;
    }

    public void SetDtmOnline(int nProjectHandle, Guid objectGuid)
    {
      if (objectGuid != Guid.Empty)
        GoOnline(nProjectHandle, objectGuid);
    }

    public void SetDtmOffline(int nProjectHandle, Guid objectGuid)
    {
      if (objectGuid != Guid.Empty)
        GoOffline(nProjectHandle, objectGuid, true);
    }

    /// <summary>
    /// Returns the upper-cased enum name of the DTM state. An empty Guid yields the destroyed-state
    /// string without querying the state.
    /// </summary>
    public string GetDtmStateString(int nProjectHandle, Guid objectGuid)
    {
      if (objectGuid != Guid.Empty)
        return FdtHelper.GetEnumNameForDtmState(GetDtmState(nProjectHandle, objectGuid)).ToString().ToUpperInvariant();
      return Strings.StateDestroyed;
    }

    /// <summary>
    /// Every result is a string. Results produced by bool.ToString() read "True" or "False", while
    /// literals in this method use lower case. The DTM function commands return "true" once
    /// ExecuteDtmFunction returns. Commands not listed return an empty string.
    /// </summary>
    public string ExecuteStandardDtmCommand(int nProjectHandle, Guid objectGuid, StandardDtmCommands command, String stOptionalData)
    {
      String stResult = string.Empty;
      try
      {
        switch (command)
        {
          case StandardDtmCommands.GetParameterXml:
            XmlDocument pDocGet = this.GetDtmParameterXml(objectGuid);
            stResult = pDocGet.OuterXml;
            break;
          case StandardDtmCommands.SetParameterXml:
            XmlDocument pDocSet = new XmlDocument();
            // Invalid XML makes LoadXml throw, which surfaces as an FdtException.
            pDocSet.LoadXml(stOptionalData);
            if (this.SetDtmParameterXml(objectGuid, pDocSet))
              stResult = "true";
            else
              stResult = "false";
            break;
          case StandardDtmCommands.ParameterDownload:
            stResult = this.ParameterDownload(nProjectHandle, objectGuid, false).ToString();
            break;
          case StandardDtmCommands.ParameterUpload:
            stResult = this.ParameterUpload(nProjectHandle, objectGuid, false).ToString();
            break;
          case StandardDtmCommands.DtmFunctionShowUserInterface:
            this.ExecuteDtmFunction(nProjectHandle, objectGuid, DTMFunctionBaseElement.ApplicationIDEnum.UI);
            stResult = "true";
            break;
          case StandardDtmCommands.DtmSetInstanceDataDirty:
            // An empty string runs the disposal function. FORCE_DISPOSAL forces disposal with
            // false, the PREPARE_TO_RELEASE variant forces it with true, and any other value
            // returns "false".
            if (stOptionalData == string.Empty)
            {
              this.ExecuteDtmFunction(nProjectHandle, objectGuid, DTMFunctionBaseElement.ApplicationIDEnum.xdAppIDDisposal);
              stResult = "true";
            }
            else if (stOptionalData == "FORCE_DISPOSAL")
            {
              stResult = DtmInstanceController.ForceDisposalOfDtmInstance(objectGuid, false).ToString();
            }
            else if (stOptionalData == "FORCE_DISPOSAL_PREPARE_TO_RELEASE")
            {
              stResult = DtmInstanceController.ForceDisposalOfDtmInstance(objectGuid, true).ToString();
            }
            else
              stResult = "false";
            break;
          case StandardDtmCommands.DtmFunctionCheckConsistency:
            this.ExecuteDtmFunction(nProjectHandle, objectGuid, DTMFunctionBaseElement.ApplicationIDEnum.xdAppIDCheckConsistency);
            stResult = "true";
            break;
          case StandardDtmCommands.DtmFunctionGetDeviceIdentification:
            this.ExecuteDtmFunction(nProjectHandle, objectGuid, DTMFunctionBaseElement.ApplicationIDEnum.xdGetDevIdent);
            stResult = "true";
            break;
          case StandardDtmCommands.GetDtmInstanceData:
            stResult = this.GetDtmInstanceData(nProjectHandle, objectGuid);
            break;
          case StandardDtmCommands.SetDtmInstanceData:
            stResult = this.SetDtmInstanceData(nProjectHandle, objectGuid, stOptionalData);
            break;
          case StandardDtmCommands.SaveDtmInstanceData:
            stResult = this.SaveDtmInstanceData(nProjectHandle, objectGuid);
            break;
          case StandardDtmCommands.ParameterDownloadAndReinit:
            stResult = this.ParameterDownload(nProjectHandle, objectGuid, true).ToString();
            break;
          case StandardDtmCommands.ParameterUploadAndReinit:
            stResult = this.ParameterUpload(nProjectHandle, objectGuid, true).ToString();
            break;
          case StandardDtmCommands.ForceDisposingOfDtmInstance:
            bool bRelease = true;
            // Text that cannot be parsed falls back to true. For example, "False" passes false,
            // while "no" or null passes true.
            if (!bool.TryParse(stOptionalData, out bRelease))
              bRelease = true;
            stResult = DtmInstanceController.ForceDisposalOfDtmInstance(objectGuid, bRelease).ToString();
            break;
        }
      }
      catch (Exception e)
      {
        // Every failure is rethrown as an FdtException that carries only the message text.
        stResult = Strings.ErrorExecutingDtmFunction + ": " + e.Message;
        throw new FdtException(stResult);
      }

      return stResult;
    }

    public void NotifySlotPlugged(int nProjectHandle, Guid objectGuid)
    {
      // Plugging a slot is handled like adding an object, reusing OnObjectAdded with no sender.
      OnObjectAdded(null, new ObjectEventArgs(nProjectHandle, objectGuid, -1));
    }

    public bool ValidateSlotUnplugging(int nProjectHandle, Guid objectGuid)
    {
      // Runs the object-removing handler. An exception recorded in the args vetoes the unplugging,
      // and the error is shown only when the engine has a frame.
      ObjectCancelEventArgs pArgs = new ObjectCancelEventArgs(nProjectHandle, objectGuid, -1);
      OnObjectRemoving(null, pArgs);

      if (pArgs.Exception != null)
      {
        // Assuming that when the device dialog is used, the error msg will be thrown during that operation
        if (null != PELTELOR.ElreVia.Core.SystemInstances.Engine.Frame)
          SystemInstances.MessageService.Error(pArgs.Exception.Message, "ErrorValidatingSlotUnplugging");
        return false;
      }

      return true;
    }

    public void NotifySlotUnplugged(int nProjectHandle, Guid objectGuid)
    {
      // Only objects of the FDT project are handled. Removing the DTM property means
      // IsObjectDtmEnabled returns false for the object afterwards. Errors are swallowed.
      if (nProjectHandle == _nFdtProjectHandle)
      {
        try
        {
          IMetaObjectStub pMetaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(_nFdtProjectHandle, objectGuid);
          if (null != pMetaObject)
          {
            DTMObjectProperty pDTMProperty = pMetaObject.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
            if (null != pDTMProperty)
            {
              IMetaObject pMetaObjectToModify = SystemInstances.ObjectMgr.GetObjectToModify(_nFdtProjectHandle, objectGuid);
              if (null != pMetaObjectToModify)
              {
                pMetaObjectToModify.RemoveProperty(FdtConstants.GUID_DTMOBJECTPROPERTY);
                SystemInstances.ObjectMgr.SetObject(pMetaObjectToModify, true, null);
              }
            }
          }
        }
        catch
        { }
      }
    }

    /// <summary>
    /// Both add-slave and replace-device are refused, returning "False", for DTM-enabled objects
    /// and allowed, returning "True", for all others. Any other feature returns an empty string.
    /// Error logging is switched on only around the LogEvent call so the message gets through.
    /// </summary>
    public string CheckFdtFeatureSupport(FdtFeature feature, Guid objectGuid, Boolean bShowError, String[] arguments)
    {
      if (feature == FdtFeature.fdtFeatureAddSlave)
      {
        if (IsObjectDtmEnabled(FdtProjectHandle, objectGuid))
        {
          if (bShowError)
          {
            FdtHelper.EnableLoggingOfErrorsTemporarily = true;
            LogEvent(LogEventTypeEnum.leError, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.WarningExportImportOfDtms);
            FdtHelper.EnableLoggingOfErrorsTemporarily = false;
          }
          return false.ToString();
        }
        else
          return true.ToString();
      }
      else if (feature == FdtFeature.fdtFeatureReplaceDevice)
      {
        if (IsObjectDtmEnabled(FdtProjectHandle, objectGuid))
        {
          if (bShowError)
          {
            FdtHelper.EnableLoggingOfErrorsTemporarily = true;
            LogEvent(LogEventTypeEnum.leError, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.WarningExportImportOfDtms);
            FdtHelper.EnableLoggingOfErrorsTemporarily = false;
          }
          return false.ToString();
        }
        else
          return true.ToString();
      }
      else
        return String.Empty;
    }
    #endregion

    #region Public wrappers around events

    /// <summary>
    /// Raises the event with the FDT project handle, whatever project the Guid came from.
    /// </summary>
    internal void TriggerDtmEditorClosed(Guid guid)
    {
      if (null != DtmEditorClosed)
        DtmEditorClosed(this, new FdtEventArgs(_nFdtProjectHandle, guid));
    }

    private delegate void OnDtmStateChangedDelegate(object sender, String dtmID, DTMStateEnum dtmState, CommunicationError error);

    public event DtmParamChangedEventHandler DtmParamChanged;

    public event DtmEditorClosedEventHandler DtmEditorClosed;

    internal event AddingDtmFunctionEventHandler AddingNewDtmFunction;

    internal void TriggerDtmStateChanged(Guid objectGuid)
    {
      if (null != DtmStateChanged)
        DtmStateChanged(this, new FdtEventArgs(_nFdtProjectHandle, objectGuid));
    }

    public event DtmStateChangedEventHandler DtmStateChanged;

    /// <summary>
    /// Only DTM IDs found in _dtmIdToObjectGuid lead to an event. Transfers for unmapped IDs are
    /// dropped silently.
    /// </summary>
    private void TriggerParameterTransferFinished(String stDtmID, bool bSuccess)
    {
      if ((null != DtmParameterTransferFinished) && (_dtmIdToObjectGuid.ContainsKey(stDtmID)))
      {
        Guid objectGuid = _dtmIdToObjectGuid[stDtmID];
        DtmParameterTransferFinished(this, new FdtResultEventArgs(_nFdtProjectHandle, objectGuid, bSuccess));
      }
    }

    public event DtmParameterTransferEventHandler DtmParameterTransferFinished;

    #endregion

    #region DTM property access

    /// <summary>
    /// Exposes the list itself, so changes made by callers alter this object's state. The setter
    /// replaces the list entirely.
    /// </summary>
    public List<string> InstalledDtms
    {
      get { return this._installedDtms; }
      set { this._installedDtms = value; }
    }

    /// <summary>
    /// Returns the same args instance so the caller can read back values set by handlers. A null
    /// argument skips the handlers and is returned unchanged.
    /// </summary>
    internal FdtFoundDtmArgs RaiseDtmFoundDuringCatalogUpdate(FdtFoundDtmArgs e)
    {
      if (this.DtmFoundDuringCatalogUpdate != null && e != null)
      {
        this.DtmFoundDuringCatalogUpdate(this, e);
      }
      return e;
    }

    private void RaiseInstalledDtmsChanged()
    {
      if (this.InstalledDtmsChanged != null)
      {
        this.InstalledDtmsChanged(this, new EventArgs());
      }
    }

    public event DtmFoundDuringCatalogUpdateEventHandler DtmFoundDuringCatalogUpdate;

    public event InstalledDtmsChangedEventHandler InstalledDtmsChanged;
    #endregion
  }
}
