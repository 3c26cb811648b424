/*
 * Builds the tree-table model behind the configuration parameter view, with eight columns and rows
 * from one of two sources chosen at construction. In connection mode each EtherNet/IP connection
 * becomes a root group with up to three sections: parameters named in its path placeholder, proxy
 * configuration data and target configuration data. Assembly-backed sections take the assembly's
 * parameters, optionally sorted under the EDS parameter groups, and stop once the bytes placed
 * reach the assembly's Size. In assembly mode each writable parameter of the configuration
 * assembly is a root row. Refill rebuilds the nodes from scratch, and RaiseChanged and Invalidate
 * send change events so a bound view can repaint.
 */
namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    using PELTELOR.ElreVia.Controls.Collections;
    using PELTELOR.ElreVia.Controls.Controls;
    using PELTELOR.ElreVia.DeviceEditor;
    using PELTELOR.ElreVia.DeviceEditorCIP.Controls;
    using PELTELOR.ElreVia.DeviceEditorCIP.DeviceNet;
    using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    internal class ConfigParameterUsrPrmTreeModel : AbstractTreeTableModel
    {
        /// <summary>
        /// Created in Initialize with two empty dictionaries and the initial raw-value flag;
        /// callers may replace it through UsrPrm.
        /// </summary>
        private IUsrPrmContainer _usrPrm;
        private bool _showRawValue;
        private bool _showParamGroups;
        /// <summary>The columns, in the order of the COLIDX_ constants.</summary>
        public enum ColumnIndex
        {
            Name = COLIDX_PARAMETER,
            Value = COLIDX_VALUE,
            Units = COLIDX_UNITSTRING,
            DataType = COLIDX_DATATYPE,
            Min = COLIDX_MINVALUE,
            Max = COLIDX_MAXVALUE,
            DefaultValue = COLIDX_DEFAULTVALUE,
            Description = COLIDX_HELPSTRING
        }

        /// <summary>
        /// These indexes match the order in which Initialize adds the columns.
        /// </summary>
        public const int COLIDX_PARAMETER = 0;
        public const int COLIDX_VALUE = 1;
        public const int COLIDX_UNITSTRING = 2;
        public const int COLIDX_DATATYPE = 3;
        public const int COLIDX_MINVALUE = 4;
        public const int COLIDX_MAXVALUE = 5;
        public const int COLIDX_DEFAULTVALUE = 6;
        public const int COLIDX_HELPSTRING = 7;
        public IConnectorEditor _editor;
        /// <summary>
        /// Each constructor sets only one of _connections and _cfgAssem. Refill checks _connections
        /// first, so a non-null list, even an empty one, selects connection mode.
        /// </summary>
        public List<EthernetIPConnection> _connections;
        private CIPAssembly _cfgAssem;

        /// <summary>
        /// Connection-mode constructor. Rows are built right away by Initialize through Refill, so
        /// ShowParamGroups has to be stored first.
        /// </summary>
        public ConfigParameterUsrPrmTreeModel(IConnectorEditor editor, List<EthernetIPConnection> connections, bool showRawValue, bool showParamGroups)
        {
            this._connections = connections;
            this._editor = editor;
            this._showParamGroups = showParamGroups;
            this.Initialize(this._editor, showRawValue);
        }

        /// <summary>
        /// Assembly-mode constructor; rows are built immediately, as in the connection overload.
        /// </summary>
        public ConfigParameterUsrPrmTreeModel(IConnectorEditor editor, CIPAssembly CfgAssembly, bool showRawValue, bool showParamGroups)
        {
            this._cfgAssem = CfgAssembly;
            this._editor = editor;
            this._showParamGroups = showParamGroups;
            this.Initialize(this._editor, showRawValue);
        }

        /// <summary>
        /// Adds the eight columns in COLIDX order, with only the Value column given the value
        /// editor and a true final flag. It then creates the parameter container and fills the
        /// rows; it is private and called only from the constructors.
        /// </summary>
        private void Initialize(IConnectorEditor editor, bool showRawValue)
        {
            this._editor = editor;
            this._showRawValue = showRawValue;
            base.UnderlyingModel.AddColumn(Strings.TreetableParameterColumn, HorizontalAlignment.Left, ParamSelectRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            base.UnderlyingModel.AddColumn(Strings.TreetableValueColumn, HorizontalAlignment.Left, GenericCellTreeTableViewRenderer.Generic, CIPParameterValueEditor.ValueEditor, true);
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnUnitString, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            base.UnderlyingModel.AddColumn(Strings.TreetableDataTypeColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnMinimum, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnMaximum, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnDefault, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnHelpString, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            this._usrPrm = new UsrPrmContainer(new Dictionary<int, byte[]>(), new Dictionary<int, byte[]>(), this._showRawValue);
            this.Refill();
        }

        /// <summary>
        /// Clears all root rows before refilling, so repeated calls do not duplicate them. An
        /// assembly with Size 0 or no LinkPath leaves the tree empty.
        /// </summary>
        public void Refill()
        {
            base.UnderlyingModel.ClearRootNodes();
            if (this._connections != null)
            {
                this.RefillConnectionConfigData();
            }
            else if ((this._cfgAssem != null) && ((this._cfgAssem.Size > 0) && (this._cfgAssem.LinkPath != null) && (this._cfgAssem.LinkPath.Length != 0)))
            {
                this.RefillConfigAssembly();
            }
        }

        /// <summary>
        /// Each connection is handled inside its own try block. An exception drops that
        /// connection's group, since the group is added only at the end, and the loop moves on to
        /// the next connection.
        /// </summary>
        private void RefillConnectionConfigData()
        {
            foreach (EthernetIPConnection connection in this._connections)
            {
                try
                {
                    // size counts the bytes placed so far in the current section and restarts at
                    // zero for the target section. A single config parameter resets it to that
                    // parameter's size.
                    int size = 0;
                    UsrPrmGroupNode child = new UsrPrmGroupNode(connection.stConnectionName);
                    // Placeholder parts that fail to parse, or that name an id the EDS does not
                    // know, are skipped.
                    List<string> list = EPath.SplitByPlaceholder(connection.stPathPlaceholder);
                    List<CIPParameter> placeholders = new List<CIPParameter>();
                    foreach (string part in list)
                    {
                        string id = string.Empty;
                        bool flag2 = false;
                        if (EPath.TryParsePlaceholder(part, out id, out flag2))
                        {
                            CIPParameter param = connection.EDS.GetParam(id);
                            if (param != null)
                            {
                                placeholders.Add(param);
                            }
                        }
                    }
                    if (placeholders.Count > 0)
                    {
                        UsrPrmGroupNode node2 = new UsrPrmGroupNode(Strings.ConnectionPathParameters);
                        foreach (CIPParameter parameter2 in placeholders)
                        {
                            UsrPrmNode node3 = new UsrPrmNode(this, parameter2);
                            node2.AddChild(node3);
                        }
                        child.AddChild(node2);
                    }
                    // The proxy section shows either one parameter standing for the whole data or
                    // the parameters of the proxy config assembly; a lone parameter sets size to
                    // its own DataSize.
                    if (connection.uiProxyConfigSize > 0)
                    {
                        UsrPrmGroupNode node4 = new UsrPrmGroupNode(Strings.ProxyConfigData);
                        child.AddChild(node4);
                        if (connection.proxyConfigParameter != null)
                        {
                            CIPParameter parameter3 = connection.proxyConfigParameter;
                            UsrPrmNode node6 = new UsrPrmNode(this, parameter3);
                            node4.AddChild(node6);
                            size = node6.Param.DataSize;
                        }
                        else if ((connection.proxyConfigAssembly != null) && (connection.proxyConfigAssembly.AssemblyParameters.Count > 0))
                        {
                            AssemblyParameter[] array = new AssemblyParameter[connection.proxyConfigAssembly.AssemblyParameters.Count];
                            connection.proxyConfigAssembly.AssemblyParameters.CopyTo(array);
                            List<AssemblyParameter> paramlist = array.ToList<AssemblyParameter>();
                            // With groups shown, each EDS parameter group collects, in assembly
                            // order, the assembly parameters whose ParameterInstance appears in
                            // it. Those parameters are moved out of paramlist so the leftovers can
                            // be listed flat afterwards.
                            if (this.ShowParamGroups)
                            {
                                foreach (CIPParameterGroup group in connection.EDS.ParamGroups)
                                {
                                    UsrPrmGroupNode node7 = new UsrPrmGroupNode(group.stGroupName);
                                    List<CIPParameter> list5 = connection.EDS.GetParameterOfGroup(group);
                                    for (int i = 0; i < paramlist.Count; i++)
                                    {
                                        // A parameter is placed only while size is below the
                                        // assembly Size. With Size 4 and parameters of 2, 2 and 2
                                        // bytes, size goes 0, 2, 4, and the third is left out
                                        // because 4 is not below 4.
                                        if ((list5.FirstOrDefault<CIPParameter>(item => item.ParameterInstance == paramlist[i].ParameterInstance) != null) && (size < connection.proxyConfigAssembly.Size))
                                        {
                                            UsrPrmNode node8 = new UsrPrmNode(this, paramlist[i]);
                                            node7.AddChild(node8);
                                            size += node8.Param.DataSize;
                                            paramlist.Remove(paramlist[i]);
                                            // Remove shifts the later entries down one place, so i
                                            // is decremented to examine the entry that moved into
                                            // slot i.
                                            i--;
                                        }
                                    }
                                    // Groups with no matching parameter are not shown.
                                    if (node7.ChildCount > 0)
                                    {
                                        node4.AddChild(node7);
                                    }
                                }
                            }
                            // Parameters in no group, or all of them when groups are hidden, are
                            // appended under the section with the same size limit, which keeps
                            // counting from the grouped rows.
                            foreach (AssemblyParameter parameter4 in paramlist)
                            {
                                if (size < connection.proxyConfigAssembly.Size)
                                {
                                    UsrPrmNode node9 = new UsrPrmNode(this, parameter4);
                                    node4.AddChild(node9);
                                    size += node9.Param.DataSize;
                                }
                            }
                        }
                    }
                    // The target section mirrors the proxy section, using the target config
                    // parameter or assembly.
                    if (connection.uiTargetConfigSize > 0)
                    {
                        UsrPrmGroupNode node10 = new UsrPrmGroupNode(Strings.TargetConfigData);
                        child.AddChild(node10);
                        size = 0;
                        if (connection.targetConfigParameter != null)
                        {
                            CIPParameter parameter5 = connection.targetConfigParameter;
                            UsrPrmNode node12 = new UsrPrmNode(this, parameter5);
                            node10.AddChild(node12);
                            size = node12.Param.DataSize;
                        }
                        else if ((connection.targetConfigAssembly != null) && (connection.targetConfigAssembly.AssemblyParameters.Count > 0))
                        {
                            AssemblyParameter[] array = new AssemblyParameter[connection.targetConfigAssembly.AssemblyParameters.Count];
                            connection.targetConfigAssembly.AssemblyParameters.CopyTo(array);
                            List<AssemblyParameter> paramlist = array.ToList<AssemblyParameter>();
                            if (this.ShowParamGroups)
                            {
                                foreach (CIPParameterGroup group2 in connection.EDS.ParamGroups)
                                {
                                    UsrPrmGroupNode node13 = new UsrPrmGroupNode(group2.stGroupName);
                                    List<CIPParameter> list6 = connection.EDS.GetParameterOfGroup(group2);
                                    for (int i = 0; i < paramlist.Count; i++)
                                    {
                                        if ((list6.FirstOrDefault<CIPParameter>(item => item.ParameterInstance == paramlist[i].ParameterInstance) != null) && (size < connection.targetConfigAssembly.Size))
                                        {
                                            UsrPrmNode node14 = new UsrPrmNode(this, paramlist[i]);
                                            node13.AddChild(node14);
                                            size += node14.Param.DataSize;
                                            paramlist.Remove(paramlist[i]);
                                            i--;
                                        }
                                    }
                                    if (node13.ChildCount > 0)
                                    {
                                        node10.AddChild(node13);
                                    }
                                }
                            }
                            foreach (AssemblyParameter parameter6 in paramlist)
                            {
                                if (size < connection.targetConfigAssembly.Size)
                                {
                                    UsrPrmNode node15 = new UsrPrmNode(this, parameter6);
                                    node10.AddChild(node15);
                                    size += node15.Param.DataSize;
                                }
                            }
                        }
                    }
                    // A connection is left out when it has neither proxy nor target config size
                    // and its placeholder lacks '[' or ']', even though its group node was already
                    // built.
                    if ((connection.uiProxyConfigSize <= 0) && (connection.uiTargetConfigSize <= 0) && ((!connection.stPathPlaceholder.Contains<char>('[') || !connection.stPathPlaceholder.Contains<char>(']'))))
                    {
                        continue;
                    }
                    base.UnderlyingModel.AddRootNode(child);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Lists each parameter of the configuration assembly as a flat root row, skipping
        /// read-only ones; no grouping or size limit applies here.
        /// </summary>
        private void RefillConfigAssembly()
        {
            foreach (AssemblyParameter parameter in this._cfgAssem.AssemblyParameters)
            {
                if (!parameter.IsReadOnly)
                {
                    UsrPrmNode node = new UsrPrmNode(this, parameter);
                    base.UnderlyingModel.AddRootNode(node);
                }
            }
        }

        public IUsrPrmContainer UsrPrm
        {
            get { return this._usrPrm; }
            set { this._usrPrm = value; }
        }

        public bool ShowRawValues
        {
            get { return this._showRawValue; }
            set { this._showRawValue = value; }
        }

        /// <summary>
        /// Read only while Refill runs, so a change shows after the next Refill.
        /// </summary>
        public bool ShowParamGroups
        {
            get { return this._showParamGroups; }
            set { this._showParamGroups = value; }
        }

        /// <summary>
        /// Finds the node's index under its parent, or under the sentinel for a root row, and
        /// raises a change event for that single node. A null node throws ArgumentNullException.
        /// </summary>
        public void RaiseChanged(ITreeTableNode node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            int index;
            if ((node.Parent != null))
            {
                index = node.Parent.GetIndex(node);
            }
            else
            {
                index = base.UnderlyingModel.Sentinel.GetIndex(node);
            }
            base.RaiseChanged(new TreeTableModelEventArgs(node, index, node));
        }

        /// <summary>
        /// Raises a structure change anchored at the first root row so a bound view can redraw the
        /// tree; an empty model raises nothing.
        /// </summary>
        public void Invalidate()
        {
            if (base.UnderlyingModel.Sentinel.ChildCount > 0)
            {
                ITreeTableNode child = base.UnderlyingModel.Sentinel.GetChild(0);
                int index;
                if ((child.Parent != null))
                {
                    index = child.Parent.GetIndex(child);
                }
                else
                {
                    index = base.UnderlyingModel.Sentinel.GetIndex(child);
                }
                base.RaiseStructureChanged(new TreeTableModelEventArgs(null, index, child));
            }
        }
    }
}
