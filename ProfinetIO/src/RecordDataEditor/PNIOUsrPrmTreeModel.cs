/*
 * Supplies the tree-table model that shows a submodule's user parameter records. Its columns are
 * chosen by configuration, and it holds one root group node per unmapped record, with parameter
 * and menu child nodes built from the record's GSDML description. DisplayRecordData clears the
 * previous tree and both node lookup lists before rebuilding them, so lookups, defaults and value
 * updates act on the current tree. The total length of matched records is published through
 * DataLength with a PropertyChanged notification, which EnableEvents can suppress. Loading and
 * saving go through Controller, which must be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.GSDML;
using PELTELOR.ElreVia.Controls.Controls;
using System.Windows.Forms;
using PELTELOR.ElreVia.ProfinetIO.ConfigControls;
using PELTELOR.ElreVia.ProfinetIO.Import;
using PELTELOR.ElreVia.ProfinetIO.Parameters;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.DeviceObject.Parameters;
using System.ComponentModel;

namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor
{
    /// <summary>
	///   The model for the treetable showing the user parameters.
	/// </summary>
    class PNIOUsrPrmTreeModel : AbstractTreeTableModel, IParameterDataModel, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Target of LoadData and SaveData; nothing here assigns it, so it has to be set through
        /// Controller before either call.
        /// </summary>
        UserParameterController controller;
        internal UserParameterController Controller
        {
            get { return controller; }
            set { controller = value; }
        }
        /// <summary>
        /// Backing field of DataLength, holding the sum of record lengths from the last
        /// DisplayRecordData call.
        /// </summary>
        private  uint _dataLength = 0;

        

        #endregion

        #region Constructors

        public PNIOUsrPrmTreeModel()
            : base()
        {
            // Columns are built once on construction; CreateColumns can rebuild them later because
            // it removes existing columns first.
            CreateColumns();
        }

        
        #endregion

        #region Methods

        #region ITreeTableModel Interface

        internal void CreateColumns()
        {
            // Existing columns are removed from the last index down, so removing one does not
            // shift the indices still to be removed.
            int columnCount = this.UnderlyingModel.ColumnCount;
            for(int i = columnCount-1; i >=0 ; i--)
                    this.UnderlyingModel.RemoveColumn(i);

            // Each column is added only if enabled in ColumnConfig, in a fixed order, so column
            // positions depend on which columns are enabled.
            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.NAME))
            {
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_ParameterColumn,
                HorizontalAlignment.Left,
                TooltipTreeTableViewRenderer.GetInstance(),
                TextBoxTreeTableViewEditor.TextBox, false);
            }

            // The value column is the only editable one (last argument true) and takes input
            // through DataRefCellEditor.
            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.VALUE))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_ValueColumn,
                HorizontalAlignment.Left,
                TooltipTreeTableViewRenderer.GetInstance(),
                new DataRefCellEditor(),
                true);

            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.DATATYPE))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_DataTypeColumn,
                HorizontalAlignment.Left,
                TooltipTreeTableViewRenderer.GetInstance(),
                TextBoxTreeTableViewEditor.TextBox,
                false);

            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.INDEX))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_IndexColumn,
                HorizontalAlignment.Left,
                LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);

            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.BYTEOFFSET))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_ByteOffsetColumn,
                HorizontalAlignment.Left,
                LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);

            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.BITOFFSET))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_BitOffsetColumn,
                HorizontalAlignment.Left,
                LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);

            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.BITLENGTH))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_BitLengthColumn,
                HorizontalAlignment.Left,
                LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);

            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.DEFAULT))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_DefaultValueColumn,
                HorizontalAlignment.Left,
                LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);

            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.ALLOWEDVALUE))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_ValueRangeColumn,
                    HorizontalAlignment.Left,
                    TooltipTreeTableViewRenderer.GetInstance(),
                    TextBoxTreeTableViewEditor.TextBox,
                    false);

            if (ColumnConfig.GetEnabledState(ColumnConfig.Key.DESCRIPTION))
                this.UnderlyingModel.AddColumn(Strings.PNIOSlaveUsrPrm_DescriptionColumn,
                    HorizontalAlignment.Left,
                    TooltipTreeTableViewRenderer.GetInstance(),
                    TextBoxTreeTableViewEditor.TextBox,
                    false);            
        }


        public bool Symbolic
        {
            get { return _symbolic; }
            set { _symbolic = value; }
            
        } bool _symbolic=true;

        public uint DataLength
        {
            get {return _dataLength; }
            // The private setter raises PropertyChanged for DataLength on every assignment, even
            // when the value is unchanged, unless EnableEvents is false.
            private set
            {
                {
                    _dataLength = value;
                    NotifyPropertyChanged("DataLength");
                }
                
            }
        }


        /// <summary>
        /// Raises a structure-changed event for the first root node so listeners treat the tree as
        /// changed; with no root nodes nothing is raised.
        /// </summary>
        public void Invalidate()
        {
            // the model structure really changed
            if(this.UnderlyingModel.Sentinel.ChildCount > 0)
            {
                ITreeTableNode node = this.UnderlyingModel.Sentinel.GetChild(0);
                // The node's parent may be null, in which case its position is looked up in the
                // sentinel instead.
                int index = node.Parent != null ? node.Parent.GetIndex(node) : this.UnderlyingModel.Sentinel.GetIndex(node);
                RaiseStructureChanged(new TreeTableModelEventArgs(null, index, node));

            } 
        }
        #endregion

        /// <summary>
        /// Flat lookup lists of all parameter and group nodes built by the last DisplayRecordData;
        /// GetUsrPrmNode, GetUsrPrmGroupNode, SetDefaults and UpdateValues walk them.
        /// </summary>
        private List<UsrPrmNode> userPrmNodes = new List<UsrPrmNode>();
        private List<UsrPrmGroupNode> userPrmGroupNodes = new List<UsrPrmGroupNode>();
        
        /// <summary>
        /// Rebuilds the tree for several submodules. Each description submodule is paired with the
        /// configured submodule of the same subslot number, and each of its records with the
        /// configured record of the same index; unmatched submodules or records are skipped.
        /// </summary>
        internal void DisplayRecordData(ISO15745Profile gsd, List<Submodule> submodules, List<GsdSubmodule> gsdSubmodules)
        {
            userPrmNodes.Clear();
            userPrmGroupNodes.Clear();
            this.UnderlyingModel.ClearRootNodes();

            uint dataLength = 0;
            foreach (GsdSubmodule gsdSubmodule in gsdSubmodules)
            {
                // Find returns the first match, so duplicate subslot numbers pair only with the
                // first configured submodule.
                Submodule submodule = submodules.Find(
                    delegate(Submodule match)
                    {
                        return match.subslotNumber == gsdSubmodule.subslotNumber;
                    });
                if (submodule != null)
                {
                    foreach(GsdRecordData gsdRecordData in gsdSubmodule.recordData)
                    {
                        RecordData recordData = submodule.recordData.Find(
                            delegate(RecordData match)
                          {
                              return match.index == gsdRecordData.index;
                          });
                        if (recordData != null)
                        {
                            // The length counts every matched record, including logically mapped
                            // ones that get no node; for example, records of 10 and 4 bytes with
                            // the second mapped logically give DataLength 14 and one root node.
                            dataLength += gsdRecordData.length;
                            if (!recordData.isMappedLogical)
                            {
                                UsrPrmGroupNode node = CreateRecordDataNode(gsd, submodule, recordData, gsdRecordData);
                                if (node != null)
                                {
                                    this.UnderlyingModel.AddRootNode(node);
                                    userPrmGroupNodes.Add(node);
                                }                            
                            }
                            
                        }

                    }
                }
            }

            this.DataLength = dataLength;

        }

        /// <summary>
        /// Single-submodule form of the rebuild, with the same pairing by record index and the same
        /// length sum, but without the subslot lookup.
        /// </summary>
        internal void DisplayRecordData(ISO15745Profile gsd, Submodule submodule, GsdSubmodule gsdSubmodule)
        {
            userPrmNodes.Clear();
            userPrmGroupNodes.Clear();
            this.UnderlyingModel.ClearRootNodes();

            uint dataLength = 0;
            foreach (GsdRecordData gsdRecordData in gsdSubmodule.recordData)
            {
                RecordData recordData = submodule.recordData.Find(
                delegate(RecordData match)
                {
                    return match.index == gsdRecordData.index;
                });

                if (recordData != null)
                {
                    dataLength += gsdRecordData.length;

                    if (!recordData.isMappedLogical)
                    {
                        UsrPrmGroupNode node = CreateRecordDataNode(gsd, submodule, recordData, gsdRecordData);
                        if (node != null)
                        {
                            userPrmGroupNodes.Add(node);
                            this.UnderlyingModel.AddRootNode(node);
                        }
                    }
                }
            }

            this.DataLength = dataLength;

        }

        /// <summary>
        /// Builds the group node for one record and returns null when the description yields no ref
        /// items, in which case the caller adds no root.
        /// </summary>
        private UsrPrmGroupNode CreateRecordDataNode(
            ISO15745Profile gsd,
            Submodule submodule,
            RecordData recordData,
            GsdRecordData gsdRecordData)
        {

            ParameterRecordDataT recordDataXml = gsdRecordData.recordDataItem;

            List<RecordDataRefT> recordDataRefs = RecordDataFactory.GetRefItems(recordDataXml);
            if (recordDataRefs != null)
            {
                // With a menu list, the tree follows the menus starting from the first menu item;
                // otherwise every visible ref item becomes a direct child, in description order.
                if (recordDataXml.MenuList != null && recordDataXml.MenuList.Length!=0)
                {
                    UsrPrmGroupNode recordNode = new UsrPrmGroupNode(this, this.Sentinel, gsd, submodule, recordData, gsdRecordData);
                    // These lists are shared across the recursion so each parameter and each
                    // submenu is added at most once, which also stops menu reference cycles.
                    List<String> processedRecordDataRefs = new List<string>();
                    List<String> processedMenuItems = new List<string>();
                    MenuItemT menuItem = recordDataXml.MenuList[0];
                    CreateSubMenuNodes(gsd, submodule, recordData, recordDataXml, recordNode, menuItem, processedRecordDataRefs, processedMenuItems);
                    
                    return recordNode;    
                }
                else
                {
                	UsrPrmGroupNode recordNode = new UsrPrmGroupNode(this, this.Sentinel, gsd, submodule, recordData, gsdRecordData);

                    byte[] data = new byte[recordDataXml.Length];
                    foreach (RecordDataRefT recordDataRef in recordDataRefs)
                    {
                        // Hidden refs get no node, so GetUsrPrmNode cannot find them and
                        // UpdateValues does not visit them.
                        if (recordDataRef.Visible)                    
                        {
                            UsrPrmNode paramNode = new UsrPrmNode(this, recordNode, gsd, submodule, recordData, recordDataRef);
                            recordNode.AddChild(paramNode);
                            userPrmNodes.Add(paramNode);
                        }
                    }

                    return recordNode;
                }

                
            }

 			return null;
        }

        /// <summary>
        /// Recursively adds children for one menu item. Parameter refs become UsrPrmNode children,
        /// resolved by ID against the record's ref items, and menu refs become MenuNode children
        /// filled by a recursive call. Targets already in the processed lists are skipped, and
        /// targets with no matching ID are ignored.
        /// </summary>
        private void CreateSubMenuNodes(
            ISO15745Profile gsd,
            Submodule submodule,
            RecordData recordData,
            ParameterRecordDataT recordDataXml,
            RecordDataNode parentNode,
            MenuItemT menuItem,
            List<string> processedRecordDataRefs,
            List<string> processesMenuItems)
        {
            foreach (Object item in menuItem.Items)
            {
                if (item is ParameterRefT)
                {
                    ParameterRefT paramRefItem = item as ParameterRefT;
                    if (!processedRecordDataRefs.Contains(paramRefItem.ParameterTarget))
                    {
                        // Ref items are fetched again for each parameter reference, and the break
                        // stops at the first ref with a matching ID.
                        List<RecordDataRefT> recordDataRefs = RecordDataFactory.GetRefItems(recordDataXml);
                        foreach (RecordDataRefT recordDataRef in recordDataRefs)
                        {
                            if (recordDataRef.ID == paramRefItem.ParameterTarget)
                            {
                                // A target is marked processed only once it is found, so an
                                // unresolved target is searched again if it is referenced later.
                                processedRecordDataRefs.Add(recordDataRef.ID);
                                UsrPrmNode paramNode = new UsrPrmNode(this, parentNode, gsd, submodule, recordData, recordDataRef);
                                parentNode.AddChild(paramNode);
                                userPrmNodes.Add(paramNode);
                                break;
                            }
                        }
                    }
                }
                else if (item is MenuRefT)
                {
                    MenuRefT menuRefItem = item as MenuRefT;
                    if (!processesMenuItems.Contains(menuRefItem.MenuTarget))
                    {
                        foreach (MenuItemT menuSubItem in recordDataXml.MenuList)
                        {
                            if (menuSubItem.ID == menuRefItem.MenuTarget)
                            {
                                // Marking the menu before the recursive call keeps a menu that
                                // refers back to itself or to an ancestor from being expanded
                                // again.
                                processesMenuItems.Add(menuRefItem.MenuTarget);
                                MenuNode nodeSubMenuItem = new MenuNode(this, parentNode, gsd, submodule, recordData, menuSubItem);
                                CreateSubMenuNodes(gsd, submodule, recordData, recordDataXml, nodeSubMenuItem, menuSubItem, processedRecordDataRefs, processesMenuItems);
                                // The submenu node is attached only after its own children have
                                // been built.
                                parentNode.AddChild(nodeSubMenuItem);
                                break;
                            }
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Finds a parameter node by position: the first node whose ref has the same byte and bit
        /// offsets as the given ref, or null if there is none; IDs are not compared.
        /// </summary>
        internal UsrPrmNode GetUsrPrmNode(RecordDataRefT selectedRecord)
        {
            foreach (UsrPrmNode userPrmNode in userPrmNodes)
            {
                if (userPrmNode.RecordDataRef != null &&
                    userPrmNode.RecordDataRef.ByteOffset == selectedRecord.ByteOffset &&
                    userPrmNode.RecordDataRef.BitOffset == selectedRecord.BitOffset)
                {
                    return userPrmNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the first group node whose record has the same index as the given record, or
        /// returns null.
        /// </summary>
        internal UsrPrmGroupNode GetUsrPrmGroupNode(PELTELOR.ElreVia.ProfinetIO.Data.RecordData recordData)
        {
            foreach (UsrPrmGroupNode userPrmNode in userPrmGroupNodes)
            {
                if (userPrmNode.RecordData != null &&
                    userPrmNode.RecordData.index == recordData.index)
                {
                    return userPrmNode;
                }
            }
            return null;
        }

        public void LoadData(IConnector con)
        {
            this.Controller.LoadData(con);
        }

        public void SaveData(IConnector con)
        {
            this.Controller.SaveData(con);
        }

        /// <summary>
        /// Tells whether a changed parameter requires a reload: true for the slave or module
        /// parameters and for any ID the factory marks as record data, false otherwise.
        /// </summary>
        public bool CheckReload(object sender, ParameterChangedEventArgs e)
        {
            long paramId = e.Parameter.Id;
            if (paramId == SlaveParameters.Id)
                return true;

            if (paramId == ModuleParameters.Id) // Tree already defined...
                return true;

            if (ParamIDFactory.CheckIsRecordDataID(paramId))
                return true;

            return false;
        }


        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        internal void NotifyPropertyChanged(string info)
        {
            // Listeners are notified only while EnableEvents is true; notifications raised while
            // it is false are dropped, not queued.
            if (PropertyChanged != null && EnableEvents)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        /// <summary>
        /// Defaults to true; setting it to false mutes both the DataLength and the RecordData
        /// notifications.
        /// </summary>
        public bool EnableEvents
        {
            get { return _bEnableEvents;  }
            set { _bEnableEvents = value; }
        }bool _bEnableEvents=true;

        /// <summary>
        /// Resets every group node to its defaults, then raises a single RecordData notification
        /// covering all of them.
        /// </summary>
        internal void SetDefaults()
        {
            foreach (UsrPrmGroupNode usrPrmGroupNode in userPrmGroupNodes)
            {
                usrPrmGroupNode.SetDefaultValue();
            }
            NotifyValuesChanged();
        }

        internal void NotifyValuesChanged()
        {
            // The name RecordData serves as a general signal that parameter values changed; no
            // property with that name is declared here.
            NotifyPropertyChanged("RecordData");
        }

        /// <summary>
        /// Calls UpdateValue on each parameter node in the lookup list; group and menu nodes are
        /// not visited directly.
        /// </summary>
        internal void UpdateValues()
        {
            foreach (UsrPrmNode userPrmNode in userPrmNodes)
            {
                userPrmNode.UpdateValue();
            }
        }

        #endregion
    }

}
