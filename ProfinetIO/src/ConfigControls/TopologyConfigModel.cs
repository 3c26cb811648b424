/*
 * Supplies the tree table for the topology editor: a three-column model, station nodes that label
 * a device, and port nodes that show and change a port's neighbour. Port nodes read their PortData
 * for display and send edits to TopologyConfigController.UpdatePeerPort. Edits to the neighbour
 * columns go through PeerStationPortEditor, which opens a TopologyPopupControl and returns the
 * chosen peer port node, the value the port node's SetValue acts on. A validation result stored on
 * a port node turns its neighbour cells red and becomes their tooltip.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.ProfinetIO.Topology;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    class TopologyConfigModel : DefaultTreeTableModel
    {
        internal TopologyConfigModel()
        {
            // The column order must match TopoConfigColumn: port, neighbour station, neighbour
            // port. Both neighbour columns share the validation renderer, and each gets its own
            // PeerStationPortEditor.
            AddColumn(TopoRes.ColumnPort, HorizontalAlignment.Left, new IconLabelTreeTableViewRenderer(false), TextBoxTreeTableViewEditor.TextBox, false);
            AddColumn(TopoRes.ColumnNeighbour, HorizontalAlignment.Left, TopoValidationTreeTableViewRenderer.NormalString, new PeerStationPortEditor(), true);
            AddColumn(TopoRes.ColumnNeighbourPort, HorizontalAlignment.Left, TopoValidationTreeTableViewRenderer.NormalString, new PeerStationPortEditor(), true);
        }
    }

    /// <summary>
    /// Column indexes used by the port node's GetValue, SetValue, IsEditable and GetToolTipText.
    /// </summary>
    class TopoConfigColumn
    {
        public const int Port = 0;
        public const int PeerStationname = 1;
        public const int PeerPort = 2;
    }

    // important!!! icon must be non null
    class TopologyConfigStationNode : AbstractTreeNode, ITreeTableNode2, ITopologyNode
    {
        internal PNDevice SlaveConfig { get; set; }

        public TopologyConfigStationNode(PNDevice slaveConfig, ITreeTableModel treeTableModel, ITreeTableNode parent) : base(treeTableModel, parent)
        {
            SlaveConfig = slaveConfig;
        }

        public Icon Icon { get; set; }

        /// <summary>
        /// Station keys use port 0, so they share the guid with their port nodes but stay distinct
        /// from them as long as no port is numbered 0.
        /// </summary>
        public TopologyNodeKey Key { get { return new TopologyNodeKey(SlaveConfig.guid, 0); } }

        public bool Expanded { get; set; }

        public override object GetValue(int nColumnIndex)
        {
            if (nColumnIndex == 0)
            {
                // Column 0 shows the device name followed by the decoded station name in brackets;
                // all other columns are empty.
                string portText = string.Format("{0} ({1})", SlaveConfig.deviceName, Util.FormatUtil.DecodeStationname(SlaveConfig.StationName));
                return new IconLabelTreeTableViewCellData(Icon.ToBitmap(), portText);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Station rows hold no editable data, so every value passed in is ignored.
        /// </summary>
        public override void SetValue(int nColumnIndex, object value)
        { }

        public override bool IsEditable(int nColumnIndex)
        {
            if (nColumnIndex == 0)
            {
                return true;
            }
            return false;
        }

        public string GetToolTipText(int nColumnIndex)
        {
            return string.Empty;
        }
    }

    // important!!! icon must be non null
    class TopologyConfigPortNode : AbstractTreeNode, ITreeTableNode2, ITopologyNode
    {
        /// <summary>
        /// Controller that performs the edits; the editor also checks its inUpdate flag before
        /// opening a popup.
        /// </summary>
        internal TopologyConfigController TopoController { get; private set; }
        internal PNDevice SlaveConfig { get; private set; }
        internal PortData PortData { get; private set; }
        

        // only temporarily for showing validation result
        internal ValidationResult Validation { get; private set; }

        private TopologyConfigPortNode() { }

        public TopologyConfigPortNode(TopologyConfigController controller, PNDevice slaveConfig, PortData portData, ITreeTableModel treeTableModel, ITreeTableNode parent) : base(treeTableModel, parent)
        {
            this.TopoController = controller;
            this.SlaveConfig = slaveConfig;
            this.PortData = portData;
        }

        /// <summary>
        /// Port numbers appear as three-digit text, for example 1 becomes "port-001". A missing
        /// peer, or a peer port number of 0, gives an empty cell.
        /// </summary>
        public override object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case TopoConfigColumn.Port:
                    {
                        ushort portNr = PortData.PortNr;
                        return new IconLabelTreeTableViewCellData(s_icon.ToBitmap(), string.Format("port-{0:000}", portNr));
                    }

                case TopoConfigColumn.PeerStationname:
                    {
                        if (PortData.peerPort != null)
                        {
							return Util.FormatUtil.DecodeStationname(PortData.peerPort.StationName);
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }

                case TopoConfigColumn.PeerPort:
                    {
                        if (PortData.peerPort != null)
                        {
                            if (PortData.peerPort.portNr > 0)
                            {
                                return string.Format("port-{0:000}", PortData.peerPort.portNr);
                            }
                            else
                            {
                                return string.Empty;
                            }
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Stores the result and raises a change for this node at its index under its parent, so
        /// the view repaints the row with the new colour and tooltip; the node must have a parent.
        /// </summary>
        internal void ApplyValidation(ValidationResult validationResult)
        {
            this.Validation = validationResult;
            this._model.RaiseChanged(new TreeTableModelEventArgs(this.Parent, this.Parent.GetIndex(this), this));
        }

        /// <summary>
        /// Both neighbour columns take the same kind of value: the TopologyConfigPortNode chosen as
        /// peer, whose station name and port number are written through the controller. Any other
        /// value, including null, is ignored.
        /// </summary>
        public override void SetValue(int nColumnIndex, object value)
        {
            switch (nColumnIndex)
            {
                case TopoConfigColumn.PeerStationname:
                case TopoConfigColumn.PeerPort:
                    {
                        TopologyConfigPortNode peerPortNode = value as TopologyConfigPortNode;
                        if (peerPortNode != null)
                        {
                            TopoController.UpdatePeerPort(this, peerPortNode.SlaveConfig.StationName, peerPortNode.PortData.PortNr);
                        }
                    }
                    break;
            }
        }

        public PeerStationAdapter List { get; set; }

        public TopologyNodeKey Key { get { return new TopologyNodeKey(SlaveConfig.guid, PortData.PortNr); } }

        public bool Expanded { get; set; }

        /// <summary>
        /// Only the two neighbour columns are editable; the port column is not.
        /// </summary>
        public override bool IsEditable(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case TopoConfigColumn.PeerStationname:
                    return true;
                case TopoConfigColumn.PeerPort:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// For the neighbour columns, the tooltip is the validation message when a result is set
        /// and empty otherwise.
        /// </summary>
        public string GetToolTipText(int nColumnIndex)
        {
            if (nColumnIndex == TopoConfigColumn.PeerStationname || nColumnIndex == TopoConfigColumn.PeerPort)
            {
                if (this.Validation == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.Validation.message;
                }
            }
            return string.Empty;
        }

        static Icon s_icon = Strings.SubmoduleIcon;
        static Icon s_green = TopoRes.cycle_green;
        static Icon s_warn = TopoRes.cycle_yellow;
        static Icon s_grey = TopoRes.cycle_grey;
    }

    /// <summary>
    /// Wraps a station name for display through the StationName property.
    /// </summary>
    class PeerStationAdapter
    {
        internal string stationName;

        internal PeerStationAdapter(string stationName)
        {
            this.stationName = stationName;
        }

        public string StationName { get { return stationName; } }
    }

    class PortAdapter
    {
        internal PortAdapter(ushort portNr)
        {
            PortNr = portNr;
        }

        public ushort PortNr { get; private set; }
        /// <summary>
        /// Uses the same three-digit style as the port node, for example 12 gives "port-012"; 0
        /// gives empty text.
        /// </summary>
        public string Port { get
        {
            if (PortNr > 0)
            {
                return string.Format("port-{0:000}", PortNr);
            }
            else
            {
                return string.Empty;
            }
        } }
    }

    class TopoValidationTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        /// <summary>
        /// One shared instance without path ellipses, used for both neighbour columns.
        /// </summary>
        static ITreeTableViewRenderer s_normalString = new TopoValidationTreeTableViewRenderer(false);

        public TopoValidationTreeTableViewRenderer(bool bPathEllipses) : base(bPathEllipses)
        { }

        /// <summary>
        /// Port nodes with any validation result are drawn in red; station rows and all other nodes
        /// keep the base colour. A new brush is created on each call.
        /// </summary>
        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            TopologyConfigPortNode portNode = node.View.GetModelNode(node) as TopologyConfigPortNode;
            if (portNode != null)
            {
                if (portNode.Validation != null)
                {
                    return new SolidBrush(Color.Red);
                }
            }
            return base.GetForeColorBrush(node, nColumnIndex);
        }

        public static ITreeTableViewRenderer NormalString { get { return s_normalString; } }
    }

    /// <summary>
    /// Drop-down that hosts a user control with no padding or margin around it.
    /// </summary>
    class PopupWindow : ToolStripDropDown
    {
        UserControl content;
        ToolStripControlHost host;

        public PopupWindow(UserControl content)
        {
            if (content == null)
                throw new ArgumentNullException("content");

            this.content = content;

            AutoSize = true;
            DoubleBuffered = true;
            ResizeRedraw = true;

            host = new ToolStripControlHost(content);
            // The chained assignment sets all four spacing values to Padding.Empty in one
            // statement.
            Padding
            = host.Padding
            = host.Margin
            = Margin
            = Padding
            = Padding.Empty;

            // The popup's minimum comes from the content's minimum. The content is then pinned to
            // its current size, and the popup may grow at most one pixel past it; for example,
            // 200x100 content allows up to 201x101.
            MinimumSize = content.MinimumSize;
            content.MinimumSize = content.Size;
            MaximumSize = new Size(content.Size.Width + 1, content.Size.Height + 1);

            content.Location = Point.Empty;
            Items.Add(host);
        }
    }

    class PeerStationPortEditor : ITreeTableViewEditor
    {
        /// <summary>
        /// Opens the neighbour popup for a port node. Returns null when the node has no view, is
        /// not a port node, or its controller is in an update.
        /// </summary>
        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            if (node.View == null)
            {
                return null;
            }
            TopologyConfigPortNode portNode = node.View.GetModelNode(node) as TopologyConfigPortNode;
            if (portNode != null)
            {
                if (!portNode.TopoController.inUpdate)
                {
                    TopologyPopupControl popupControl = new TopologyPopupControl();
                    popupControl.Init(portNode);
                    UserControl control = popupControl;
                    TreeTableView treeTableView = node.View;
                    Rectangle bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Column);
                    bounds.Size = control.Size;
                    // Starts at the cell's position with the popup's own size, shifted 3 pixels
                    // left and 14 up.
                    Rectangle newBounds = new Rectangle(bounds.X - 3, bounds.Y - 14, bounds.Width, bounds.Height);
                    control.Bounds = newBounds;
                    control.Font = treeTableView.Font;
                    control.ForeColor = treeTableView.ForeColor;

                    // Clamps the popup into the view, first against the bottom and right edges
                    // (keeping 5 pixels plus a scrollbar width free) and then at 0, so an
                    // oversized popup sticks to the top left. For example, with view width 400,
                    // popup width 300, scrollbar 17 and X 150, 150+300+22 exceeds 400, so X
                    // becomes 78.
                    Point location = control.Location;
                    if (node.View.Size.Height < (location.Y + control.Size.Height))
                    {
                        location.Y = node.View.Size.Height - control.Size.Height;
                    }
                    if (location.Y < 0)
                    {
                        location.Y = 0;
                    }
                    if (node.View.Size.Width < (location.X + control.Size.Width + 5 + SystemInformation.VerticalScrollBarWidth))
                    {
                        location.X = node.View.Size.Width - control.Size.Width - 5 - SystemInformation.VerticalScrollBarWidth;
                    }
                    if (location.X < 0)
                    {
                        location.X = 0;
                    }
                    control.Location = location;
                    return control;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the peer node selected in the popup as the edit result; any other control, or a
        /// node that is not a port node, gives null.
        /// </summary>
        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            TopologyConfigPortNode portNode = node.View.GetModelNode(node) as TopologyConfigPortNode;
            if (portNode != null)
            {
                if (control is TopologyPopupControl)
                {
                    TopologyPopupControl popup = control as TopologyPopupControl;
                    TopologyConfigPortNode peerPortNode = popup.SelectedPeerNode;
                    return peerPortNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Editing never starts on a single click.
        /// </summary>
        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
        {
            return false;
        }
    }
}
