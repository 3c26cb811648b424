/*
 * Edits Profibus group settings in one of two modes, chosen by whether a slave has been set. With
 * no slave, it edits the master's eight group names and their sync and freeze flags; with a slave,
 * it edits which groups that slave belongs to. Reload runs when the form is shown, builds a
 * GroupSelectModel for the tree and fills it with ProfibusGroup objects read from the master's
 * parent connectors. GroupNode edits write straight into those objects. The save methods, called
 * by the owner after the dialog closes, read them back and store them as one parameter per group
 * on the master (bit 0 freeze, bit 1 sync), or as a membership bitmask in the slave's PRM data
 * (bit n-1 for group n).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    partial class DPMasterGroupForm : Form
    {    
        /// <summary>
        /// Reaches the slave's PRM data parameter when saving membership, and is handed on to the
        /// nested master dialog opened by the global group button.
        /// </summary>
        DPEditorPageHelper _helper;
        IDeviceObject _masterDevice;
        /// <summary>
        /// Null selects master mode. The mode is fixed when Reload builds the model, so it must be
        /// set before the form is shown.
        /// </summary>
        IDeviceObject _slaveDevice;
        /// <summary>
        /// Rebuilt on every Reload, which drops any edits not yet saved.
        /// </summary>
        GroupSelectModel _model;
        
        public DPMasterGroupForm(DPEditorPageHelper helper)
        {
            _helper = helper;
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Reload reads it on Shown. If it stays
        /// null and a slave is set, Reload looks the master up from the slave.
        /// </summary>
        public void SetMaster(IDeviceObject master)
        {
            _masterDevice = master;
        }
        
        public void SetSlave(IDeviceObject slave)
        {
            _slaveDevice = slave;
        }

        /// <summary>
        /// Rebuilds the membership byte from the tree's root nodes and writes it as decimal text
        /// into the group component of the slave's PRM data. For example, membership in groups 1
        /// and 3 gives 0b101, stored as "5". Groups that Reload hid are not in the tree, so their
        /// bits end up cleared. If the PRM parameter has no sub-elements or no group component,
        /// nothing is written and no error is raised.
        /// </summary>
        public void SaveSlaveGroupSetting()
        {
            byte value = 0; // value which is saved in PRM parameter
            
            foreach (TreeTableViewNode treeNode in _groupParameterTree.Nodes)
            {
                GroupNode groupNode = _groupParameterTree.GetModelNode(treeNode) as GroupNode;
                if (groupNode != null)
                {
                    if (groupNode.ItemData.bGroupMember == true)
                    {
                        // Group numbers run from 1 to 8, so the shift stays inside the byte: group
                        // 1 sets 0x01 and group 8 sets 0x80.
                        value |= (byte)(1 << ((int)groupNode.ItemData.uiGroupNumber - 1));
                    }
                }
            }

            IParameter prmDataPrm = _helper.GetParameter(SlaveParams.SlavePrmData.Id, true);
            if (prmDataPrm != null && ((IDataElement)prmDataPrm).HasSubElements == true)
            {
                IDataElement dataElement = _helper.GetComponent(prmDataPrm, SlavePrmDataComponents.group.Name);
                if (dataElement != null)
                {
                    dataElement.Value = value.ToString();
                }
            }
        }

        /// <summary>
        /// Loading on Shown rather than in the constructor lets SetMaster and SetSlave, which are
        /// called after construction, take effect.
        /// </summary>
        private void DPMasterGroupForm_Shown(object sender, EventArgs e)
        {
            Reload();
        }

        private void Reload()
        {
            // The second argument is true in master mode, which gives the name, sync and freeze
            // columns; false gives the name and membership columns.
            _model = new GroupSelectModel(_groupParameterTree, _slaveDevice == null);
            _groupParameterTree.Model = _model;

            if (_masterDevice == null && _slaveDevice != null)
            {
                _masterDevice = ProfibusHelper.GetMaster(_slaveDevice);
            }

            // The nested group dialog needs a master, so without one the button stays disabled and
            // the tree stays empty.
            _btGlobalGroup.Enabled = _masterDevice != null;

            if (_masterDevice != null)
            {
                // Holds eight entries per parent connector of the master, or none if it has no
                // parent connector.
                List<ProfibusGroup> list = GetMasterGroupSettings(_masterDevice);

                // add groups to tree view:
                if (_slaveDevice == null)
                {
                    // master not yet assigned to slave
                    // -> in the group form we configure the group names
                    _panelMode.Visible = false;
                    _ckbFreezeMode.Visible = false;
                    _ckbSyncMode.Visible = false;
                    _btGlobalGroup.Visible = false;
                    
                    foreach (ProfibusGroup group in list)
                    {
                        _model.AddGroupNode(group);
                    }
                }
                else
                {
                    // master already assigned to slave
                    // -> in the group form we can assign groups to a slave
                    _panelMode.Visible = true;
                    _ckbFreezeMode.Visible = true;
                    _ckbSyncMode.Visible = true;

                    // These check boxes show what the slave's device description supports. Nothing
                    // in this file reads them back when saving.
                    bool bSupportsSync, bSupportsFreeze;
                    GetSupportedModes(_slaveDevice, out bSupportsFreeze, out bSupportsSync);
                    _ckbFreezeMode.Checked = bSupportsFreeze;
                    _ckbSyncMode.Checked = bSupportsSync;
                   
                    byte byPrmDataGroup = 0;
                    // Read before the loop so that each listed group can be marked with its stored
                    // membership.
                    byPrmDataGroup = GetSlaveGroupSetting(_slaveDevice);

                    foreach (ProfibusGroup group in list)
                    {
                        // A group with freeze enabled is listed only if the slave supports freeze,
                        // and likewise for sync. For example, a sync-enabled group is hidden from
                        // a slave without sync support, and SaveSlaveGroupSetting then clears its
                        // bit.
                        if (group.bFreezeEnabled == false || bSupportsFreeze == true)
                        {
                            if (group.bSyncEnabled == false || bSupportsSync == true)
                            {
                                // Tests the group's bit in the stored byte; group 3 tests mask
                                // 0x04.
                                group.bGroupMember = ((byPrmDataGroup & (1 << ((int)group.uiGroupNumber - 1))) != 0);
                                _model.AddGroupNode(group);
                            }
                        }
                    }
                }
            }
        
            // Runs after the nodes are added so that the widths fit the loaded content.
            AdjustColumnWidth();
        }
        
        private void AdjustColumnWidth()
        {
            // call this again after new column widths have been assigned
            // that way there will be no horizontal scrollbar when the last column is expanded
            for (int i = 0; i < _groupParameterTree.Columns.Count; i++)
            {
                _groupParameterTree.AdjustColumnWidth(i, true);
            }
        }

        /// <summary>
        /// For each parent connector, produces groups 1 to 8 from the parameters GroupPrm.Id + 0 to
        /// + 7. An existing parameter supplies the name and the mode bits. A missing parameter
        /// gives the name "Gr n" and leaves both flags at the class default, true. A master with
        /// two parent connectors yields sixteen entries.
        /// </summary>
        internal static List<ProfibusGroup> GetMasterGroupSettings(IDeviceObject masterdevice)
        {
            List<ProfibusGroup> list = new List<ProfibusGroup>();

            foreach (IConnector connector in masterdevice.Connectors)
            {
                if (connector.ConnectorRole == ConnectorRole.Parent)
                {
                    for (int i = 0; i < 8; ++i)
                    {
                        ProfibusGroup item = new ProfibusGroup();
                        item.uiGroupNumber = (uint)i + 1;
                        if (connector.HostParameterSet.Contains(MasterParams.GroupPrm.Id + i))
                        {
                            IParameter parameter = connector.HostParameterSet.GetParameter(MasterParams.GroupPrm.Id + i);
                            if (parameter != null)
                            {
                                byte temp;
                                // If the value does not parse, temp stays 0, so both flags read as
                                // false, unlike the all-true defaults used for a missing
                                // parameter.
                                Byte.TryParse(parameter.Value, out temp);

                                item.stGroupName = parameter.VisibleName;
                                // Bit 0 is freeze and bit 1 is sync: "3" enables both, "2" enables
                                // sync only and "1" enables freeze only.
                                item.bFreezeEnabled = (temp & 0x01) == 0 ? false : true;
                                item.bSyncEnabled = (temp & 0x02) == 0 ? false : true;
                            }
                        }
                        else
                        {
                            item.stGroupName = "Gr " + item.uiGroupNumber.ToString();
                        }

                        list.Add(item);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Collects the ProfibusGroup objects behind the tree's root nodes, which hold the edits
        /// the user made, and writes them to the given master. A null master writes nothing.
        /// </summary>
        public void SaveMasterGroupSettings(IDeviceObject masterdevice)
        {
            if (masterdevice != null)
            {
                List<ProfibusGroup> list = new List<ProfibusGroup>();

                foreach (TreeTableViewNode treeNode in _groupParameterTree.Nodes)
                {
                    GroupNode groupNode = _groupParameterTree.GetModelNode(treeNode) as GroupNode;
                    if (groupNode != null)
                    {
                        list.Add(groupNode.ItemData);
                    }
                }

                SaveMasterGroupSettings(masterdevice, list);
            }        
        }

        /// <summary>
        /// For each parent connector, ensures that parameter GroupPrm.Id + (number - 1) exists
        /// under the group's current name, then stores the mode bits in it. Groups edited in the
        /// tree are written; parameters of other groups are left untouched.
        /// </summary>
        private void SaveMasterGroupSettings(IDeviceObject masterdevice, List<ProfibusGroup> globalgroup)
        {
            foreach (IConnector connector in masterdevice.Connectors)
            {
                if (connector.ConnectorRole == ConnectorRole.Parent)
                {
                    foreach (ProfibusGroup group in globalgroup)
                    {
                        IParameter parameter = null;
                        uint index = group.uiGroupNumber - 1;
                        if (connector.HostParameterSet.Contains(MasterParams.GroupPrm.Id + index))
                        {
                            parameter = connector.HostParameterSet.GetParameter(MasterParams.GroupPrm.Id + index);
                            
                            if (parameter.VisibleName != group.stGroupName)
                            {
                                // change of name
                                // delete and recreate parameter to prevent renaming issues (e.g DPInit data format is directly derived from HostParameterSet)
                                
                                connector.HostParameterSet.RemoveParameter(MasterParams.GroupPrm.Id + index);
                                parameter = null;
                            }
                        }

                        // Null here means the parameter was missing or was just removed because
                        // the name changed. It is recreated with the group name as its visible
                        // name.
                        if (parameter == null)
                        {
                            parameter = connector.HostParameterSet.AddParameter(MasterParams.GroupPrm.Id + index,
                                                                                  group.stGroupName,
                                                                                  AccessRight.None,
                                                                                  AccessRight.None,
                                                                                  ChannelType.None,
                                                                                  MasterParams.GroupPrm.Type
                                                                                  );
                            // Only parameters that implement IParameter5 get SetDownload(false);
                            // others are used as returned.
                            if (parameter != null && parameter is IParameter5)
                            {
                                ((IParameter5)parameter).SetDownload(false);
                            }
                        }

                        if (parameter != null)
                        {
                            // Uses the same encoding that GetMasterGroupSettings decodes: freeze
                            // plus sync gives 3, stored as "3".
                            byte temp = 0;
                            if (group.bFreezeEnabled)
                            {
                                temp |= 0x01;
                            }
                            if (group.bSyncEnabled)
                            {
                                temp |= 0x02;
                            }

                            parameter.Value = ((int)temp).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the membership byte from the group component of the first connector's PRM data
        /// parameter that has one. Returns 0 if no connector has it, and also 0 if the found value
        /// does not parse, because TryParse sets its out value to 0 on failure and the method
        /// returns right after the first hit.
        /// </summary>
        internal static byte GetSlaveGroupSetting(IDeviceObject device)
        {
            byte value = 0;

            foreach (IConnector connector in device.Connectors)
            {
                if (connector.HostParameterSet.Contains(SlaveParams.SlavePrmData.Id))
                {
                    IParameter parameter = connector.HostParameterSet.GetParameter(SlaveParams.SlavePrmData.Id);
                    if (parameter != null &&
                        ((IDataElement)parameter).HasSubElements == true &&
                        ((IDataElement)parameter).SubElements.Contains(SlavePrmDataComponents.group.Name))
                    {
                        IDataElement dataElement = ((IDataElement)parameter).SubElements[SlavePrmDataComponents.group.Name];
                        if(dataElement != null)
                        {
                            byte.TryParse(dataElement.Value, out value);
                            return value;
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Reports the freeze and sync support declared in the device's common DP description file,
        /// which is parsed as a GsdFile. Both stay false if the file reference is missing or cannot
        /// be opened, in which case the exception text is shown as information. They also stay
        /// false if parsing throws, which is swallowed.
        /// </summary>
        internal static void GetSupportedModes(IDeviceObject device, out bool bFreezeModeSupported, out bool bSyncModeSupported)
        {
            bFreezeModeSupported = false;
            bSyncModeSupported = false;

            IRepositoryFileReference commonFile = device.DeviceInfo.AdditionalFiles[GsdDeviceDescriptionConverter.FILEKEY_COMMON_DP];
            if(commonFile != null)
            {
                ErrorLog errorLog = new ErrorLog();
                System.IO.Stream stream = null;
                try
                {
                    stream = commonFile.OpenFileStream();
                }
                catch(Exception e)
                {
                    SystemInstances.Engine.MessageService.Information(e.Message);
                }
                
                if(stream != null)
                {
                    try
                    {
                        string filePath = commonFile.Name;
                        // The GsdFile gets the real file path when the stream is a FileStream, and
                        // the reference name otherwise.
                        if (stream is System.IO.FileStream)
                        {
                            filePath = (stream as System.IO.FileStream).Name;
                        }
                        
                        GsdFile gsdFile = new GsdFile(stream, filePath, errorLog);
                        gsdFile.Import();
                        bFreezeModeSupported = gsdFile.IsFreezeModeSupported;
                        bSyncModeSupported = gsdFile.IsSyncModeSupported;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// In master mode, cancels an edit of the sync or freeze column when any child device that
        /// is a member of the edited group does not support that mode, and lists those children in
        /// an error message. The check runs before the new value is known, so it applies in both
        /// directions. In slave mode, any edit disables the global group button. That button's
        /// handler ends in Reload, which rebuilds the tree from the stored settings and would
        /// replace unsaved membership edits.
        /// </summary>
        private void _groupParameterTree_BeforeEdit(object sender, TreeTableViewEditEventArgs e)
        {
            byte byGroupNum = 0;

            TreeTableViewNode node = e.Node;
            GroupNode groupNode = _groupParameterTree.GetModelNode(node) as GroupNode;
            if (groupNode != null)
            {
                // Zero-based, matching the bit position in the membership byte. If the node is not
                // a GroupNode, it stays 0, so group 1 is checked.
                byGroupNum = (byte)(groupNode.ItemData.uiGroupNumber - 1);
            }

            if (_slaveDevice == null)
            {
                // user wants to edit the master group mode
                // -> we need to check if a slave of this group does not support the mode
                //    and if yes, disallow the change

                string slaveList = string.Empty;
                // Child devices are found as the sub-objects of the master's meta object and read
                // through the object manager.
                IMetaObject deviceRoot = _masterDevice.MetaObject;
                if (deviceRoot != null)
                {
                    int prjHandle = deviceRoot.ProjectHandle;
                    foreach (Guid childGuid in deviceRoot.SubObjectGuids)
                    {
                        IMetaObject childMeta = SystemInstances.ObjectMgr.GetObjectToRead(prjHandle, childGuid);
                        if (childMeta != null && childMeta.Object is IDeviceObject)
                        {
                            IDeviceObject slave = childMeta.Object as IDeviceObject;
                            byte byPrmDataGroup = GetSlaveGroupSetting(slave);
                            // Only children that are members of this group matter, for example bit
                            // 0x04 for group 3.
                            if ((byPrmDataGroup & (1 << byGroupNum)) != 0)
                            {
                                bool bSupportsSync, bSupportsFreeze;
                                GetSupportedModes(slave, out bSupportsFreeze, out bSupportsSync);
                                // Edits of the name column match neither mode check, so slaveList
                                // stays empty and the edit is allowed.
                                if ((_model.MapColumn(e.ColumnIndex) == GroupSelectModel.COLUMN_FREEZEMODE) && (bSupportsFreeze == false))
                                {
                                    if (slaveList != string.Empty)
                                    {
                                        slaveList += ", ";
                                    }
                                
                                    slaveList += childMeta.Name;
                                }

                                if ((_model.MapColumn(e.ColumnIndex) == GroupSelectModel.COLUMN_SYNCMODE) && (bSupportsSync == false))
                                {
                                    if (slaveList != string.Empty)
                                    {
                                        slaveList += ", ";
                                    }
                                    
                                    slaveList += childMeta.Name;
                                }
                            }
                        }
                    }
                }
                    
                if (slaveList != string.Empty)
                {
                    string errorMsg = string.Empty;
                    // Any column other than sync reaching this point must be freeze, because only
                    // those two columns can add names.
                    if(_model.MapColumn(e.ColumnIndex) == GroupSelectModel.COLUMN_SYNCMODE)
                    {
                        errorMsg = string.Format(Strings.Error_Sync_Mode, slaveList);
                    }
                    else
                    {
                        errorMsg = string.Format(Strings.Error_Freeze_Mode, slaveList);
                    }
                    
                    SystemInstances.Engine.MessageService.Error(errorMsg);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            else
            {
                _btGlobalGroup.Enabled = false;
            }
        }

        /// <summary>
        /// Opens a second instance of this form in master mode for the same master. On OK, it saves
        /// that dialog's group settings into a modifiable copy of the master, commits the copy and
        /// reloads this form so that the filtered group list reflects the new modes. Reload also
        /// resets the membership check boxes to the stored PRM data.
        /// </summary>
        private void _btGlobalGroup_Click(object sender, EventArgs e)
        {
            if (_masterDevice != null)
            {
                DPMasterGroupForm form = new DPMasterGroupForm(_helper);
                form.SetMaster(_masterDevice);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    IMetaObject metaObject = null;
                    try
                    {
                        // Save errors are reported, and the finally block still commits the copy
                        // if it is in modify state.
                        metaObject = SystemInstances.ObjectMgr.GetObjectToModify(_masterDevice.MetaObject);
                        if (metaObject != null && metaObject.Object is IDeviceObject)
                        {
                            IDeviceObject dev = metaObject.Object as IDeviceObject;
                            if (dev != null)
                            {
                                form.SaveMasterGroupSettings(dev);
                            }
                        }
                    }
                    catch (System.Exception e2)
                    {
                        SystemInstances.Engine.MessageService.Error("Error saving data: " + e2.Message);
                    }
                    finally
                    {
                        if (metaObject != null && metaObject.IsToModify)
                        {
                            SystemInstances.ObjectMgr.SetObject(metaObject, true, null);
                            // The committed object replaces the cached master so that the
                            // following Reload reads the new group parameters.
                            _masterDevice = metaObject.Object as IDeviceObject;
                        }
                    }

                    // Runs after any OK, including after a failed save.
                    Reload();
                }
            }
        }
    }

    /// <summary>
    /// Supplies the tree's columns for the chosen mode. _columnMap translates a view column index
    /// into one of the logical COLUMN constants, so GroupNode and the edit check work with either
    /// layout. In slave mode, for example, view column 1 maps to COLUMN_GROUPMEMBERSHIP (3), and in
    /// master mode it maps to COLUMN_SYNCMODE (1).
    /// </summary>
    class GroupSelectModel : AbstractTreeTableModel
    {
        // sorted by column appearance left to right
        public const int COLUMN_GROUPNAME = 0;
        public const int COLUMN_SYNCMODE = 1;
        public const int COLUMN_FREEZEMODE = 2;
        public const int COLUMN_GROUPMEMBERSHIP = 3;
        
        public TreeTableView View { get {return _view;} }
        /// <summary>
        /// Indexes the map directly, so an index beyond the added columns throws from ArrayList.
        /// </summary>
        public int MapColumn(int nColumnIndex)
        {
            return (int)_columnMap[nColumnIndex];
        }

        private TreeTableView _view;
        private ArrayList _columnMap = new ArrayList();

        public GroupSelectModel(TreeTableView view, bool bMaster)
        {
            _view = view;

            if(bMaster)
            {
                UnderlyingModel.AddColumn(Strings.Group_TreetableColumn_GroupName, 
                                          HorizontalAlignment.Left,
                                          LabelTreeTableViewRenderer.NormalString,
                                          TextBoxTreeTableViewEditor.TextBox,
                                          true
                                          );
                _columnMap.Add(COLUMN_GROUPNAME);

                UnderlyingModel.AddColumn(Strings.Group_TreetableColumn_SyncMode,
                                          HorizontalAlignment.Center,
                                          CheckBoxTreeTableViewRenderer.CheckBox,
                                          CheckBoxTreeTableViewEditor.CheckBox,
                                          true
                                          );
                _columnMap.Add(COLUMN_SYNCMODE);

                UnderlyingModel.AddColumn(Strings.Group_TreetableColumn_FreezeMode,
                                          HorizontalAlignment.Center,
                                          CheckBoxTreeTableViewRenderer.CheckBox,
                                          CheckBoxTreeTableViewEditor.CheckBox,
                                          true
                                          );
                _columnMap.Add(COLUMN_FREEZEMODE);
            }
            else
            {
                // The first column in slave mode still shows the group name, so it maps to
                // COLUMN_GROUPNAME.
                UnderlyingModel.AddColumn(Strings.Group_TreetableColumn_GroupMembership,
                                          HorizontalAlignment.Left,
                                          LabelTreeTableViewRenderer.NormalString,
                                          TextBoxTreeTableViewEditor.TextBox,
                                          false
                                          );
                _columnMap.Add(COLUMN_GROUPNAME);

                UnderlyingModel.AddColumn(Strings.Group_TreetableColumn_GroupEnabled,
                                          HorizontalAlignment.Left,
                                          CheckBoxTreeTableViewRenderer.CheckBox,
                                          CheckBoxTreeTableViewEditor.CheckBox,
                                          true
                                          );
                _columnMap.Add(COLUMN_GROUPMEMBERSHIP);
            }
        }

        /// <summary>
        /// Adds the group as a root node between BeginUpdate and EndUpdate. The finally block keeps
        /// the view from staying in update mode if adding throws. The node keeps a reference to the
        /// item, so edits change the item itself.
        /// </summary>
        public GroupNode AddGroupNode(ProfibusGroup item)
        {
            GroupNode node = null;
            try
            {
                _view.BeginUpdate();
                node = new GroupNode(item, this, null);
                UnderlyingModel.AddRootNode(node);
            }
            finally
            {
                _view.EndUpdate();
            }
            
            return node;
        }
    }

    /// <summary>
    /// Flat tree node that wraps one ProfibusGroup. SetValue writes into that shared object, which
    /// is how the form's save methods see the user's edits through ItemData.
    /// </summary>
    class GroupNode : ITreeTableNode
    {
        private ProfibusGroup _node;
        private GroupSelectModel _model;
        private GroupNode _root;
        private GroupNode _parent;
        private ArrayList _children = new ArrayList();

        public ProfibusGroup ItemData { get { return _node; } }

        public GroupNode(ProfibusGroup item, GroupSelectModel model, GroupNode parent)
        {
            if (parent == null)
            {
                _root = this;
            }
            else
            {
                // Registers the node with its parent; the form only creates root nodes, so
                // children stay empty there.
                parent._children.Add(this);
            }
            
            _node = item;
            _model = model;
            _parent = parent;
        }

        #region ITreeTableNode Members
        /// <summary>
        /// Returns the group name as a string, and the two mode flags and the membership flag as
        /// bools, depending on the logical column that the model maps the view index to.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.PrefixedWithClass);

            switch (_model.MapColumn(nColumnIndex))
            {
                case GroupSelectModel.COLUMN_GROUPNAME:
                    {
                        return _node.stGroupName;
                    }
                case GroupSelectModel.COLUMN_FREEZEMODE:
                    {
                        return _node.bFreezeEnabled;
                    }
                case GroupSelectModel.COLUMN_SYNCMODE:
                    {
                        return _node.bSyncEnabled;
                    }
                case GroupSelectModel.COLUMN_GROUPMEMBERSHIP:
                    {
                        return _node.bGroupMember;
                    }
            }

            throw new ArgumentOutOfRangeException("nColumnIndex");
        }

        public bool HasChildren
        {
            get { return ChildCount > 0; }
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        /// <summary>
        /// Casts the incoming value to string or bool according to the logical column, so a value
        /// of the wrong type throws InvalidCastException. The change event then lets the view
        /// refresh the cell.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            bool bNotify = false;
            switch (_model.MapColumn(nColumnIndex))
            {
                case GroupSelectModel.COLUMN_GROUPNAME:
                    {
                        _node.stGroupName = (string)value;
                        bNotify = true;
                        break;
                    }
                case GroupSelectModel.COLUMN_FREEZEMODE:
                    {
                        _node.bFreezeEnabled = (bool)value;
                        bNotify = true;
                        break;
                    }
                case GroupSelectModel.COLUMN_SYNCMODE:
                    {
                        _node.bSyncEnabled = (bool)value;
                        bNotify = true;
                        break;
                    }
                case GroupSelectModel.COLUMN_GROUPMEMBERSHIP:
                    {
                        _node.bGroupMember = (bool)value;
                        bNotify = true;
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException("nColumnIndex");
                    }
            }

            if (bNotify)
            {
                _model.RaiseChanged(new TreeTableModelEventArgs(this, nColumnIndex, this));
            }
        }

        public int GetIndex(ITreeTableNode node)
        {
            return _children.IndexOf(node);
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {

        }

        /// <summary>
        /// Returns null for an index past the end; a negative index reaches ArrayList and throws.
        /// </summary>
        public ITreeTableNode GetChild(int nIndex)
        {
            if (nIndex < _children.Count)
            {
                return (ITreeTableNode)_children[nIndex];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Every cell reports editable. Limits come from the BeforeEdit handler and the column
        /// editors.
        /// </summary>
        public bool IsEditable(int nColumnIndex)
        {
            return true;
        }

        public ITreeTableNode Parent { get { return null; } }

        #endregion
    }

    /// <summary>
    /// Plain data for one group. uiGroupNumber runs from 1 to 8 and sets both the parameter offset
    /// and the bit position. Sync and freeze default to true when no master parameter exists, and
    /// bGroupMember is only filled in slave mode.
    /// </summary>
    public class ProfibusGroup
    {
        public string stGroupName;
        public uint uiGroupNumber;
        public bool bGroupMember;
        public bool bSyncEnabled = true;
        public bool bFreezeEnabled = true;
    }
}
