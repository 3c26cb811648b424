/*
 * One row of the connection selection table, wrapping a single EthernetIPConnection; it has no
 * parent and no children. GetValue maps the view's column index onto fixed logical columns,
 * shifting past the RPI column when it is hidden. The size columns show an enum label when the
 * connection's parameter has a matching entry, and otherwise show the plain number. Only the RPI
 * can be edited; the entered value is kept within the connection's minimum and maximum, and the
 * model is then told that the row changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    internal class EthernetIPConnectionSelectNode : ITreeTableNode
    {
        private EthernetIPConnectionSelectModel _model;
        private EthernetIPConnection _node;
        private EthernetIPConnectionSelectNode _root = null;

        public EthernetIPConnection ItemData
        {
            get { return _node; }
            set { _node = value; }
        }

        public EthernetIPConnectionSelectNode(EthernetIPConnection item, EthernetIPConnectionSelectModel model)
        {
            _root = this;

            _node = item;
            _model = model;
        }

        /// <summary>
        /// Logical indices as they are with every optional column shown. Output size comes before
        /// input size here, which matches the order in which the model adds its columns.
        /// </summary>
        private const int COLUMN_CONNECTIONNAME = 0;
        private const int COLUMN_RPI = 1;
        private const int COLUMN_INPUTSIZE = 3;
        private const int COLUMN_OUTPUTSIZE = 2;
        private const int COLUMN_CONFIGSIZE1 = 4;
        private const int COLUMN_CONFIGSIZE2 = 5;
        private const int COLUMN_CONPATH = 6;


        public object GetValue(int nColumnIndex)
        {
            int i = 0;
            // Example: with RPI hidden, view column 1 becomes i = 2, so output size is shown. A
            // hidden path column needs no shift, because it comes last.
            if (!_model.ShowRPI && nColumnIndex >= COLUMN_RPI)
                i = nColumnIndex + 1;
            else
                i = nColumnIndex;
            switch (i)
            {
                case COLUMN_CONNECTIONNAME:
                    // The number is the row's position plus one, so the third row reads "3. "
                    // followed by the name.
                    if (_model.ShowConnectionNumber)
                        return (((AbstractTreeTableModel)_model).Sentinel.GetIndex(this) + 1).ToString() + ". " + _node.stConnectionName;
                    else
                        return _node.stConnectionName;

                case COLUMN_RPI:
                    return _node.uiRPI.ToString();

                case COLUMN_INPUTSIZE:
                    if (_node.TOParameter != null && _node.TOParameter.EnumtypeList.Count > 0)
                    {
                        // The enum value and the size are compared as strings. A TO size of 32
                        // with an entry S of value 32 shows "S (32)"; with no match, the plain
                        // number is shown.
                        var enumType = _node.TOParameter.EnumtypeList.FirstOrDefault(item => string.Equals(item.lEnumValue.ToString(), _node.uiTOSize.ToString(), StringComparison.InvariantCultureIgnoreCase));
                        if (enumType != null)
                            return enumType.stEnumString + " (" + enumType.lEnumValue.ToString() + ")";
                        else
                            return _node.uiTOSize.ToString();
                    }
                    else
                        return _node.uiTOSize.ToString();

                case COLUMN_OUTPUTSIZE:
                    if (_node.OTParameter != null && _node.OTParameter.EnumtypeList.Count > 0)
                    {
                        var enumType = _node.OTParameter.EnumtypeList.FirstOrDefault(item => string.Equals(item.lEnumValue.ToString(), _node.uiOTSize.ToString(), StringComparison.InvariantCultureIgnoreCase));
                        if (enumType != null)
                            return enumType.stEnumString + " (" + enumType.lEnumValue.ToString() + ")";
                        else
                            return _node.uiOTSize.ToString();
                    }
                    else
                        return _node.uiOTSize.ToString();

                case COLUMN_CONFIGSIZE1:
                    // A config size of 0 leaves the cell empty. The proxy config parameter is
                    // preferred, and the size parameter is used only when it is null.
                    if (_node.uiProxyConfigSize > 0)
                    {
                        var param = _node.proxyConfigParameter ?? _node.proxyConfigParameterSize;
                        if (param != null && param.EnumtypeList.Count > 0)
                        {
                            var enumType = param.EnumtypeList.FirstOrDefault(item => string.Equals(item.lEnumValue.ToString(), _node.uiProxyConfigSize.ToString(), StringComparison.InvariantCultureIgnoreCase));
                            if (enumType != null)
                                return enumType.stEnumString + " (" + enumType.lEnumValue.ToString() + ")";
                            else
                                return _node.uiProxyConfigSize.ToString();
                        }
                        // Reached when neither parameter exists or the enum list is empty.
                        return _node.uiProxyConfigSize.ToString();
                    }
                    else
                        return string.Empty;

                case COLUMN_CONFIGSIZE2:
                    if (_node.uiTargetConfigSize > 0)
                    {
                        // Same rule as config size 1, applied to the target configuration.
                        var param = _node.targetConfigParameter ?? _node.targetConfigParameterSize;
                        if (param != null && param.EnumtypeList.Count > 0)
                        {
                            var enumType = param.EnumtypeList.FirstOrDefault(item => string.Equals(item.lEnumValue.ToString(), _node.uiTargetConfigSize.ToString(), StringComparison.InvariantCultureIgnoreCase));
                            if (enumType != null)
                                return enumType.stEnumString + " (" + enumType.lEnumValue.ToString() + ")";
                            else
                                return _node.uiTargetConfigSize.ToString();
                        }
                        return _node.uiTargetConfigSize.ToString();
                    }
                    else
                        return string.Empty;

                case COLUMN_CONPATH:
                    if (_node.ConnectionPath != null)
                        return _node.ConnectionPath.ToString();
                    else
                        return string.Empty;

                default:
                    // Raised for any index that falls outside 0..6 after the shift.
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public int ChildCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Only acts when the RPI column is shown and is the one being set. A failed TryParse
        /// leaves 0, which the lower clamp then raises to MinRPI. For example, entering 5000 with
        /// MaxRPI 1000 stores 1000.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            if (_model.ShowRPI && nColumnIndex == COLUMN_RPI)
            {
                uint.TryParse(value.ToString(), out _node.uiRPI);
                if (_node.uiRPI > _node.MaxRPI)
                    _node.uiRPI = _node.MaxRPI;
                if (_node.uiRPI < _node.MinRPI)
                    _node.uiRPI = _node.MinRPI;
                _model.RaiseChanged(this);
            }
        }

        /// <summary>
        /// Together with SwapChildren and GetChild, this completes the leaf contract: there are no
        /// children to index, swap or return.
        /// </summary>
        public int GetIndex(ITreeTableNode node)
        {
            return 0;
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {

        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        /// <summary>
        /// Only view column 1 can be edited, and only while the current RPI is above 0.
        /// </summary>
        public bool IsEditable(int nColumnIndex)
        {
            if (nColumnIndex == COLUMN_RPI && _node.uiRPI > 0)
                return true;
            else
                return false;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }
    }
}
