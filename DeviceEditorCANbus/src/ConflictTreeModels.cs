/*
 * Tree-table models for two CAN conflict lists: node ids that are taken more than once, and PDOs
 * with an invalid COB-ID. Each Select model defines its columns and adds flat rows. Each row node
 * reports its cell values by column index and takes an edited cell back. A node-id row writes into
 * its own NodeID and raises a change on its model; a COB-ID row writes straight into the PDO's
 * data. Rows have no children, so the tree members answer as for a leaf.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The rows of node ids that are taken more than once: the text that names the use, the device,
    /// and the node id, which the user edits to mend the clash.
    /// </summary>
    public abstract class DoubleNodeIdNodeBase : ITreeTableNode
    {
        public const int COLUMN_NAME = 0;
        public const int COLUMN_NODEID = 1;

        /// <summary>
        /// The owning model, used to raise a change after an edit.
        /// </summary>
        readonly DoubleNodeIdSelectModel _model;
        readonly string _stIdentName;

        protected DoubleNodeIdNodeBase(DoubleNodeIdSelectModel model, string stIdentName, string stDeviceName, ushort usNodeId)
        {
            _model = model;
            _stIdentName = stIdentName;
            DeviceName = stDeviceName;
            NodeID = usNodeId;
        }

        public string DeviceName { get; private set; }

        public ushort NodeID { get; private set; }

        public object GetValue(int nColumnIndex)
        {
            // Column 0 shows the identity name; every other index shows the node id.
            return nColumnIndex == COLUMN_NAME ? (object)_stIdentName : NodeID;
        }

        /// <summary>A node id is 1..127; the value comes as the edited text or as a number.</summary>
        public void SetValue(int nColumnIndex, object value)
        {
            if (nColumnIndex != COLUMN_NODEID)
                return;
            // Convert.ToInt32 takes either the edited string or a number, and the result is
            // clamped: "200" becomes 127 and "0" becomes 1. Text that is not a number makes
            // Convert.ToInt32 throw, and NodeID stays unchanged.
            NodeID = (ushort)Math.Max(1, Math.Min(0x7F, Convert.ToInt32(value)));
            // Tells the model that this row changed, so the view can redraw it.
            _model.RaiseChanged(new TreeTableModelEventArgs(this, nColumnIndex, this));
        }

        public bool IsEditable(int nColumnIndex)
        {
            return nColumnIndex == COLUMN_NODEID;
        }

        /// <summary>
        /// Every row is a leaf: no children, no parent, index -1, and swapping does nothing.
        /// </summary>
        public int ChildCount
        {
            get { return 0; }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
    }

    /// <summary>The node id of a device's SDO channel; channel 1 is the device's own node id.</summary>
    public class DoubleSDOChannelID : DoubleNodeIdNodeBase
    {
        public DoubleSDOChannelID(DoubleNodeIdSelectModel model, string stIdentName, string stDeviceName, ushort usNodeId, byte bySDOChannel)
            : base(model, stIdentName, stDeviceName, usNodeId)
        {
            SDOChannel = bySDOChannel;
        }

        public byte SDOChannel { get; private set; }
    }

    /// <summary>The node id under which a manager sends its heartbeat.</summary>
    public class DoubleHeartbeatID : DoubleNodeIdNodeBase
    {
        public DoubleHeartbeatID(DoubleNodeIdSelectModel model, string stIdentName, string stDeviceName, ushort usNodeId)
            : base(model, stIdentName, stDeviceName, usNodeId)
        {
        }
    }

    /// <summary>The node id of a manager's redundant partner.</summary>
    public class DoubleRedundancyNodeID : DoubleNodeIdNodeBase
    {
        public DoubleRedundancyNodeID(DoubleNodeIdSelectModel model, string stIdentName, string stDeviceName, ushort usNodeId)
            : base(model, stIdentName, stDeviceName, usNodeId)
        {
        }
    }

    public class DoubleNodeIdSelectModel : AbstractTreeTableModel
    {

        public DoubleNodeIdSelectModel(TreeTableView view)
        {
            // Both columns get a text box editor, but IsEditable allows edits only in the node id
            // column.
            UnderlyingModel.AddColumn(Strings.TreetableColumnName, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnNodeID, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
        }

        public void RemoveAllNodes()
        {
            UnderlyingModel.ClearRootNodes();
        }

        public void AddDoubleNodeID(string stIdentName, string stDeviceName, ushort usNodeId, byte bySDOChannel)
        {
            // Each row keeps a reference to this model so that its SetValue can raise the change.
            UnderlyingModel.AddRootNode(new DoubleSDOChannelID(this, stIdentName, stDeviceName, usNodeId, bySDOChannel));
        }

        public void AddDoubleHeartbeatID(string stIdentName, string stDeviceName, ushort usNodeId)
        {
            UnderlyingModel.AddRootNode(new DoubleHeartbeatID(this, stIdentName, stDeviceName, usNodeId));
        }

        public void AddDoubleRedundancyNodeID(string stIdentName, string stDeviceName, ushort usNodeId)
        {
            UnderlyingModel.AddRootNode(new DoubleRedundancyNodeID(this, stIdentName, stDeviceName, usNodeId));
        }
    }

    /// <summary>A PDO whose COB-ID is not valid: device, PDO, COB-ID (edited by the user) and the suggested COB-ID.</summary>
    public class WrongCobIdNode : ITreeTableNode
    {
        public const int COLUMN_DEVICE = 0;
        public const int COLUMN_PDO = 1;
        public const int COLUMN_INDEX = 2;
        public const int COLUMN_COBID = 3;
        public const int COLUMN_SUGGESTED = 4;

        public WrongCobIdNode(PDO pdo)
        {
            NodeData = pdo;
        }

        public PDO NodeData { get; private set; }

        public object GetValue(int nColumnIndex)
        {
            // Numbers are shown in hexadecimal through the language model's IEC converter.
            IConverterToIEC converter = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
            switch (nColumnIndex)
            {
                case COLUMN_DEVICE:
                    return NodeData.stDeviceName;
                case COLUMN_PDO:
                    return NodeData.stName;
                case COLUMN_INDEX:
                    return converter.GetInteger(NodeData.uiPDOIndex, TypeClass.Word);
                case COLUMN_COBID:
                    // Bits 30 and 31 are masked off, so only the identifier part shows: 0xC0000185
                    // appears as 0x185.
                    return converter.GetInteger(NodeData.pdodata.uiCobID & 0x3FFFFFFF, TypeClass.DWord);
                default:
                    // Column 4, and any higher index, shows the suggested COB-ID.
                    return converter.GetInteger(NodeData.uiSuggestedCobID, TypeClass.DWord);
            }
        }

        /// <summary>
        /// The COB-ID that the user typed (a number or a formula; without $NODEID the PDO's node id
        /// is added), bits 30 and 31 kept; a COB-ID that no PDO may take is not taken.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            if (nColumnIndex != COLUMN_COBID)
                return;
            bool bCalcWithoutNode;
            // CobIDHelper.CalcCobID evaluates the typed text and reports whether the result still
            // lacks the node id.
            uint uiCobID = CobIDHelper.CalcCobID(Convert.ToString(value), out bCalcWithoutNode);
            if (bCalcWithoutNode)
                uiCobID += NodeData.usNodeId;
            // The typed value supplies bits 0..29 and the current COB-ID keeps bits 30 and 31: a
            // current 0x80000180 and a typed 0x200 give 0x80000200.
            uiCobID = (uiCobID & 0x3FFFFFFF) | (NodeData.pdodata.uiCobID & 0xC0000000);
            // A value that fails the check is dropped without a message, and the PDO keeps its old
            // COB-ID.
            if (CobIDHelper.CheckPDOCobID(uiCobID))
                NodeData.pdodata.uiCobID = uiCobID;
        }

        public bool IsEditable(int nColumnIndex)
        {
            // Only the COB-ID column can be edited, and only when the PDO does not mark its COB-ID
            // read-only.
            return nColumnIndex == COLUMN_COBID && !NodeData.IsCOBIDReadonly;
        }

        public int ChildCount
        {
            get { return 0; }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
    }

    public class WrongCobIdSelectModel : AbstractTreeTableModel
    {

        public WrongCobIdSelectModel(TreeTableView view)
        {
            // The column order matches COLUMN_DEVICE..COLUMN_SUGGESTED in WrongCobIdNode.
            UnderlyingModel.AddColumn(Strings.TreetableColumnDevice, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnName, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnIndex, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnCOBID, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnSuggestedCOBID, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
        }

        public void RemoveAllNodes()
        {
            UnderlyingModel.ClearRootNodes();
        }

        public void AddWrongCobIdNodeID(PDO pdo)
        {
            // The row wraps the PDO itself, so an accepted edit changes that PDO directly.
            UnderlyingModel.AddRootNode(new WrongCobIdNode(pdo));
        }
    }
}
