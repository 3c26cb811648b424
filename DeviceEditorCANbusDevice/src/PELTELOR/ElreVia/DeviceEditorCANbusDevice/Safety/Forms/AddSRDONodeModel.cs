/*
 * Supplies a two-level, read-only tree table: each added SRDO becomes a root row and each of its
 * mappings a child row. Cell text is not stored. Every GetValue call builds a fresh view item from
 * the SRDO or mapping and reads the text for the requested column. The model fixes four columns,
 * whose indices are the COLUMN_ constants, and counts how many roots it has received.
 */
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using PELTELOR.ElreVia.Controls.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
 
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    /// <summary>
    /// Leaf row for one mapping of an SRDO; it has no children and refuses edits.
    /// </summary>
    internal class AddSRDOMappingNode : ITreeTableNode
    {
        private SRDOMapping _mappingItem;
        private AddSRDONode _parent;

        public AddSRDOMappingNode(AddSRDONode parent, SRDOMapping mapping)
        {
            _parent = parent;
            _mappingItem = mapping;
        }

        public int ChildCount
        {
            get { return 0; }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public SRDOMapping MappingItem
        {
            get { return _mappingItem; }
        }

        public ITreeTableNode Parent
        {
            get { return _parent; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        public object GetValue(int nColumnIndex)
        {
            // The mapping view item wraps a view item of the parent SRDO, so the parent must not
            // be null. Sub-item positions 0 to 3 line up with the column constants.
            SRDOMappingViewItem listViewItem = new SRDOMappingViewItem(new SRDOViewItem(_parent.ItemData), _mappingItem);
            switch (nColumnIndex)
            {
                case AddSRDONodeModel.COLUMN_NAME:
                    return listViewItem.SubItems[0].Text;
                case AddSRDONodeModel.COLUMN_OBJECT:
                    return listViewItem.SubItems[1].Text;
                case AddSRDONodeModel.COLUMN_INVERSEOBJECT:
                    return listViewItem.SubItems[2].Text;
                case AddSRDONodeModel.COLUMN_BITLENGTH:
                    return listViewItem.SubItems[3].Text;
                default:
                    // Any column outside 0 to 3 shows as empty.
                    return string.Empty;
            }
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public void SetValue(int nColumnIndex, object value)
        {
            throw new NotSupportedException();
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Root row for one SRDO. Its child list is built once in the constructor from lMappings, so
    /// mappings added to the SRDO later do not appear as rows.
    /// </summary>
    internal class AddSRDONode : ITreeTableNode
    {
        private SRDOObject _SRDOitem;
        private AddSRDONodeModel _model;
        List<AddSRDOMappingNode> _children = new List<AddSRDOMappingNode>();

        public AddSRDONode(SRDOObject item, AddSRDONodeModel model)
        {
            this._SRDOitem = item;
            this._model = model;
            // lMappings must be non-null; an SRDO with an empty list yields a root without
            // children.
            foreach (SRDOMapping mapping in item.lMappings)
            {
                _children.Add(new AddSRDOMappingNode(this, mapping));
            }
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public bool HasChildren
        {
            get { return (ChildCount > 0); }
        }

        public SRDOObject ItemData
        {
            get { return _SRDOitem; }
        }

        public ITreeTableNode Parent
        {
            // Roots have no parent node in this model.
            get { return null; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return _children[nIndex];
        }

        public int GetIndex(ITreeTableNode node)
        {
            // Returns -1 for a node that is not a mapping row of this SRDO, because the cast then
            // yields null.
            return _children.IndexOf(node as AddSRDOMappingNode);
        }

        public object GetValue(int nColumnIndex)
        {
            // Only the name column has text for an SRDO row; the other columns stay empty, so
            // mapping details show only on the child rows.
            SRDOViewItem item = new SRDOViewItem(_SRDOitem);
            switch (nColumnIndex)
            {
                case AddSRDONodeModel.COLUMN_NAME:
                    return item.Text;
                case AddSRDONodeModel.COLUMN_OBJECT:
                    return string.Empty;
                case AddSRDONodeModel.COLUMN_INVERSEOBJECT:
                    return string.Empty;
                case AddSRDONodeModel.COLUMN_BITLENGTH:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public void SetValue(int nColumnIndex, object value)
        {
            throw new InvalidOperationException("This cell is read-only.");
        }

        /// <summary>
        /// Left empty, so reorder requests on SRDO rows are ignored instead of raising an error.
        /// </summary>
        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
    }

    internal class AddSRDONodeModel : AbstractTreeTableModel
    {
        /// <summary>
        /// Column indices used by both node types' GetValue; they must match the order of the
        /// AddColumn calls below.
        /// </summary>
        public const int COLUMN_BITLENGTH = 3;
        public const int COLUMN_INVERSEOBJECT = 2;
        public const int COLUMN_NAME = 0;
        public const int COLUMN_OBJECT = 1;

        private uint _uiNumberOfItems;
        private TreeTableView _view;

        public AddSRDONodeModel(TreeTableView view)
        {
            _view = view;
            // Every column uses the shared renderer that draws SRDO rows in bold.
            UnderlyingModel.AddColumn(Strings.SRDO_ColumnName, HorizontalAlignment.Left, MySRDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.SRDO_ColumnObject, HorizontalAlignment.Left, MySRDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.SRDO_ColumnInverseObject, HorizontalAlignment.Left, MySRDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.SRDO_ColumnBitLength, HorizontalAlignment.Left, MySRDOLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
        }

        public uint NumberOfItems
        {
            get { return _uiNumberOfItems; }
        }

        public TreeTableView View
        {
            get { return _view; }
        }

        /// <summary>
        /// Wraps the SRDO, appends it as a root row and increments the counter. Adding the same
        /// SRDO twice gives two rows and counts both.
        /// </summary>
        public AddSRDONode AddSRDONode(SRDOObject item)
        {
            AddSRDONode newItem = new AddSRDONode(item, this);
            UnderlyingModel.AddRootNode(newItem);
            _uiNumberOfItems++;
            return newItem;
        }
    }
}
