/*
 * Shows a dialog that lists two kinds of CANopen configuration conflicts under a manager device
 * and lets the user correct them in place. When the form is first shown it builds one tree model
 * per table. FillAllList then runs CheckCANbusSettings to find duplicate node IDs and collects the
 * enabled PDOs whose COB-ID fails CobIDHelper.CheckPDOCobID or is shared with another enabled PDO,
 * giving each a suggested replacement. Edits in either tree, or the button that applies all
 * suggestions, write the new values into the affected device object, after which FillAllList
 * rebuilds both lists. The write goes through the device's open editor if there is one, and
 * otherwise through an object checked out for modification. DoubleNodeIdNode is the row type of
 * the node ID table; it splits an SDO channel number out of the displayed name so a save can
 * target either the device's own node ID or one slot of its SDO channel configuration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.OnlineHelp;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// checks for incompatible properties of a CANopen manager configuration
    /// </summary>
	[AssociatedOnlineHelpTopic("core.deviceeditorcanbus.editor.chm::/canopen_manager_dialog.htm")]
    public class CheckAndFixForm : Form
    {
        #region Members
        /// <summary>
        /// device object
        /// </summary>
        IDeviceObject _managerDevice;

        /// <summary>
        /// model for the double node id tree
        /// </summary>
        DoubleNodeIdSelectModel _modelDoubleNodeId = null;

        /// <summary>
        /// model for the wrong cob id tree
        /// </summary>
        WrongCobIdSelectModel _modelWrongCobId = null;
        #endregion // Members

        /// <summary>
        /// Updates the DTM-side COB-IDs of a device once its PDO parameters have been written; both
        /// save paths of SavePDOParameter call it as their last step.
        /// </summary>
        DtmCobIDResolver _dtmResolver = new DtmCobIDResolver();

        #region Designer Members
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _btClose;
        private TreeTableView _parametersTreeDoubleNodeId;
        private System.Windows.Forms.GroupBox _grpDoubleNodeId;
        private System.Windows.Forms.GroupBox _grpWrongCobId;
        private TreeTableView _parametersTreeWrongCobId;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button _btAllSuggested;
        #endregion // Designer Members

        #region Construction
        /// <summary>
        /// constructor of the CANopen manager dialog
        /// </summary>
        /// <param name="device">CANopen manager device</param>
        public CheckAndFixForm(IDeviceObject device)
        {
            // The tree models are not created here but in the Shown handler, so FillAllList must
            // not run before the form has been shown, since it clears and fills those models.
            _managerDevice = device;
            InitializeComponent();    
        }
        #endregion // Construction

        #region Members
        /// <summary>
        /// Sizes every column of both trees to its content; it is called after FillAllList so the
        /// widths fit the rows just added.
        /// </summary>
        private void AdjustColumnWidths()
        {
            for (int i = 0; i < this._parametersTreeDoubleNodeId.Columns.Count; i++)
                this._parametersTreeDoubleNodeId.AdjustColumnWidth(i, true);
            for (int i = 0; i < this._parametersTreeWrongCobId.Columns.Count; i++)
                this._parametersTreeWrongCobId.AdjustColumnWidth(i, true);
        }

        /// <summary>
        /// close form event
        /// </summary>
        /// <param name="sender">caller object</param>
        /// <param name="e">event</param>
        private void _btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// we can only read the size after resizing is over
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckAndFixForm_Shown(object sender, EventArgs e)
        {
            // Each model must be created and assigned to its view before FillAllList runs, because
            // that method clears and refills both models.
            _modelDoubleNodeId = new DoubleNodeIdSelectModel(_parametersTreeDoubleNodeId);
            this._parametersTreeDoubleNodeId.Model = _modelDoubleNodeId;
            _modelWrongCobId = new WrongCobIdSelectModel(_parametersTreeWrongCobId);
            this._parametersTreeWrongCobId.Model = _modelWrongCobId; 
            
            FillAllList();

            AdjustColumnWidths();
        }

        /// <summary>
        /// fills the tree
        /// </summary>
        private void FillAllList()
        {
            // Rebuilds both tables from the current state of _managerDevice; the edit handlers and
            // the apply-all button call it after saving, so the rows show the stored values and
            // not the edited ones.
            CheckCANbusSettings config = new CheckCANbusSettings();
            // GetConfigErrors fills config.DoubleNodeId, which is read below as a dictionary from
            // display name to a boxed uint node ID.
            config.GetConfigErrors(_managerDevice);
            List<PDO> allPdos = CobIDHelper.GetAllCobID(_managerDevice);
            _modelDoubleNodeId.RemoveAllNodes();
            _modelWrongCobId.RemoveAllNodes();

            try
            {
                // BeginUpdate and EndUpdate in try/finally stop the view from redrawing for each
                // row and make sure drawing resumes even if adding a row fails.
                _parametersTreeDoubleNodeId.BeginUpdate();
                foreach (System.Collections.DictionaryEntry entry in config.DoubleNodeId)
                {
                    try
                    {
                        // The value is unboxed as uint and then narrowed to ushort; an entry whose
                        // value is not a boxed uint, or whose key is not a string, throws inside
                        // the inner try and is skipped.
                        uint test = (uint)entry.Value;
                        _modelDoubleNodeId.AddDoubleNodeID((string)entry.Key, (ushort)test);
                    }
                    catch { }
                }
            }
            finally
            {
                _parametersTreeDoubleNodeId.EndUpdate();
            }

            // Collects conflicting PDOs under a key made of device name and PDO index text;
            // SortedList orders by key, so rows of the same device sit next to each other, which
            // the apply-all button relies on when it batches saves per device.
            SortedList sorter = new SortedList();
            for (int i = 0; i < allPdos.Count; i++)
            {
                bool containsValue = false;
                PDO actualPdo = allPdos[i];
                string key = actualPdo.stDeviceName + "_Index_16#" + actualPdo.uiPDOIndex.ToString();
                // First case: the COB-ID fails CheckPDOCobID while bit 31 is clear; in CANopen a
                // set bit 31 marks a PDO as not valid, so disabled PDOs are not reported by this
                // branch.
                if (!CobIDHelper.CheckPDOCobID(actualPdo.pdodata.uiCobID) && (actualPdo.pdodata.uiCobID & 0x80000000) == 0)
                {
                    // berechnen
                    uint calcID = CobIDHelper.CalcCobID(actualPdo.stGenericCobID);
                    // Recomputes the COB-ID from the generic expression plus the node ID and keeps
                    // the low 15 bits. For example, a generic base of 0x180 and node 5 give 0x185,
                    // which replaces the PDO's COB-ID before it is listed.
                    actualPdo.pdodata.uiCobID = (calcID + actualPdo.usNodeId) & 0x7FFF;
                    // resulting value out of range
                    if (!sorter.ContainsValue(actualPdo))
                        sorter.Add(key, actualPdo);
                }
                else
                {
                    // find same cob ID
                    for (int j = i + 1; j < allPdos.Count; j++)
                    {
                        // Only PDOs after position i are compared, so each pair is tested once; on
                        // a match the partner is added here and the current PDO after the loop.
                        PDO secondPdo = allPdos[j];
                        string secondKey = secondPdo.stDeviceName + "_Index_16#" + secondPdo.uiPDOIndex.ToString();
                        // Masking with 0xBFFFFFFF ignores bit 30, so 0x40000185 and 0x00000185
                        // count as the same COB-ID. Bit 31 is kept by the mask and must be clear
                        // on the partner, so a disabled PDO never matches.
                        if (((secondPdo.pdodata.uiCobID & 0xBFFFFFFF) == (actualPdo.pdodata.uiCobID & 0xBFFFFFFF)) && ((secondPdo.pdodata.uiCobID & 0x80000000) == 0))
                        {
                            if (!sorter.ContainsValue(secondPdo))
                                sorter.Add(secondKey, secondPdo);
                            containsValue = true;
                        }
                    }
                    // The current PDO is listed only if at least one later PDO shares its COB-ID,
                    // and only once even if it was already added as someone's partner.
                    if (containsValue && !sorter.ContainsValue(actualPdo))
                        sorter.Add(key, actualPdo);
                }
            }

            try
            {
                _parametersTreeWrongCobId.BeginUpdate();
                foreach (PDO pdo in sorter.Values)
                {
                    // The suggestion is computed with the full PDO list as context and before the
                    // row is added, so the row carries it when shown.
                    CobIDHelper.FindSuggestedCobId(pdo, allPdos);
                    _modelWrongCobId.AddWrongCobIdNodeID(pdo);
                }
            }
            finally
            {
                _parametersTreeWrongCobId.EndUpdate();
            }

            // The apply-all button is enabled only when at least one conflicting PDO is listed.
            this._btAllSuggested.Enabled = (sorter.Count > 0);
        }

        /// <summary>
        /// save pdo parameter
        /// </summary>
        /// <param name="stDeviceName">device name</param>
        /// <param name="pdolist">pdo list.</param>
        private void SavePDOParameter(string stDeviceName, List<PDO> pdolist)
        {
            // Writes a batch of PDOs that belong to the device named stDeviceName. The PDO
            // parameters are set first, then the SDOs are regenerated from them, the object is
            // stored and finally the DTM COB-IDs are updated. An exception anywhere in this
            // sequence is caught and the method returns.
            try
            {
                // collect editor style objects for CAN configuration
                bool editorIsOpen = false;
                Guid g = Guid.Empty;
                IMetaObjectStub objStub = null;
                // Devices are matched by name among the manager's direct sub-objects only; the
                // first stub whose name equals stDeviceName supplies the GUID, otherwise g stays
                // Guid.Empty.
                foreach (Guid guid in _managerDevice.MetaObject.SubObjectGuids)
                {
                    objStub = SystemInstances.ObjectMgr.GetMetaObjectStub(
                        _managerDevice.MetaObject.ProjectHandle, guid);
                    if (objStub != null && objStub.Name == stDeviceName)
                    {
                        g = objStub.ObjectGuid;
                        break;
                    }
                }

                IEditor[] allEditorObjects = SystemInstances.Engine.EditorManager.GetEditors();

                IDeviceEditorFrame designFrame = null;
                // An editor for the GUID that is not an IDeviceEditorFrame leaves editorIsOpen
                // false, so the checked-out-object path below is taken instead.
                foreach (IEditor editorObject in allEditorObjects)
                {
                    if (editorObject.ObjectGuid == g)
                    {
                        designFrame = editorObject as IDeviceEditorFrame;
                        if (designFrame == null)
                            break;
                        editorIsOpen = true;
                        break;
                    }
                }

                if (!editorIsOpen)
                {
                    if (objStub != null)
                    {
                        IMetaObject modifyObject = SystemInstances.ObjectMgr.GetObjectToModify(
                            _managerDevice.MetaObject.ProjectHandle, g);
                        if (modifyObject != null)
                        {
                            IDeviceObject toModifyObject = modifyObject.Object as IDeviceObject;
                            foreach (PDO pdo in pdolist)
                                SavePDOParameter(toModifyObject, pdo);
                            // SDOs are regenerated only after every PDO of the batch is set, so
                            // they are built from the new COB-IDs; SetObject with true then stores
                            // the checked-out object.
                            SDOHelper helpConfig = new SDOHelper(toModifyObject,false);
                            helpConfig.GenerateAndSaveSDOs();
                            SystemInstances.ObjectMgr.SetObject(modifyObject, true, null);
                            _dtmResolver.UpdateDtmCobIDs(toModifyObject, pdolist);
                        }
                    }
                }
                else //editor is open
                {
                    // With an open editor the changes go into the editor's device object and
                    // Editor.Save(true) stores them, instead of checking the object out.
                    IDeviceObject toModifyObject = designFrame.GetDeviceObject(true);
                    foreach (PDO pdo in pdolist)
                        SavePDOParameter(toModifyObject, pdo);
                    SDOHelper helpConfig = new SDOHelper(toModifyObject,false);
                    helpConfig.GenerateAndSaveSDOs();
                    designFrame.Editor.Save(true);
                    _dtmResolver.UpdateDtmCobIDs(toModifyObject, pdolist);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// save remote node id into parameters
        /// </summary>
        /// <param name="deviceToModify">device object to modify</param>
        /// <param name="usNodeId">new node id</param>
        /// <param name="bySDOChannel">sdo channel or 1 for self node id</param>
        private void SaveNodeIDParameter(IDeviceObject deviceToModify, ushort usNodeId, byte bySDOChannel)
        {
            // device might be the canopen manager and has no connectors
            IConverterFromIEC conv = SystemInstances.LanguageModelMgr.GetConverterFromIEC();
            // Chooses the target by device type. Remote and safe remote devices take the value
            // either as their own node ID (channel 1) or into one byte of the SDO channel
            // configuration array. A CANopen manager takes it as its manager node ID. Other types
            // and a missing connector leave the device unchanged.
            IConnector connectorToModify = null;

            if (deviceToModify != null)
            {
                #region remote device
                if (deviceToModify.DeviceIdentification.Type == PELTELOR.ElreVia.DeviceEditorCANbus.CANConstants.REMOTE_DEVICE ||
							deviceToModify.DeviceIdentification.Type == PELTELOR.ElreVia.DeviceEditorCANbus.CANConstants.SAFE_REMOTE_DEVICE)
                {
                    // find own connector
                    connectorToModify = CANHelper.GetRemoteDeviceConnector(deviceToModify);
                    // found?
                    if (connectorToModify == null)
                        return;

                    // Channel 1 stands for the device's own node ID, which is also the default
                    // channel of a DoubleNodeIdNode whose name carries no SDO channel.
                    if (bySDOChannel == 1)
                    {
                        if (connectorToModify.HostParameterSet.Contains(CANConstants.CAN_DEVICE_NODEID))
                            connectorToModify.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_NODEID).Value =
                                usNodeId.ToString();
                    }
                    else
                    {
                        // The configuration length parameter says how many SDO channel bytes the
                        // config string holds; if it is missing or zero, sdoArray stays null and
                        // nothing is written.
                        int sdoChannel = 0;
                        byte[] sdoArray = null;
                        if (connectorToModify.HostParameterSet.Contains(CANConstants.CAN_SDOCHANNEL_CONFIGLENGTH) &&
                            connectorToModify.HostParameterSet.Contains(CANConstants.CAN_SDOCHANNEL_CONFIG))
                        {
                            IParameter param = connectorToModify.HostParameterSet.GetParameter(CANConstants.CAN_SDOCHANNEL_CONFIGLENGTH);
                            if (param != null)
                            {
                                object res;
                                TypeClass type;
                                // The length is stored as IEC text, so it is parsed by the
                                // language model converter before being turned into an int.
                                conv.GetInteger(param.Value, out res, out type);

                                sdoChannel = Convert.ToInt32(res);
                            }

                            if (sdoChannel > 0)
                            {
                                param = connectorToModify.HostParameterSet.GetParameter(CANConstants.CAN_SDOCHANNEL_CONFIG);
                                if (param != null)
                                {
                                    sdoArray = ConvertHelper.ConvertStringToArray(param.Value, sdoChannel);
                                }
                            }
                        }

                        // Channels start at 2 in this array, so channel n uses byte n - 2: with a
                        // length of 3, channels 2 to 4 are accepted, and channel 3 writes
                        // sdoArray[1]. Only the low byte of the node ID is stored.
                        if ((sdoArray != null) && (bySDOChannel <= (sdoChannel + 1)))
                        {
                            sdoArray[bySDOChannel - 2] = (byte)(usNodeId);
                            connectorToModify.HostParameterSet.GetParameter(CANConstants.CAN_SDOCHANNEL_CONFIG).Value =
                                ConvertHelper.ConvertArrayToString(sdoArray);
                        }
                    }
                }
                #endregion // remote device

                #region canopen manager
                // A manager device takes the new ID in the manager node ID parameter of its own
                // connector.
                if (deviceToModify.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
                {
                    // find own connector
                    connectorToModify = CANHelper.GetCANManagerConnector(deviceToModify);
                    // found?
                    if (connectorToModify == null)
                        return;

                    // set new node id
                    if (connectorToModify.HostParameterSet.Contains(PELTELOR.ElreVia.DeviceEditorCANbus.CANConstants.CAN_CANMANAGERNODEID))
                        connectorToModify.HostParameterSet.GetParameter(
                            PELTELOR.ElreVia.DeviceEditorCANbus.CANConstants.CAN_CANMANAGERNODEID).Value = usNodeId.ToString();
                }
                #endregion // canopen manager
            }
        }
        /// <summary>
        /// Writes one PDO into the remote device connector's host parameters. Parameter ID
        /// uiPDOIndex * 4096 holds the PDO record, whose COB-ID sub-element gets the numeric value
        /// in hexadecimal IEC form. The ID one higher holds the generic COB-ID expression as a
        /// quoted string. Parameters that do not exist are skipped.
        /// </summary>
        private void SavePDOParameter(IDeviceObject deviceToModify, PDO pdo)
        {
            if (deviceToModify != null)
            {
                IConverterToIEC conv = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
                
                IConnector connector = CANHelper.GetRemoteDeviceConnector(deviceToModify);
                if (connector != null)
                {
                    if (connector.HostParameterSet.Count > 0)
                    {
                        // The product is computed in long; for example uiPDOIndex 0x1400 gives
                        // parameter IDs 0x1400000 for the record and 0x1400001 for the generic
                        // COB-ID.
                        long index = (long)pdo.uiPDOIndex * 4096;
                        if (connector.HostParameterSet.Contains(index + 1))
                            connector.HostParameterSet.GetParameter(index + 1).Value = "'" + pdo.stGenericCobID + "'";
                        if (connector.HostParameterSet.Contains(index))
                        {
                            IParameter p = connector.HostParameterSet.GetParameter(index);
                            if (p != null)
                            {
                                string val = conv.GetInteger (pdo.pdodata.uiCobID, 
                                    TypeClass.DWord);
                                p.SubElements[CANConstants.CAN_PARAMETER_PDO_COBID].Value = val;
                            }
                            
                        }
                    }
                }
            }
        }
                #endregion // save PDO parameter

                #region Handler
        /// <summary>
        /// after node id as double node id has been edited
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        private void _parametersTreeDoubleNodeId_AfterEditAccepted(object sender, TreeTableViewEditEventArgs e)
        {
            // Only column 1, the node ID column, triggers a save; the new ID is read back from the
            // row's DoubleNodeIdNode, whose SetValue limits it to 0x7F.
            if (e.ColumnIndex == 1)
            {
                IUndoManager undoMngr = SystemInstances.ObjectMgr.GetUndoManager(_managerDevice.MetaObject.ProjectHandle);
                try
                {
                    // All changes of this edit form one compound undo action, which the finally
                    // block closes even if saving throws.
                    undoMngr.BeginCompoundAction(this.Name);
                    DoubleNodeIdNode nodeChanged = e.Node.View.GetModelNode(e.Node) as DoubleNodeIdNode;
                    string stDeviceName = nodeChanged.DeviceName;
                    ushort usNodeId = nodeChanged.NodeID;
                    byte bySDOChannel = nodeChanged.SDOChannel;
                    bool editorIsOpen = false;

                    // find the object
                    IEditor[] allEditorObjects = SystemInstances.Engine.EditorManager.GetEditors();
                    IDeviceEditorFrame designFrame = null;

                    Guid g = Guid.Empty;

                    IMetaObjectStub objStub = null;
                    // The manager itself can be the device with the duplicate ID, so its own GUID
                    // is tried first; a sub-object with the same name found by the loop below
                    // replaces it.
                    if (_managerDevice.MetaObject.Name == stDeviceName)
                    {
                        g = _managerDevice.MetaObject.ObjectGuid;
                    }
                    foreach (Guid guid in _managerDevice.MetaObject.SubObjectGuids)
                    {
                        objStub = SystemInstances.ObjectMgr.GetMetaObjectStub(
                            _managerDevice.MetaObject.ProjectHandle, guid);
                        if (objStub != null && objStub.Name == stDeviceName)
                        {
                            g = objStub.ObjectGuid;
                            break;
                        }
                    }

                    // check for open editor window
                    foreach (IEditor editorObject in allEditorObjects)
                    {
                        if (editorObject.ObjectGuid == g)
                        {
                            designFrame = editorObject as IDeviceEditorFrame;
                            if (designFrame == null)
                                break;
                            editorIsOpen = true;
                            break;
                        }
                    }

                    // Without an open editor the device is checked out, changed and stored with
                    // SetObject(…, true, …); if that throws, an object still marked for
                    // modification is handed back with SetObject(…, false, …).
                    if (!editorIsOpen)
                    {
                        // editor is not active
                        if (objStub != null)
                        {
                            IMetaObject modifyObject = null;
                            try
                            {
                                modifyObject = SystemInstances.ObjectMgr.GetObjectToModify(
                                                _managerDevice.MetaObject.ProjectHandle, g);

                                if (modifyObject != null && modifyObject.Object is IDeviceObject)
                                {
                                    IDeviceObject toModifyObject = modifyObject.Object as IDeviceObject;
                                    SaveNodeIDParameter(toModifyObject, usNodeId, bySDOChannel);
                                    SystemInstances.ObjectMgr.SetObject(modifyObject, true, null);
                                }
                            }
                            catch
                            {
                                if (modifyObject != null)
                                {
                                    if (modifyObject.IsToModify)
                                        SystemInstances.ObjectMgr.SetObject(modifyObject, false, null);
                                }
                            }
                        }
                    }
                    else
                    {
                        // editor is active
                        IDeviceObject toModifyObject = designFrame.GetDeviceObject(true);
                        SaveNodeIDParameter(toModifyObject, usNodeId, bySDOChannel);
                        // Saving through the editor stores the change. When the manager itself was
                        // edited, _managerDevice is then replaced by the frame's current device
                        // object, so the FillAllList call below checks the updated configuration.
                        designFrame.Editor.Save(true);

                        // manager has new overview model
                        if (toModifyObject.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
                            this._managerDevice = designFrame.GetDeviceObject(false);
                    }

                }
                finally
                {
                    undoMngr.EndCompoundAction();
                }
                // The lists are rebuilt after the undo action is closed, so conflicts resolved by
                // the edit disappear and new ones show up.
                FillAllList();
            }
        }
        /// <summary>
        /// after the editor is closed with enter key od focus leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        private void _parametersTreeWrongCobId_AfterEditAccepted(object sender, TreeTableViewEditEventArgs e)
        {
            // Saves the PDO of the edited row for the device named in column 0; the PDO already
            // holds the value set by the AfterEdit handler. Any exception is caught, and the list
            // is refilled in either case.
            try
            {
                string stDevice = e.Node.CellValues[0] as string;
                WrongCobIdNode node = _parametersTreeWrongCobId.GetModelNode(e.Node) as WrongCobIdNode;
                if (node != null)
                {
                    List<PDO> liPDOs = new List<PDO>();
                    liPDOs.Add(node.NodeData);
                    SavePDOParameter(stDevice, liPDOs);
                }
            }
            catch
            {
            }
            FillAllList();
        }

        /// <summary>
        /// Checks an edit in column 3, the COB-ID column, before it is accepted. The entered text
        /// is evaluated by CalcCobID, the node ID is added when the expression was computed without
        /// it, and bits 31 and 30 of the previous COB-ID are carried over.
        /// </summary>
        private void _parametersTreeWrongCobId_AfterEdit(object sender, TreeTableViewEditEventArgs e)
        {
            // Column ID
            if (e.ColumnIndex == 3)
            {
                WrongCobIdNode node = _parametersTreeWrongCobId.GetModelNode(e.Node) as WrongCobIdNode;
                if (node != null)
                {
                    string stCobIdValue = e.Value.ToString();

                    bool bCalcWithoutNode = false;
                    uint res = CobIDHelper.CalcCobID(stCobIdValue, out bCalcWithoutNode);
                    if (bCalcWithoutNode)
                        res += node.NodeData.usNodeId;
                    // retain Bit 31 and 30 of Can ID
                    res = (res & 0x3FFFFFFF) | (node.NodeData.pdodata.uiCobID & 0xC0000000);

                    // For example, an old COB-ID of 0x80000200 and a computed 0x185 give
                    // 0x80000185. Setting e.Cancel to true rejects a value that fails
                    // CheckPDOCobID.
                    node.NodeData.pdodata.uiCobID = res;
                    if (CobIDHelper.CheckPDOCobID(res))
                        e.Cancel = false;
                    else
                        e.Cancel = true;

                }
            }
        }

        /// <summary>
        /// performs the Button event.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data.</param>
        private void _btAllSuggested_Click(object sender, EventArgs e)
        {
            // Applies every row's suggested COB-ID inside one compound undo action. Consecutive
            // rows of the same device are saved as one batch, so each run of rows regenerates and
            // stores that device's SDOs once.
            List<PDO> changePDOList = new List<PDO>();
            string stDeviceName = string.Empty;
            string stLastDeviceName = string.Empty;
            IConverterToIEC conv = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

            IUndoManager undoMngr = SystemInstances.ObjectMgr.GetUndoManager(_managerDevice.MetaObject.ProjectHandle);
            try
            {
                undoMngr.BeginCompoundAction(this.Name);
                foreach (TreeTableViewNode node in _parametersTreeWrongCobId.Nodes)
                {
                    WrongCobIdNode ndeWrongCob = _parametersTreeWrongCobId.GetModelNode(node) as WrongCobIdNode;
                    if (ndeWrongCob != null)
                    {
                        stDeviceName = node.CellValues[0] as string;

                        // uiCobID is overwritten with the suggestion in place, so the batch passed
                        // to SavePDOParameter carries the new value.
                        ndeWrongCob.NodeData.pdodata.uiCobID = ndeWrongCob.NodeData.uiSuggestedCobID;
                        // The generic COB-ID is stored as an unquoted literal of the suggested value;
                        // the quotes are added when it is written to the parameter at index +
                        // 1.
                        ndeWrongCob.NodeData.stGenericCobID = conv.GetInteger(ndeWrongCob.NodeData.uiSuggestedCobID,
                                    TypeClass.UDInt);

                        // A change of device name flushes the batch collected so far. Rows for
                        // devices A, A, B give one save of two PDOs for A, and after the loop one
                        // save of one PDO for B.
                        if ((stLastDeviceName != stDeviceName) && (changePDOList.Count > 0))
                        {
                            SavePDOParameter(stLastDeviceName, changePDOList);
                            changePDOList.Clear();
                        }

                        changePDOList.Add(ndeWrongCob.NodeData);
                        stLastDeviceName = stDeviceName;
                    }
                }

                // After the loop stDeviceName equals stLastDeviceName, so the final batch is saved
                // under its own device; with no listed rows nothing is saved.
                if (changePDOList.Count > 0)
                    SavePDOParameter(stDeviceName, changePDOList);
            }
            finally
            {
                undoMngr.EndCompoundAction();
            }
            FillAllList();
        }
                #endregion //Handler

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckAndFixForm));
            this._btClose = new System.Windows.Forms.Button();
            this._parametersTreeDoubleNodeId = new TreeTableView();
            this._grpDoubleNodeId = new System.Windows.Forms.GroupBox();
            this._grpWrongCobId = new System.Windows.Forms.GroupBox();
            this._parametersTreeWrongCobId = new TreeTableView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._btAllSuggested = new System.Windows.Forms.Button();
            this._grpDoubleNodeId.SuspendLayout();
            this._grpWrongCobId.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btClose
            // 
            resources.ApplyResources(this._btClose, "_btClose");
            this._btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btClose.Name = "_btClose";
            this._btClose.UseVisualStyleBackColor = true;
            this._btClose.Click += new System.EventHandler(this._btClose_Click);
            // 
            // _parametersTreeDoubleNodeId
            // 
            resources.ApplyResources(this._parametersTreeDoubleNodeId, "_parametersTreeDoubleNodeId");
            this._parametersTreeDoubleNodeId.BackColor = System.Drawing.SystemColors.Window;
            this._parametersTreeDoubleNodeId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._parametersTreeDoubleNodeId.DoNotShrinkColumnsAutomatically = false;
            this._parametersTreeDoubleNodeId.GridLines = true;
            this._parametersTreeDoubleNodeId.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._parametersTreeDoubleNodeId.HideSelection = false;
            this._parametersTreeDoubleNodeId.ImmediateEdit = true;
            this._parametersTreeDoubleNodeId.Indent = 20;
            this._parametersTreeDoubleNodeId.KeepColumnWidthsAdjusted = false;
            this._parametersTreeDoubleNodeId.Model = null;
            this._parametersTreeDoubleNodeId.MultiSelect = false;
            this._parametersTreeDoubleNodeId.Name = "_parametersTreeDoubleNodeId";
            this._parametersTreeDoubleNodeId.OpenEditOnDblClk = true;
            this._parametersTreeDoubleNodeId.ReadOnly = false;
            this._parametersTreeDoubleNodeId.Scrollable = true;
            this._parametersTreeDoubleNodeId.ShowLines = true;
            this._parametersTreeDoubleNodeId.ShowPlusMinus = true;
            this._parametersTreeDoubleNodeId.ShowRootLines = true;
            this._parametersTreeDoubleNodeId.AfterEditAccepted += new TreeTableViewEditEventHandler(this._parametersTreeDoubleNodeId_AfterEditAccepted);
            // 
            // _grpDoubleNodeId
            // 
            resources.ApplyResources(this._grpDoubleNodeId, "_grpDoubleNodeId");
            this._grpDoubleNodeId.Controls.Add(this._parametersTreeDoubleNodeId);
            this._grpDoubleNodeId.Name = "_grpDoubleNodeId";
            this._grpDoubleNodeId.TabStop = false;
            // 
            // _grpWrongCobId
            // 
            resources.ApplyResources(this._grpWrongCobId, "_grpWrongCobId");
            this._grpWrongCobId.Controls.Add(this._parametersTreeWrongCobId);
            this._grpWrongCobId.Name = "_grpWrongCobId";
            this._grpWrongCobId.TabStop = false;
            // 
            // _parametersTreeWrongCobId
            // 
            resources.ApplyResources(this._parametersTreeWrongCobId, "_parametersTreeWrongCobId");
            this._parametersTreeWrongCobId.BackColor = System.Drawing.SystemColors.Window;
            this._parametersTreeWrongCobId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._parametersTreeWrongCobId.DoNotShrinkColumnsAutomatically = false;
            this._parametersTreeWrongCobId.GridLines = true;
            this._parametersTreeWrongCobId.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._parametersTreeWrongCobId.HideSelection = false;
            this._parametersTreeWrongCobId.ImmediateEdit = true;
            this._parametersTreeWrongCobId.Indent = 20;
            this._parametersTreeWrongCobId.KeepColumnWidthsAdjusted = false;
            this._parametersTreeWrongCobId.Model = null;
            this._parametersTreeWrongCobId.MultiSelect = false;
            this._parametersTreeWrongCobId.Name = "_parametersTreeWrongCobId";
            this._parametersTreeWrongCobId.OpenEditOnDblClk = true;
            this._parametersTreeWrongCobId.ReadOnly = false;
            this._parametersTreeWrongCobId.Scrollable = true;
            this._parametersTreeWrongCobId.ShowLines = true;
            this._parametersTreeWrongCobId.ShowPlusMinus = true;
            this._parametersTreeWrongCobId.ShowRootLines = true;
            this._parametersTreeWrongCobId.AfterEditAccepted += new TreeTableViewEditEventHandler(this._parametersTreeWrongCobId_AfterEditAccepted);
            this._parametersTreeWrongCobId.AfterEdit += new TreeTableViewEditEventHandler(this._parametersTreeWrongCobId_AfterEdit);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._grpDoubleNodeId);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._btAllSuggested);
            this.splitContainer1.Panel2.Controls.Add(this._grpWrongCobId);
            // 
            // _btAllSuggested
            // 
            resources.ApplyResources(this._btAllSuggested, "_btAllSuggested");
            this._btAllSuggested.Name = "_btAllSuggested";
            this._btAllSuggested.UseVisualStyleBackColor = true;
            this._btAllSuggested.Click += new System.EventHandler(this._btAllSuggested_Click);
            // 
            // CheckAndFixForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._btClose);
            this.Name = "CheckAndFixForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.CheckAndFixForm_Shown);
            this._grpDoubleNodeId.ResumeLayout(false);
            this._grpWrongCobId.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion // Windows Form Designer generated code
    }
    #region DoubleNodeIdNode
    /// <summary>
    /// Row of the duplicate node ID table: column 0 shows the name as reported by the check, column
    /// 1 the editable node ID, and the parsed device name and SDO channel tell the save handler
    /// which device and which parameter to change.
    /// </summary>
    class DoubleNodeIdNode : ITreeTableNode
    {
        public string DeviceName
        {
            get { return _stDeviceName; }
        }

        public ushort NodeID
        {
            get { return _usNodeId; }
        }

        public byte SDOChannel
        {
            get { return _bySDOChannel; }
        }
        #region Members

        // value indizes
        public const int COLUMN_NAME = 0;
        public const int COLUMN_NODEID = 1;

        DoubleNodeIdSelectModel _model;

        /// <summary>
        /// children's collection.
        /// </summary>
        ArrayList _children = new ArrayList();

        /// <summary>
        /// The device name without the SDO channel suffix, used to look the device up by name;
        /// _stIdentName keeps the full text shown in the name column.
        /// </summary>
        string _stDeviceName;
        string _stIdentName;
        ushort _usNodeId;
        /// <summary>
        /// Channel 1 selects the device's own node ID; other values come from the channel number in
        /// the name.
        /// </summary>
        byte _bySDOChannel = 1;

        #endregion // Members

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="stDeviceName">name of device</param>
        /// <param name="usNodeId">short node id</param>
        public DoubleNodeIdNode(string stDeviceName, ushort usNodeId, DoubleNodeIdSelectModel model)
        {
            // Take a name "Dev (X 3)", where X is Strings.SDOChannel. Removing "X " gives "Dev
            // (3)", trimming ')' gives "Dev (3", and splitting at '(' gives "Dev " and "3". The
            // channel becomes 3 and the device name "Dev", since TrimEnd with an empty char array
            // removes trailing white space.
            if (stDeviceName.Contains(" (" + Strings.SDOChannel + " "))
            {
                string tempNodeName = stDeviceName.Replace(Strings.SDOChannel + " ", "");
                string[] stSplitter;
                string stSdoNumber;

                string tempCharacters = tempNodeName.TrimEnd(new char[] { ')' });
                stSplitter = tempCharacters.Split(new char[] { '(' });
                if (stSplitter.Length > 1)
                {
                    stSdoNumber = stSplitter[1].Trim();
                    _bySDOChannel = Convert.ToByte(stSdoNumber);

                    _stDeviceName = stSplitter[0].TrimEnd(new char[] { });
                }
            }
            else
            {
                _stDeviceName = stDeviceName;
            }

            _model = model;
            _stIdentName = stDeviceName;
            _usNodeId = usNodeId;
        }
        #endregion // Constructor

        #region ITreeTableNode Members
        /// <summary>
        /// Gets the value of the specified column for the node
        /// </summary>
        /// <param name="nColumnIndex">The integer column index of the value to get</param>
        /// <returns>Value of the specified column</returns>
        public object GetValue(int nColumnIndex)
        {
            IConverterToIEC conv = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

            // Column 0 returns the full display text and column 1 the node ID as a ushort; any
            // other index throws.
            switch (nColumnIndex)
            {
                case COLUMN_NAME:
                    return _stIdentName;
                case COLUMN_NODEID:
                    return _usNodeId;
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        /// <summary>
        /// Gets bool value indicating whether the node has any children.
        /// </summary>
        public bool HasChildren
        {
            get { return ChildCount > 0; }
        }

        /// <summary>
        /// Gets the number of child nodes.
        /// </summary>
        public int ChildCount
        {
            get { return _children.Count; }
        }


        /// <summary>
        /// Sets the value of the specified column for this node
        /// </summary>
        /// <param name="nColumnIndex">The integer column index of the value to set</param>
        /// <param name="value">The value to set</param>
        public void SetValue(int nColumnIndex, object value)
        {
            // Only the node ID column accepts a value, which must arrive as a boxed ushort. It is
            // capped at 0x7F, the highest CANopen node ID, so 200 becomes 127, and the model is
            // then told of the change so the view refreshes.
            bool changed = false;
            switch (nColumnIndex)
            {
                case COLUMN_NODEID:
                    {
                        _usNodeId = (ushort)value;
                        if (_usNodeId < 0)
                            _usNodeId = 0;
                        if (_usNodeId > 0x7F)
                            _usNodeId = 0x7F;
                        changed = true;
                    }
                    break;
                default:
                    break;
            }
            if (changed)
                _model.RaiseChanged(new TreeTableModelEventArgs(this, (int)nColumnIndex, this));
        }

        /// <summary>
        /// Returns the index of the specified child node
        /// </summary>
        /// <param name="node">The child node to search for</param>
        /// <returns>integer index of the child node</returns>
        public int GetIndex(ITreeTableNode node)
        {
            return _children.IndexOf(node);
        }

        /// <summary>
        /// swaps two children
        /// </summary>
        /// <param name="nIndex1">index 1</param>
        /// <param name="nIndex2">index 2</param>
        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }

        /// <summary>
        /// Gets the child at the specified index location
        /// </summary>
        /// <param name="nIndex">The integer index of the child to get</param>
        /// <returns>ITreeTableNode representing the child at the specified index</returns>
        public ITreeTableNode GetChild(int nIndex)
        {
            // An index at or past the end of the list returns null instead of throwing.
            if (nIndex < _children.Count)
                return (ITreeTableNode)_children[nIndex];
            else
                return null;
        }

        /// <summary>
        /// Gets bool indicating whether the specified column value is editable
        /// </summary>
        /// <param name="nColumnIndex">The integer column index to check</param>
        /// <returns>True if the specified column is editable; otherwise, false</returns>
        public bool IsEditable(int nColumnIndex)
        {
            // Only the node ID column can be edited, which is the column the AfterEditAccepted
            // handler of the form acts on.
            if (nColumnIndex == COLUMN_NODEID)
                return true;
            return false;
        }

        /// <summary>
        /// Gets the Node's parent node object.
        /// </summary>
        public ITreeTableNode Parent
        {
            // Rows report no parent, so each one is placed at the top level of the tree.
            get { return null; }
        }
        #endregion // ITreeTableNode Members
    }
    #endregion // DoubleNodeIdNode
}
