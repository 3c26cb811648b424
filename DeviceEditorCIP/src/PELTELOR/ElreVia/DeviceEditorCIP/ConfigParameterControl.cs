/*
 * Hosts a tree-table of CIP configuration parameters, with a restore-defaults button and two
 * checkboxes that switch raw values and parameter groups. An owner sets Editor and then calls one
 * of the Reload overloads. Each overload builds a fresh ConfigParameterUsrPrmTreeModel from either
 * a list of EtherNet/IP connections or a single configuration assembly, and enables the controls
 * only when rows appear. Accepted cell edits and the defaults button raise ParameterChanged for
 * the owner. The raw-value toggle only repaints existing nodes, while the group toggle rebuilds
 * the model's nodes through Refill.
 */
namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    using PELTELOR.ElreVia.Controls.Collections;
    using PELTELOR.ElreVia.Controls.Controls;
    using PELTELOR.ElreVia.DeviceEditor;
    using PELTELOR.ElreVia.DeviceEditorCIP.Controls;
    using PELTELOR.ElreVia.DeviceEditorCIP.Ctrl;
    using PELTELOR.ElreVia.DeviceEditorCIP.DeviceNet;
    using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ConfigParameterControl : UserControl
    {
        /// <summary>
        /// Raised with empty event arguments whenever ChangeParameter runs: after a defaults reset,
        /// and after an accepted edit while exactly one row is selected.
        /// </summary>
        public event CIPParameterChangedEventHandler ParameterChanged;
        private CIPTargetEditorBase _editor;
        private bool _IsReadOnly = false;
        /// <summary>
        /// Set true by an accepted edit or a defaults reset; each checkbox handler calls EndEdit
        /// and clears it before changing the view.
        /// </summary>
        private bool _bChange = false;
        /// <summary>
        /// Only one source is held at a time, because each Reload overload nulls the other field;
        /// in assembly mode _connections is null, which the defaults handler treats as an empty
        /// list.
        /// </summary>
        private List<EthernetIPConnection> _connections;
        private CIPAssembly _cfgAssembly;
        private IContainer components;
        private GroupBox _userParameterGroup;
        private Button _btDefaults;
        private ExtendedTreeTableView _userParameterTree;
        private CheckBox _chkShowRawValues;
        private CheckBox _chkShowParamGroups;

        public ConfigParameterControl()
        {
            this.InitializeComponent();
            // _editor is still null here, since Editor can only be assigned after construction.
            // The empty list makes the model add no rows, so the tree shows its columns but stays
            // blank until Reload.
            this._userParameterTree.Model = new ConfigParameterUsrPrmTreeModel(this._editor, new List<EthernetIPConnection>(), this._chkShowRawValues.Checked, this._chkShowParamGroups.Checked);
            this.AdjustColumnWidths(true);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal CIPTargetEditorBase Editor
        {
            get { return this._editor; }
            set { this._editor = value; }
        }

        /// <summary>
        /// True disables the defaults button and tree editing; Reload recomputes the button from
        /// this flag, so a read-only control stays locked after a reload.
        /// </summary>
        public bool Readonly
        {
            get { return this._IsReadOnly; }
            set
            {
                this._IsReadOnly = value;
                this._btDefaults.Enabled = !value;
                this._userParameterTree.ReadOnly = value;
            }
        }

        [Browsable(true)]
        public TreeTableView ParameterTreeTableView
        {
            get { return this._userParameterTree; }
        }

        public bool Change
        {
            get { return this._bChange; }
            set { this._bChange = value; }
        }

        /// <summary>
        /// Switches to connection mode. Without an Editor only _cfgAssembly is cleared and the
        /// current model stays. The tree is rebuilt between BeginUpdate and EndUpdate so the view
        /// repaints once.
        /// </summary>
        internal void Reload(List<EthernetIPConnection> connections)
        {
            this._cfgAssembly = null;
            if (this._editor != null)
            {
                this._connections = connections;
                this._userParameterTree.BeginUpdate();
                ConfigParameterUsrPrmTreeModel model = new ConfigParameterUsrPrmTreeModel(this._editor, this._connections, this._chkShowRawValues.Checked, this._chkShowParamGroups.Checked);
                this._userParameterTree.Model = model;
                // The checkboxes and the defaults button are enabled only when the new model
                // produced visible rows. For example, connections with no config sizes and no
                // bracketed path placeholder yield no rows and leave all three disabled.
                bool hasRows = this._userParameterTree.VisibleRowCount != 0;
                this._chkShowRawValues.Enabled = hasRows;
                this._chkShowParamGroups.Enabled = hasRows;
                this._btDefaults.Enabled = hasRows && !this._IsReadOnly;
                this._editor.ConnectorEditorFrame.GetConnector(this._editor.ConnectorId, false);
                this.AdjustColumnWidths(true);
                // Expanding after the widths are adjusted leaves every connection, section and
                // group open when the view repaints.
                this._userParameterTree.ExpandAll();
                this._userParameterTree.EndUpdate();
            }
        }

        /// <summary>
        /// Assembly-mode counterpart of the connection overload. The model lists each writable
        /// parameter of ConfigAssembly as a root row, provided the assembly has a positive Size and
        /// a non-empty LinkPath.
        /// </summary>
        internal void Reload(CIPAssembly ConfigAssembly)
        {
            this._connections = null;
            if (this._editor != null)
            {
                this._cfgAssembly = ConfigAssembly;
                this._userParameterTree.BeginUpdate();
                ConfigParameterUsrPrmTreeModel model = new ConfigParameterUsrPrmTreeModel(this._editor, this._cfgAssembly, this._chkShowRawValues.Checked, this._chkShowParamGroups.Checked);
                this._userParameterTree.Model = model;
                bool hasRows = this._userParameterTree.VisibleRowCount != 0;
                this._chkShowRawValues.Enabled = hasRows;
                this._chkShowParamGroups.Enabled = hasRows;
                this._btDefaults.Enabled = hasRows && !this._IsReadOnly;
                this._editor.ConnectorEditorFrame.GetConnector(this._editor.ConnectorId, false);
                this.AdjustColumnWidths(true);
                this._userParameterTree.ExpandAll();
                this._userParameterTree.EndUpdate();
            }
        }

        internal void EndEdit(bool p)
        {
        }

        /// <summary>
        /// Asks the tree to fit each column in turn, from index 0 to Columns.Count - 1.
        /// </summary>
        public void AdjustColumnWidths(bool bAll)
        {
            for (int i = 0; i < this._userParameterTree.Columns.Count; i++)
            {
                this._userParameterTree.AdjustColumnWidth(i, true);
            }
        }

        /// <summary>
        /// Follows the first-child chain down from node. On the way back up it raises a Changed
        /// event for every child of each node on that chain, so those rows repaint without the
        /// model being rebuilt.
        /// </summary>
        private void UpdateNodesRecursive(ITreeTableNode node, ConfigParameterUsrPrmTreeModel model)
        {
            if (node.ChildCount != 0)
            {
                this.UpdateNodesRecursive(node.GetChild(0), model);
            }
            for (int i = 0; i < node.ChildCount; i++)
            {
                model.RaiseChanged(node.GetChild(i));
            }
        }

        /// <summary>
        /// Keeps the current model and only flips its ShowRawValues flag before notifying nodes,
        /// unlike the group toggle, which has to rebuild the nodes.
        /// </summary>
        private void OnShowRawValueChanged(object sender, EventArgs e)
        {
            if (this._bChange)
            {
                this.EndEdit(true);
                this._bChange = false;
            }
            this._userParameterTree.BeginUpdate();
            try
            {
                ConfigParameterUsrPrmTreeModel model = (ConfigParameterUsrPrmTreeModel)this._userParameterTree.Model;
                model.ShowRawValues = this._chkShowRawValues.Checked;
                // The repaint walk starts from the first root row under the model's sentinel.
                ITreeTableNode child = model.Sentinel.GetChild(0);
                if (child != null)
                {
                    this.UpdateNodesRecursive(child, model);
                }
                this._userParameterTree.ExpandAll();
            }
            finally
            {
                this._userParameterTree.EndUpdate();
            }
        }

        /// <summary>
        /// Restores every parameter to its EDS default and every non-generic connection path to its
        /// default EDS path, then tells listeners. The nested loops expect the connection-mode
        /// shape built by the model: connection group, then section group, then either parameter
        /// groups holding parameter rows or parameter rows directly under the section.
        /// </summary>
        private void _btDefaults_Click(object sender, EventArgs e)
        {
            this._bChange = true;
            this.EndEdit(true);
            this._editor.ConnectorEditorFrame.GetAssociatedDeviceObject(true);
            this._userParameterTree.BeginUpdate();
            try
            {
                byte[] buffer;
                ConfigParameterUsrPrmTreeModel model = (ConfigParameterUsrPrmTreeModel)this._userParameterTree.Model;
                for (int i = 0; i < model.Sentinel.ChildCount; i++)
                {
                    UsrPrmGroupNode child = (UsrPrmGroupNode)model.Sentinel.GetChild(i);
                    for (int n = 0; n < child.ChildCount; n++)
                    {
                        UsrPrmGroupNode node2 = (UsrPrmGroupNode)child.GetChild(n);
                        for (int j = 0; j < node2.ChildCount; j++)
                        {
                            // When child j of the section is a parameter row rather than a group,
                            // group stays the section itself and the section's direct parameter
                            // rows are reset.
                            UsrPrmGroupNode group = node2;
                            if (node2.GetChild(j) is UsrPrmGroupNode)
                            {
                                group = (UsrPrmGroupNode)node2.GetChild(j);
                            }
                            for (int k = 0; k < group.ChildCount; k++)
                            {
                                CIPParameter parameter = ((UsrPrmNode)group.GetChild(k)).GetParameter();
                                // Puts stDefault back as the value before any fixed bits are
                                // applied.
                                parameter.SetDefaultValue(parameter.stDefault);
                                if (parameter.bIsFixed)
                                {
                                    // For a bit-field parameter the value is read as a 64-bit
                                    // integer, and each enum entry marked bFixed forces the bit at
                                    // its lEnumValue to bFixedValue. The bits are then written
                                    // back as a decimal string. On a little-endian machine, value
                                    // "5" with an entry fixed true at bit 1 becomes "7".
                                    BitArray bits = new BitArray(BitConverter.GetBytes(Convert.ToUInt64(parameter.stValue)));
                                    for (int m = 0; m < parameter.EnumtypeList.Count; m++)
                                    {
                                        if (parameter.EnumtypeList[m].bFixed)
                                        {
                                            bits[(int)parameter.EnumtypeList[m].lEnumValue] = parameter.EnumtypeList[m].bFixedValue;
                                        }
                                    }
                                    buffer = new byte[8];
                                    bits.CopyTo(buffer, 0);
                                    parameter.stValue = BitConverter.ToUInt64(buffer, 0).ToString();
                                }
                            }
                        }
                    }
                }
                // Generic connections keep their path; all others get DefaultEDSPath applied
                // through SetEPath.
                foreach (EthernetIPConnection connection in this._connections ?? new List<EthernetIPConnection>())
                {
                    if (!connection.IsGenericConnection)
                    {
                        connection.ConnectionPath.SetEPath(connection.DefaultEDSPath.ToString(), false);
                    }
                }
                // Invalidate raises a structure change so the reset values are redrawn before
                // listeners are told and the tree is expanded again.
                model.Invalidate();
                this.ChangeParameter();
                model.ShowRawValues = this._chkShowRawValues.Checked;
                this._userParameterTree.ExpandAll();
            }
            finally
            {
                this._userParameterTree.EndUpdate();
            }
        }

        /// <summary>
        /// Marks a change and raises ParameterChanged only while exactly one row is selected. It
        /// then calls GetAssociatedDeviceObject(true) on the editor frame in every case.
        /// </summary>
        private void _userParameterTree_AfterEditAccepted(object sender, TreeTableViewEditEventArgs e)
        {
            this._bChange = true;
            if (this._userParameterTree.SelectedNodes.Count == 1)
            {
                TreeTableViewNode node = this._userParameterTree.SelectedNodes[0];
                int index = node.Index;
                this.ChangeParameter();
            }
            this._editor.ConnectorEditorFrame.GetAssociatedDeviceObject(true);
        }

        /// <summary>
        /// When rows are selected as the tree loses focus, focus moves to cell 0 of the first row.
        /// </summary>
        private void _userParameterTree_Leave(object sender, EventArgs e)
        {
            if ((this._userParameterTree.SelectedNodes != null) && (this._userParameterTree.SelectedNodes.Count > 0))
            {
                this._userParameterTree.Nodes[0].Focus(0);
            }
        }

        private void ChangeParameter()
        {
            if (this.ParameterChanged != null)
            {
                this.ParameterChanged(this, new CIPParameterChangedEventArgs());
            }
        }

        /// <summary>
        /// Grouping changes the shape of the tree, so the model rebuilds its nodes with Refill, and
        /// Invalidate announces the new structure before expanding.
        /// </summary>
        private void OnShowParamGroupsChanged(object sender, EventArgs e)
        {
            if (this._bChange)
            {
                this.EndEdit(true);
                this._bChange = false;
            }
            this._userParameterTree.BeginUpdate();
            try
            {
                ConfigParameterUsrPrmTreeModel model = (ConfigParameterUsrPrmTreeModel)this._userParameterTree.Model;
                model.ShowParamGroups = this._chkShowParamGroups.Checked;
                model.Refill();
                model.Invalidate();
                this._userParameterTree.ExpandAll();
            }
            finally
            {
                this._userParameterTree.EndUpdate();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if any, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. _chkShowParamGroups is set checked before its CheckedChanged handler is
        /// attached, so no toggle handler runs while the tree has no model; the constructor assigns
        /// the model afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigParameterControl));
            this._userParameterGroup = new GroupBox();
            this._chkShowParamGroups = new CheckBox();
            this._btDefaults = new Button();
            this._userParameterTree = new ExtendedTreeTableView();
            this._chkShowRawValues = new CheckBox();
            this._userParameterGroup.SuspendLayout();
            this.SuspendLayout();
            this._userParameterGroup.Controls.Add(this._chkShowParamGroups);
            this._userParameterGroup.Controls.Add(this._btDefaults);
            this._userParameterGroup.Controls.Add(this._userParameterTree);
            this._userParameterGroup.Controls.Add(this._chkShowRawValues);
            resources.ApplyResources(this._userParameterGroup, "_userParameterGroup");
            this._userParameterGroup.FlatStyle = FlatStyle.System;
            this._userParameterGroup.Name = "_userParameterGroup";
            this._userParameterGroup.TabStop = false;
            this._chkShowParamGroups.Checked = true;
            this._chkShowParamGroups.CheckState = CheckState.Checked;
            resources.ApplyResources(this._chkShowParamGroups, "_chkShowParamGroups");
            this._chkShowParamGroups.Name = "_chkShowParamGroups";
            this._chkShowParamGroups.CheckedChanged += new EventHandler(this.OnShowParamGroupsChanged);
            resources.ApplyResources(this._btDefaults, "_btDefaults");
            this._btDefaults.Name = "_btDefaults";
            this._btDefaults.Click += new EventHandler(this._btDefaults_Click);
            this._userParameterTree.AllowColumnReorder = false;
            resources.ApplyResources(this._userParameterTree, "_userParameterTree");
            this._userParameterTree.AutoRestoreSelection = false;
            this._userParameterTree.BackColor = SystemColors.Window;
            this._userParameterTree.BorderStyle = BorderStyle.Fixed3D;
            this._userParameterTree.DoNotShrinkColumnsAutomatically = true;
            this._userParameterTree.ForceFocusOnClick = false;
            this._userParameterTree.GridLines = true;
            this._userParameterTree.HeaderStyle = ColumnHeaderStyle.Clickable;
            this._userParameterTree.ImmediateEdit = true;
            this._userParameterTree.Indent = 20;
            this._userParameterTree.KeepColumnWidthsAdjusted = true;
            this._userParameterTree.Model = null;
            this._userParameterTree.MultiSelect = true;
            this._userParameterTree.Name = "_userParameterTree";
            this._userParameterTree.NoSearchStrings = false;
            this._userParameterTree.OnlyWhenFocused = false;
            this._userParameterTree.OpenEditOnDblClk = true;
            this._userParameterTree.ReadOnly = false;
            this._userParameterTree.Scrollable = true;
            this._userParameterTree.ShowLines = true;
            this._userParameterTree.ShowPlusMinus = true;
            this._userParameterTree.ShowRootLines = true;
            this._userParameterTree.ToggleOnDblClk = false;
            this._userParameterTree.AfterEditAccepted += new TreeTableViewEditEventHandler(this._userParameterTree_AfterEditAccepted);
            this._userParameterTree.Leave += new EventHandler(this._userParameterTree_Leave);
            resources.ApplyResources(this._chkShowRawValues, "_chkShowRawValues");
            this._chkShowRawValues.Name = "_chkShowRawValues";
            this._chkShowRawValues.CheckedChanged += new EventHandler(this.OnShowRawValueChanged);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this._userParameterGroup);
            resources.ApplyResources(this, "$this");
            this.Name = "ConfigParameterControl";
            this._userParameterGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
