/*
 * Adds DTMs to the FDT frame's topology and resolves the device-tree objects, communication
 * channels and DTM metadata needed to do so. Most helpers map between three identifiers:
 * device-tree object GUIDs, FDT DTM ID strings and topology node IDs; the shared
 * `_dtmIdToObjectGuid` map links the first two. `AddDtmToTopology` depends on
 * `GetDtmIDFromMetaObject`, `FindCommChannelNode` and the channel-selection dialog to find a
 * parent node and channel before calling the frame. Several helpers open a DTM proxy with
 * `GetDtmProxy` and release it through `DtmInstanceController.DisposeDtmProxyAndInstance` once
 * they have read from it. The selection helpers only inspect the primary project's single selected
 * node and report what kind of object it is.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using System.Windows.Forms; 
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using PELTELOR.ElreVia.Core.Components;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtCommunicationManager;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Controls;
using System.Diagnostics;


namespace PELTELOR.ElreVia.FdtIntegration
{
  public partial class FdtIntegration : IFdtIntegration6, IFdtIntegration5, IFdtIntegration4, IFdtIntegration3, IFdtIntegration2, IFdtIntegration, IEnvironment, IEnvironmentGui2, IEnvironmentGui, ILogEventListener, IDBAdapter, IDtmImportExport
	{       
    #region AddDtmToTopology
    /// <summary>
    /// Returns true once the frame has created a topology node. When `dtmListItem` is null it
    /// returns false without doing anything else. In every other failure, including a null node
    /// from `AddDTM` or any exception, the `finally` block rolls back and throws `FdtException`. An
    /// `FdtException` is therefore the only failure signal callers see for a non-null item.
    /// </summary>
    private bool AddDtmToTopology(bool bValidate, bool bIsPasteOrImport, IDTMListItem dtmListItem, IFrameProject frameProject, int nProjectHandle, Guid objectGuid, Guid commDtmGuid, string stDeviceName, string stChannelID)
    {
      bool bAddDtmSuccess = false;
      // Set only when the instance limit stopped the communication DTM from being opened; it adds
      // an extra hint to the failure message.
      bool bCommDtmInstanceNotOpened = false;

      if (dtmListItem != null)
      {
        // The mapping is recorded before the add so that lookups by DTM ID work while the frame
        // processes it; the failure path removes it again.
        _dtmIdToObjectGuid[dtmListItem.DTMID] = objectGuid;
        ITopologyNode topologyNode = null;
        string stNodeID;

        try
        {
          // Communication DTMs are added without a parent node or channel. Every other DTM type
          // needs both resolved first.
          if (dtmListItem.DTMDeviceTypeInfo.DTMType == DTMType.Comm)
          {
            // Holds the ID of the DTM being added while the frame's `AddDTM` call runs; it is
            // assigned again before the non-communication add.
            _pendingDtmID = dtmListItem.DTMID;
            Debug.WriteLine(string.Format("[DTM Add] Project ID {0}, COMM DTM GUID {1}, DEVICE GUID {2}, DTM ID {3}", frameProject.ProjectID, commDtmGuid.ToString(), objectGuid.ToString(),dtmListItem.DTMID));
            topologyNode = frameProject.Topology.AddDTM(dtmListItem.DTMID, null, null, true);
            Debug.WriteLine("[DTM Add] Success...");
          }
          else
          {
            stNodeID = string.Empty;

            // Only an exact empty string triggers channel discovery. A null channel ID goes to the
            // else branch and is passed on as null.
            if (stChannelID == string.Empty)
            {
              IDTMProxy dtmProxy = null;

              // The proxy is only tried for communication DTMs already known in the ID map;
              // unknown ones fall through to the root-node search below.
              if (_dtmIdToObjectGuid.ContainsValue(commDtmGuid))
              {
                // try to suppress warning messages from DTM
                DtmInstanceController.SuppressWarningForDtm(commDtmGuid);

                // the number of DTM instances that can be opened at the same time is limited
                if (DtmInstanceController.LockDtmInstanceForCommand(commDtmGuid))
                {
                  dtmProxy = GetDtmProxy(nProjectHandle, commDtmGuid);
                }
                else
                {
                  bCommDtmInstanceNotOpened = true;
                }
              }

              // A null proxy here means either the GUID was unknown or the instance lock failed.
              // Both fall back to `FindCommChannelNode`.
              if (dtmProxy != null)
              {
                if (dtmProxy.HasCommChannels)
                {
                  string stDeviceNameOfCommDTM = string.Empty;
                  // The parent node ID is the communication DTM's own DTM ID, taken from its meta
                  // object's `DTMObjectProperty`. The out name becomes the label in the selection
                  // dialog.
                  stNodeID = GetDtmIDFromMetaObject(nProjectHandle, commDtmGuid, out stDeviceNameOfCommDTM);
                  ICommChannelProxyList commChannelProxyList = dtmProxy.CommChannels;
                  // With several channels the user picks one; for example, channels "Ch1" and
                  // "Ch2" open the dialog, while a single channel is taken without asking.
                  if (commChannelProxyList.Count() > 1)
                  {
                    SelectCommDtmForm selCommDtmForm = null;
                    if (stDeviceName != null)
                    {
                      // The dialog title uses the caller's device name when given, otherwise the
                      // DTM's type name.
                      selCommDtmForm = new SelectCommDtmForm(stDeviceName);            
                    }
                    else
                    {
                      selCommDtmForm = new SelectCommDtmForm(dtmListItem.DTMDeviceTypeInfo.Name);
                    }
                    Dictionary<string, BusProtocolInfo[]> dictChannels = new Dictionary<string, BusProtocolInfo[]>();
                    foreach (ICommChannelProxy channelProxy in commChannelProxyList)
                    {
                      // `Dictionary.Add` throws on a duplicate channel ID; the outer catch would
                      // then turn this into a failed add.
                      dictChannels.Add(channelProxy.ChannelID, channelProxy.SupportedProtocols);
                    }
                    CommDtmInfo commDtmInfo = new CommDtmInfo(stDeviceNameOfCommDTM, commDtmGuid, dictChannels, dtmProxy.DTMDeviceTypeInfo);
                    selCommDtmForm.Initialize(commDtmInfo);
                    if (selCommDtmForm.ShowDialog() == DialogResult.OK)
                    {
                      stChannelID = selCommDtmForm.SelectedChannelID;
                    }
                    else
                    {
                      // Cancelling the dialog leaves the channel null, and the add still goes
                      // ahead with a null channel.
                      stChannelID = null;
                    }
                  }
                  else
                  {
                    stChannelID = dtmProxy.CommChannels[0].ChannelID;
                  }
                }
                // The proxy is released whether or not the DTM had channels, so the instance slot
                // taken by `LockDtmInstanceForCommand` is not kept open.
                DtmInstanceController.DisposeDtmProxyAndInstance(dtmProxy, commDtmGuid);
              }
              else
              {
                // Fallback for communication objects with no open proxy: the node ID and channel
                // come from a root channel node whose channel ID is the GUID text.
                ICommChannelNode commChannelNode = FindCommChannelNode(commDtmGuid, frameProject);
                if (commChannelNode != null)
                {
                  stNodeID = commChannelNode.NodeID;
                  stChannelID = commChannelNode.ChannelID;
                }
              }
            }
            else
            {
              string stDummy = string.Empty;
              // With a channel already given, for instance on paste or import, only the parent
              // node ID has to be looked up.
              stNodeID = GetDtmIDFromMetaObject(nProjectHandle, commDtmGuid, out stDummy);  // requires an open project
            }

            _pendingDtmID = dtmListItem.DTMID;

            if (bValidate)
            {
              Debug.WriteLine(string.Format("[DTM Add with Validation] Project ID {0}, COMM DTM GUID {1}, DEVICE GUID {2}, DTM ID {3}", frameProject.ProjectID, commDtmGuid.ToString(), objectGuid.ToString(),dtmListItem.DTMID));
              // `Validate` lets the frame check the parent/channel combination; `None` adds
              // without that check.
              topologyNode = frameProject.Topology.AddDTM(dtmListItem.DTMID, stNodeID, stChannelID, DTMAddActionEnum.Validate);
            }
            else
            {
              Debug.WriteLine(string.Format("[DTM Add silently] Project ID {0}, COMM DTM GUID {1}, DEVICE GUID {2}, DTM ID {3}", frameProject.ProjectID, commDtmGuid.ToString(), objectGuid.ToString(),dtmListItem.DTMID));
              topologyNode = frameProject.Topology.AddDTM(dtmListItem.DTMID, stNodeID, stChannelID, DTMAddActionEnum.None);
            }
            Debug.WriteLine("[DTM Add] Success...");
          }

          if (topologyNode != null)
          {
            // Renaming happens only after a node exists, so the topology entry takes the
            // device-tree name of `objectGuid`.
            RenameDtm(objectGuid);
            bAddDtmSuccess = true;
          }
        }
        catch
        {
          // Exceptions are swallowed here so that the `finally` block can roll back and raise one
          // `FdtException` carrying a readable message.
          bAddDtmSuccess = false;
        }
        finally
        {
          if (!bAddDtmSuccess)
          {
            string stDtmID = dtmListItem.DTMID;
            string stMessage = string.Format(Strings.ErrorAddingDtmtoProject, dtmListItem.DTMDeviceTypeInfo.Name);
            LogEvent(LogEventTypeEnum.Error, ToString(), stMessage, null);
            // Rollback removes the DTM from the frame project's DTM list by its ID, then drops the
            // ID map entry recorded above.
            frameProject.DTMs.RemoveDTM(stDtmID, true);
            _dtmIdToObjectGuid.Remove(stDtmID);

            if (bCommDtmInstanceNotOpened)
            {
              // The too-many-instances hint is appended after logging, so the log holds only the
              // basic error.
              stMessage += "\r\n\r\n" + string.Format(Strings.WarningCommDtmCannotBeOpenedTooManyDtms, Strings.CommandCheckDtmInstances_Name);
            }

            if (bIsPasteOrImport)
            {
              // A message box is shown only for paste or import; other callers get just the
              // exception.
              SystemInstances.MessageService.Error(stMessage, "WarningCommDtmCannotBeOpenedTooManyDtms", new object[0]);
            }
            throw new FdtException(stMessage);
          }
        }
      }
      return bAddDtmSuccess;
    }
    #endregion

    #region GetCommChannelDeviceObject
    /// <summary>
    /// Convenience overload for callers that do not need the selected channel ID.
    /// </summary>
    private Guid GetCommChannelDeviceObjectGuid(int nProjectHandle, Guid objectGuid, string stName)
    {
      string stChannelID = string.Empty;
      return GetCommChannelDeviceObjectGuid(nProjectHandle, objectGuid, stName, out stChannelID);
    }

    /// <summary>
    /// Walks up the device tree from `objectGuid` to find the object of the communication DTM it
    /// hangs under. At the tree root it can ask the user to choose one. Returns `Guid.Empty` when
    /// nothing is found or the dialog is cancelled.
    /// </summary>
    private Guid GetCommChannelDeviceObjectGuid(int nProjectHandle, Guid objectGuid, string stName, out string stChannelID)
    {
      stChannelID = string.Empty;
      IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid); 
      IDeviceObject deviceObject = null;

      while (metaObjectStub != null)
      {
        // A parent that is already registered as a DTM object is returned at once, before any
        // attribute check.
        if (DtmIdDictionary.ContainsValue(metaObjectStub.ParentObjectGuid))
        {
          return metaObjectStub.ParentObjectGuid;
        }

        if (metaObjectStub.ParentObjectGuid != Guid.Empty)
        {
          // After stepping up, the same iteration goes on to test the new stub's object for DTM
          // attributes below.
          metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, metaObjectStub.ParentObjectGuid); 
        }
        else
        {
          // check if protocol supports multiple communication channels
          if (stName != null)
          {
            // Only reached at the tree root with a name given. The dialog then lists every
            // channel-bearing root DTM across all frame projects.
            SelectCommDtmForm selCommDtmForm = new SelectCommDtmForm(stName);

            List<CommDtmInfo> commDtmInfoList = new List<CommDtmInfo>();
            foreach (IFrameProject frameProject in _frameProjects.Values)
            {
              foreach (ITopologyNode topoNode in frameProject.Topology.RootNodes)
              {
                IDTMTopologyNode dtmTopoNode = topoNode as IDTMTopologyNode;
                if (dtmTopoNode != null)
                {
                  Guid dtmGuid = Guid.Empty;
                  if (_dtmIdToObjectGuid.TryGetValue(dtmTopoNode.NodeID, out dtmGuid))
                  {
                    // Each root DTM is opened briefly just to read its channels. The proxy comes
                    // from the caller's project handle, even though the loop covers every frame
                    // project.
                    IDTMProxy dtmProxy = GetDtmProxy(nProjectHandle, dtmGuid);
                    if (dtmProxy != null)
                    {
                      if (dtmProxy.HasCommChannels)
                      {
                        Dictionary<string, BusProtocolInfo[]> dictChannels = new Dictionary<string, BusProtocolInfo[]>();
                        foreach (ICommChannelProxy channelProxy in dtmProxy.CommChannels)
                        {
                          dictChannels.Add(channelProxy.ChannelID, channelProxy.SupportedProtocols);
                        }
                        commDtmInfoList.Add(new CommDtmInfo(GetDtmDeviceTreeName(dtmGuid, false), dtmGuid, dictChannels, dtmProxy.DTMDeviceTypeInfo));
                      }
                      // Disposes with the DTM's own GUID, like the other call sites.
                      DtmInstanceController.DisposeDtmProxyAndInstance(dtmProxy, dtmGuid);
                    }
                  }
                }
              }
            }

            // An empty list and a cancelled dialog have the same outcome: an error message when a
            // main frame exists, then `Guid.Empty`.
            if (commDtmInfoList.Count > 0)
            {
              selCommDtmForm.Initialize(commDtmInfoList.ToArray());
              DialogResult dlgResult = selCommDtmForm.ShowDialog();
              if (dlgResult == DialogResult.OK)
              {
                stChannelID = selCommDtmForm.SelectedChannelID;
                Guid commDtmGuid = selCommDtmForm.SelectedCommDtmGuid;
                return commDtmGuid;
              }
              else
              {
                if (SystemInstances.Engine.Frame != null)
                {
                  SystemInstances.MessageService.Error(Strings.ErrorNoMatchingCommDtmFound, "ErrorNoMatchingCommDtmFound", new object[0]);
                }
              }
            }
            else
            {
              if (SystemInstances.Engine.Frame != null)
              {
                SystemInstances.MessageService.Error(Strings.ErrorNoMatchingCommDtmFound, "ErrorNoMatchingCommDtmFound", new object[0]);
              }
            }
          }
          // With a null name the root is a dead end, and the method returns `Guid.Empty` without
          // any dialog.
          return Guid.Empty;
        }

        // The object is read through `_nFdtProjectHandle`, not through the `nProjectHandle`
        // argument used for the stubs.
        deviceObject = SystemInstances.ObjectMgr.GetObjectToRead(_nFdtProjectHandle, metaObjectStub.ObjectGuid).Object as IDeviceObject;
        // DTM Objects have just own dtm attributes; no parameter XML's
        if (deviceObject != null && deviceObject.Attributes["dtmProgID"] != null && deviceObject.Attributes["dtmType"] != null)
        {
          // An object counts as a DTM object here when both `dtmProgID` and `dtmType` attributes
          // exist.
          return metaObjectStub.ObjectGuid;
        }
      }
      return Guid.Empty;
    }
    #endregion    

    #region CreateDtmDeviceTypeInfo
    /// <summary>
    /// Rebuilds an FDT device type description from attributes stored on a device-tree DTM object.
    /// Returns null if the object is missing or lacks any of type, ProgID, type info or FDT
    /// version.
    /// </summary>
    private DTMDeviceTypeInfo CreateDtmDeviceTypeInfo(int nProjectHandle, Guid DtmObjectGuid, out bool bIgnoreDtmProcessChannels)
    {
      // The flag is only changed when all four required attributes are present.
      bIgnoreDtmProcessChannels = false;

      IDeviceObject dtmObj = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, DtmObjectGuid).Object as IDeviceObject;
      if (dtmObj == null)
      {
        return null;
      }

      string stDTMType = dtmObj.Attributes["dtmType"]; 
      string stDTMProgID = dtmObj.Attributes["dtmProgID"]; 
      string stDTMDeviceTypeInfo = dtmObj.Attributes["dtmDeviceTypeInfo"]; 
      string stSupportedFdtVersion = dtmObj.Attributes["supportedFdtVersion"]; 
      string stIgnoreDtmProcessChannels = dtmObj.Attributes["ignoreDtmProcessChannels"];
      if (stDTMType != null && stDTMProgID != null && stDTMDeviceTypeInfo != null  && stSupportedFdtVersion != null)
      {
        // `Initialize` runs before any parsing or construction of the type info.
        Initialize();

        // Any casing of "true" counts, for example "True" or "TRUE"; every other value, or a
        // missing attribute, leaves the flag false.
        if (stIgnoreDtmProcessChannels != null && stIgnoreDtmProcessChannels.ToUpperInvariant() == "TRUE")
        {
          bIgnoreDtmProcessChannels = true;
        }
        // `Enum.Parse` without the ignore-case flag needs the stored text to match a `DTMType`
        // name exactly, and throws otherwise.
        DTMType dtmType = (DTMType)Enum.Parse(typeof(DTMType), stDTMType);
        FDTVersion fdtVersion = FDTVersion.Parse(stSupportedFdtVersion);
        return new DTMDeviceTypeInfo(dtmType, stDTMProgID, stDTMDeviceTypeInfo, fdtVersion);
      }
      return null;
    }
    #endregion

    #region FindCommChannelNode
    /// <summary>
    /// Looks only at root-level topology nodes for a channel node whose channel ID equals the GUID
    /// in the lowercase, hyphenated form of `Guid.ToString()`.
    /// </summary>
    private ICommChannelNode FindCommChannelNode(Guid commDtmGuid, IFrameProject frameProject)
    {
      if (frameProject != null)
      {
        ITopologyNodeCollection topoNodeColl = frameProject.Topology.RootNodes;
        foreach (ITopologyNode topoNode in topoNodeColl)
        {
          ICommChannelNode ccTopoNode = topoNode as ICommChannelNode;
          if (ccTopoNode != null && ccTopoNode.ChannelID == commDtmGuid.ToString())
          {
            return ccTopoNode;
          }
        }

        // Workaround to be sure that also modems are registered as CommChannels in the first topology level
        try
        {
          if (commDtmGuid != Guid.Empty)
          {
            // The GUID is kept in a field only while `RegisterCommChannel` runs; `finally` resets
            // it to `Guid.Empty` even when registration throws.
            _pendingCommDtmObjectGuid = commDtmGuid;
            // If registration returns null, null is returned without logging. The fatal log below
            // is reached only for a null project, an empty GUID or an exception during
            // registration.
            return frameProject.Topology.RegisterCommChannel(commDtmGuid.ToString());
          }
        }
        catch
        {
        }
        finally
        {
          _pendingCommDtmObjectGuid = Guid.Empty;
        }
      }
      FdtHelper.LogFdtMessage(LogEventTypeEnum.Fatal, ToString(), Strings.ErrorAddingCommDtm);
      return null;
    }
    #endregion    

    #region CurrentUserInformation
    /// <summary>
    /// Pass-through to the access control component's current user.
    /// </summary>
    internal UserInformation CurrentUserInformation
    {
      get
      {
        return _accessControl.CurrentUserInfo;
      }
    }
    #endregion

    #region GetCommDtmName
    // ascertains the COMM-DTM name for an objectguid
    internal string GetCommDtmName(Guid objectGuid)
    {
      // Any exception, a missing DTM property, a missing parent stub, or a parent GUID equal to
      // the object's own GUID all end in the placeholder "-".
      try
      {
        IMetaObjectStub metaObjectstubParent = SystemInstances.ObjectMgr.GetMetaObjectStub(_nFdtProjectHandle, objectGuid);
        DTMObjectProperty objProp = metaObjectstubParent.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
        if (objProp != null && objProp.ParentDtmGuid != objectGuid)
        {
          IMetaObjectStub metaObjectstub = SystemInstances.ObjectMgr.GetMetaObjectStub(_nFdtProjectHandle, objProp.ParentDtmGuid);
          if (metaObjectstub != null)
          {
            return metaObjectstub.Name;
          }
        }
      }
      catch 
      { 
      }
      return "-";
    }
    #endregion

    #region GetDtmIDFromDictionary

    /// <summary>
    /// Reverse lookup in `_dtmIdToObjectGuid` by a linear scan. If several DTM IDs map to the same
    /// GUID, which one is returned depends on dictionary enumeration order. An empty GUID returns
    /// an empty string without scanning.
    /// </summary>
    private string GetDtmIDFromDictionary(Guid objectGuid)
    {
      if (objectGuid != Guid.Empty)
      {
        foreach (KeyValuePair<string, Guid> entry in _dtmIdToObjectGuid)
        {
          if (entry.Value == objectGuid)
          {
            return entry.Key;
          }
        }
      }
      return string.Empty;
    }
    #endregion

    #region GetDtmIDFromMetaObject
    /// <summary>
    /// Overload for callers that only need the DTM ID and not the device name.
    /// </summary>
    internal string GetDtmIDFromMetaObject(int nProjectHandle, Guid objectGuid)
    {
      string stName = string.Empty;
      return GetDtmIDFromMetaObject(nProjectHandle, objectGuid, out stName);
    }

    /// <summary>
    /// A handle of -1 is treated as "no project". Exceptions from the object manager are swallowed,
    /// and the result is then an empty ID with an empty name.
    /// </summary>
    private string GetDtmIDFromMetaObject(int nProjectHandle, Guid objectGuid, out string stDeviceName)
    {
      stDeviceName = string.Empty;
      try
      {
        if (objectGuid != Guid.Empty && nProjectHandle != -1)
        {
          IMetaObjectStub metaObjectstub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
          // Only device objects carrying a `DTMObjectProperty` give an ID. The name is set only in
          // that case, so on every other path it stays empty.
          if (metaObjectstub != null && typeof(IDeviceObject).IsAssignableFrom(metaObjectstub.ObjectType))
          {
            DTMObjectProperty dtmObjectProperty = metaObjectstub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
            if (dtmObjectProperty != null)
            {
              stDeviceName = metaObjectstub.Name;
              return dtmObjectProperty.DtmID;
            }
          }
        }
      }
      catch 
      {
      }
      return string.Empty;
    }
    #endregion

    #region GetDtmDeviceTreeName
    /// <summary>
    /// Returns the device-tree name of the object in the FDT project. For example, "Drive1" becomes
    /// "[Drive1] " with brackets, keeping the trailing space for use as a prefix. Missing objects
    /// and empty names give an empty string.
    /// </summary>
    internal string GetDtmDeviceTreeName(Guid objectGuid, bool bAddBrackets)
    {
      if (SystemInstances.ObjectMgr.ExistsObject(_nFdtProjectHandle, objectGuid))
      {
        IMetaObjectStub metaObjectstub = SystemInstances.ObjectMgr.GetMetaObjectStub(_nFdtProjectHandle, objectGuid);
        if (metaObjectstub != null && metaObjectstub.Name != string.Empty)
        {
          if (bAddBrackets)
          {
            return "[" + metaObjectstub.Name + "] ";
          }
          else
          {
            return metaObjectstub.Name;
          }
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Goes from a DTM ID to its object GUID through the ID map; unknown IDs give an empty string.
    /// </summary>
    private string GetDtmDeviceTreeName(string stDtmID, bool bAddBrackets)
    {
      Guid objectGuid = Guid.Empty;
      if (_dtmIdToObjectGuid.TryGetValue(stDtmID, out objectGuid))
      {
        return GetDtmDeviceTreeName(objectGuid, bAddBrackets);
      }
      return string.Empty;
    }
    #endregion

    #region GetSelecteDeviceTreeNode
    /// <summary>
    /// Returns a node only when exactly one node is selected in the primary project; no selection
    /// or several selected nodes give null.
    /// </summary>
    private ISVNode GetSelectedDeviceTreeNode()
    {
      IProject project = SystemInstances.Engine.Projects.PrimaryProject;
      if (project == null)
      {
        return null;
      }

      if (project.SelectedSVNodes == null || project.SelectedSVNodes.Length != 1)
      {
        return null;
      }

      return project.SelectedSVNodes[0];
    }
    #endregion

    #region AddedObjectHasBeenCopiedOrPasted
    /// <summary>
    /// True while the object is still listed in the paste or copy GUID sets.
    /// </summary>
    private bool AddedObjectHasBeenCopiedOrPasted(Guid objectGuid)
    {
      if (_dtmGuidsToPaste.Contains(objectGuid) || _dtmGuidsToCopy.Contains(objectGuid))
      {
        // in that special case, we don't want to add a dtm to the topology for that object (e.g. after entering a dtm in a Device object)
        // the dtm should be added only by the duplicate command or the paste command of the tool
        return true;
      }
      return false;
    }
    #endregion

    #region SelectedObjectHasChildsAndIsDeviceObject
    /// <summary>
    /// True only when the single selected node is a device object with at least one child that
    /// carries a DTM property. The out values are filled for any selected device object with
    /// children, even when the result is false. They default to handle 0 and `Guid.Empty`.
    /// </summary>
    internal bool SelectedObjectHasChildsAndIsDeviceObject(out int nProjectHandle, out Guid objectGuid)
    {
      nProjectHandle = 0; 
      objectGuid = Guid.Empty; 

      ISVNode svNodeSelected = GetSelectedDeviceTreeNode();
      if (svNodeSelected != null && svNodeSelected.ChildCount > 0)
      {
        IMetaObjectStub metaObjectStub = svNodeSelected.GetMetaObjectStub();
        if (metaObjectStub == null || !typeof(IDeviceObject).IsAssignableFrom(metaObjectStub.ObjectType))
        {
          // the selected node is no device object...
          return false;
        }
        // the selected node is a device object with childs ...
        nProjectHandle = metaObjectStub.ProjectHandle;
        objectGuid = metaObjectStub.ObjectGuid;

        IMetaObjectStub metaObjectStubChild = null;
        // Stops at the first child with a DTM property, so it needs just one match and does not
        // count them.
        for (int nIndex = 0; nIndex < svNodeSelected.ChildCount; nIndex++)
        {
          ISVNode svNodeChild = svNodeSelected.GetChild(nIndex);
          metaObjectStubChild = svNodeChild.GetMetaObjectStub();

          if (metaObjectStubChild != null && metaObjectStubChild.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) != null)
          {
            // we have at least one dtm child...
            return true;
          }
        }
      }
      return false;
    }
    #endregion

    #region IsSelectedObjectDtmHost
    /// <summary>
    /// Decides whether the selection can host DTMs: nothing selected, a device or
    /// `ExplicitConnector` node without a DTM property, or a node whose DTM is of type Comm or
    /// Gateway. Device DTMs, other object types and DTMs with no frame project return false.
    /// </summary>
    internal bool IsSelectedObjectDtmHost(out int nProjectHandle, out Guid objectGuid)
    {
      ISVNode svNodeSelected = GetSelectedDeviceTreeNode();

      nProjectHandle = -1;
      if (SystemInstances.Engine.Projects.PrimaryProject != null)
      {
        nProjectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
        // Side effect: with a primary project present, its handle becomes `FdtProjectHandle` even
        // when the method then returns false.
        FdtProjectHandle = nProjectHandle;
      }

      objectGuid = Guid.Empty;

      if (svNodeSelected == null)
      {
        // With no selection the project root itself counts as a host, and the out GUID stays
        // empty.
        return true;
      }

      nProjectHandle = svNodeSelected.ProjectHandle;
      objectGuid = svNodeSelected.ObjectGuid;

      IMetaObjectStub metaObjectStub = svNodeSelected.GetMetaObjectStub();
      // `ExplicitConnector` is matched by the type's short name, so these nodes are accepted even
      // though they are not device objects.
      if (metaObjectStub == null || (!metaObjectStub.ObjectType.Name.Equals("ExplicitConnector") && !typeof(IDeviceObject).IsAssignableFrom(metaObjectStub.ObjectType)))
      {
        // the selected node is no device object...
        return false;
      }

      DTMObjectProperty objProp = metaObjectStub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
      if (objProp == null)
      {
        // no DTMObjectParameter => then, we don't need to care...
        return true;
      }
      
      IFrameProject frameProject = FdtHelper.GetFrameProject(objProp.DtmID);
      if (frameProject != null)
      {
        IDTMListItem dtmListItem = frameProject.DTMs[objProp.DtmID];
        if (dtmListItem != null)
        {
          if (dtmListItem.DTMDeviceTypeInfo.DTMType == DTMType.Comm || dtmListItem.DTMDeviceTypeInfo.DTMType == DTMType.Gateway)
          {
            return true;
          }
        }
        return false;
      }
      else
      {
        // there is no frame project available, that's why...
        return false;
      }
    }
    #endregion

    #region IsSelectedObjectDtmEnabled
    /// <summary>
    /// True only for a single selected device object that has a `DTMObjectProperty`. The out values
    /// stay at -1 and `Guid.Empty` unless the selection is a device object.
    /// </summary>
    internal bool IsSelectedObjectDtmEnabled(out int nProjectHandle, out Guid objectGuid)
    {
      nProjectHandle = -1;
      objectGuid = Guid.Empty;

      ISVNode svNodeSelected = GetSelectedDeviceTreeNode();
      if (svNodeSelected != null)
      {
        IMetaObjectStub metaObjectStub = svNodeSelected.GetMetaObjectStub();
        if (metaObjectStub == null || !typeof(IDeviceObject).IsAssignableFrom(metaObjectStub.ObjectType))
        {
          // the selected node is no device object...
          return false;
        }

        nProjectHandle = metaObjectStub.ProjectHandle;
        objectGuid = metaObjectStub.ObjectGuid;

        DTMObjectProperty dtmObjectProperty = metaObjectStub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
        if (dtmObjectProperty != null)
        {
          // an object with a DTMObjectProperty is dtm enabled
          return true;
        }
        return false;
      }
      return false;
    }
    #endregion

    #region GetDtmHelpInfos
    /// <summary>
    /// Returns the help entries of the DTM type behind an object, or null when the object has no
    /// DTM ID, no frame project or no matching DTM list entry.
    /// </summary>
    internal HelpInfo[] GetDtmHelpInfos(int nProjectHandle, Guid objectGuid)
    {
      string stDtmId = GetDtmIDFromMetaObject(nProjectHandle, objectGuid);
      IFrameProject frameProject = FdtHelper.GetFrameProject(stDtmId);
      if (frameProject != null && stDtmId != string.Empty)
      {
        IDTMListItem dtmListItem = frameProject.DTMs[stDtmId];
        if (dtmListItem != null)
        {
          return dtmListItem.DTMDeviceTypeInfo.HelpInfos;
        }
        return null;
      }
      else
      {
        // there is no frame project available, that's why...
        return null;
      }
    }
    #endregion

    #region GetProtocolIdsFromParameterXml
    /// <summary>
    /// Collects every `busCategory` attribute of the `fdt:BusCategory` elements, matched by
    /// qualified name, so the prefix must be exactly "fdt". Duplicates are kept, a null document
    /// gives an empty list, and `XmlConvert.ToGuid` throws on text that is not a GUID.
    /// </summary>
    private List<Guid> GetProtocolIDsFromParameterXml(System.Xml.XmlDocument xml)
    {
      // declaration
      List<Guid> lstProtocolIDs = new List<Guid>();
      
      // compatibility check
      if (xml != null)
      {
        // get the protocol guid
        System.Xml.XmlNodeList listBusCategories = xml.GetElementsByTagName("fdt:BusCategory");
        foreach (System.Xml.XmlNode nodeBusCategory in listBusCategories)
        {
          foreach (System.Xml.XmlAttribute attribute in nodeBusCategory.Attributes)
          {
            if (attribute.Name.Equals("busCategory"))
            {
              // get the guid...
              lstProtocolIDs.Add(System.Xml.XmlConvert.ToGuid(attribute.Value));
            }
          }
        }
      }
      return lstProtocolIDs;
    }
    #endregion

    #region CheckProcessChannels

    /// <summary>
    /// Returns the device object's current bus address and brings the DTM parameter XML into line
    /// with it. For example, if the XML holds address "5" and the device object "7", the XML is
    /// regenerated with "7" and stored, and "7" is returned. An empty string means an unmapped bus
    /// type, no parameter XML, a protocol not listed in the XML, or a factory without the version 3
    /// interface.
    /// </summary>
    internal string CheckNodeID(Guid objectGuid, int nBusType)
    {
      Guid uuidID = FdtHelper.GetFdtUUIDFromBusType(nBusType);
      if(uuidID == Guid.Empty)
      {// the called plug-in does not support the fdtIntegration service
        // so, no need to provide the Ids
        return string.Empty;
      }

      System.Xml.XmlDocument xml = GetDtmParameterXml(objectGuid);
      if(xml != null)
      {
        List<Guid> listProtocolIDs = new List<Guid>();
        listProtocolIDs = GetProtocolIDsFromParameterXml(xml);

        if(listProtocolIDs.Count > 0 && listProtocolIDs.Contains(uuidID))
        {// the uuidProtocolID was found in the parameter xml
          IFdtCreateDevDescFactory factory = FdtHelper.DevDescFactories[uuidID] as IFdtCreateDevDescFactory;
          if(factory != null)
          {
            IFdtCreateDevDescFactory3 newFactory = factory as IFdtCreateDevDescFactory3;
            if (newFactory != null)
            {
              string stNodeIDFromParameterMessage = newFactory.ParseBusAddressFromParameterXml(xml);
              // get the node id of the device
              string stNodeID = newFactory.GetCurrentBusAddressFromDeviceObject(_nFdtProjectHandle, objectGuid);
              // The XML is rewritten only when both addresses are non-empty and differ; equal or
              // missing addresses leave it untouched.
              if (stNodeID != string.Empty && stNodeIDFromParameterMessage != string.Empty && stNodeID != stNodeIDFromParameterMessage)
              {

                // The variable is reused: from here on it holds the complete new XML text from the
                // factory and no longer the parsed address.
                stNodeIDFromParameterMessage = factory.GetXmlForSettingNewBusAddress(xml, stNodeID);
                if (stNodeIDFromParameterMessage != null && stNodeIDFromParameterMessage != string.Empty)
                {
                  // set parameter xml
                  xml.LoadXml(stNodeIDFromParameterMessage);
                  SetDtmParameterXml(objectGuid, xml);
                }
              }
              // The device object's address is returned even when it is empty or the XML was not
              // updated.
              return stNodeID;
            }

          }
        }
      }
      return string.Empty;
    }


    /// <summary>
    /// Asks the bus plug-in's factory to build device parameters from the DTM parameter XML and the
    /// process channel XMLs. It does nothing for an unmapped bus type, a protocol missing from the
    /// XML, or a factory without the version 3 interface.
    /// </summary>
    private void CheckProcessChannels(Guid objectGuid, int nBusType)
    {
      Guid uuidID = FdtHelper.GetFdtUUIDFromBusType(nBusType);
      if(uuidID == Guid.Empty)
        return;

      System.Xml.XmlDocument xml = GetDtmParameterXml(objectGuid);
      List<Guid> listProtocolIDs = new List<Guid>();
      // No null check is needed: a null document gives an empty protocol list, so the block below
      // is skipped.
      listProtocolIDs = GetProtocolIDsFromParameterXml(xml);

      if(listProtocolIDs.Count > 0 && listProtocolIDs.Contains(uuidID))
      {// the uuidProtocolID was found in the parameter xml
        IFdtCreateDevDescFactory factory = FdtHelper.DevDescFactories[uuidID] as IFdtCreateDevDescFactory;
        if(factory != null)
        {
          IFdtCreateDevDescFactory3 newFactory = factory as IFdtCreateDevDescFactory3;
          if (newFactory != null)
          {
            // get all the process channels
            List<System.Xml.XmlDocument> listXmlDocuments = GetProcessChannelXmls(uuidID.ToString(), _nFdtProjectHandle, objectGuid);
            newFactory.CreateDeviceParameters(xml, _nFdtProjectHandle, objectGuid, listXmlDocuments);
          }
        }
      }
    }

    #endregion

    #region GetDtmState
    /// <summary>
    /// Opens the DTM proxy only to read its state, then releases it. Online takes precedence over
    /// the proxy's own state, and `NoState` is returned when no proxy can be opened.
    /// </summary>
    internal DTMStateEnum GetDtmState(int nProjectHandle, Guid objectGuid)
    {
      IDTMProxy dtmProxy = GetDtmProxy(nProjectHandle, objectGuid);
      DTMStateEnum dtmState = DTMStateEnum.NoState;

      if(dtmProxy != null)
      {
        if (dtmProxy.IsOnline)
        {
          dtmState = DTMStateEnum.Online;
        }
        else
        {
          dtmState = dtmProxy.DTMState;
        }
        DtmInstanceController.DisposeDtmProxyAndInstance(dtmProxy, objectGuid);
      }

      return dtmState;
    }
    #endregion

    #region CheckPlcAvailability
    /// <summary>
    /// Decides whether the FDT dialog may open by trying a short shared connection to the top-level
    /// controller. The default result is true, so objects that are not checked, and exceptions
    /// thrown before the check starts, still allow the dialog.
    /// </summary>
    private bool CheckPlcAvailability(Guid objectGuid)
    {
      bool bFdtDialogShouldBeOpened = true;

      try
      {
        // search the top level device Object
        Guid topLevelDeviceObjectGuid = FdtHelper.GetTopLevelDeviceObjectGuid(_nFdtProjectHandle, objectGuid);
        IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(_nFdtProjectHandle, topLevelDeviceObjectGuid);
        if (metaObjectStub != null && typeof(IDeviceObject).IsAssignableFrom(metaObjectStub.ObjectType))
        {
          IDeviceObject deviceObject = (SystemInstances.ObjectMgr.GetObjectToRead(_nFdtProjectHandle, topLevelDeviceObjectGuid).Object as IDeviceObject);
          // get the properties of the object
          if (deviceObject != null && deviceObject.Attributes["dtmProgID"] == null && deviceObject.AllowsDirectCommunication)
          {
            IOnlineDevice4 onlineDevice = SystemInstances.OnlineMgr.GetOnlineDevice(topLevelDeviceObjectGuid) as IOnlineDevice4;
            if (onlineDevice != null)
            {
              // Cleared before the connection attempt, so any exception from here on returns false
              // and shows its message.
              bFdtDialogShouldBeOpened = false;

              // A missing gateway or device address fails immediately, without trying to connect.
              if (onlineDevice.GetGatewayInUse() == Guid.Empty || onlineDevice.GetDeviceAddressInUse() == null)
                throw new FdtException(Strings.ErrorGoingOnline + " " + Strings.GatewayNotConfiguredProperly);

              // A fresh object serves as the caller token, so this connect/disconnect pair shares
              // the connection with other users without affecting them.
              object caller = new object();
              onlineDevice.SharedConnect(caller);
              if (onlineDevice.IsConnected)
                onlineDevice.SharedDisconnect(caller);
              // Reached when `SharedConnect` returns without throwing, whether or not
              // `IsConnected` then reports a connection.
              bFdtDialogShouldBeOpened = true;
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The error is shown only for failures during the connection check; earlier exceptions are
        // ignored silently.
        if (!bFdtDialogShouldBeOpened)
        {
          SystemInstances.MessageService.Error(ex.Message, "ErrorNoPlcAvailable", new object[0]);
        }
      }
      return bFdtDialogShouldBeOpened;
    }
    #endregion
  }
}
