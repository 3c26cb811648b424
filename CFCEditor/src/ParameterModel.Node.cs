/*
 * Leaf row of the parameter table for one CFC parameter. It keeps the edited Value text apart from
 * the parameter until ParameterModel reads it.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
    internal class ParameterNode : ITreeTableNode
    {
        /// <summary>
        /// These indices match the order in which ParameterModel adds its four columns.
        /// </summary>
        private const int COLUMNINDEX_PARAMETER = 0;
        private const int COLUMNINDEX_TYPE = 1;
        private const int COLUMNINDEX_VALUE = 2;
        private const int COLUMNINDEX_INITIALVALUE = 3;

        private ParameterModel _model;
        private ICFCParameter _parameter;
        private int _nIndex;
        /// <summary>
        /// Pending text of the Value cell. It starts as the parameter's value, or empty when that
        /// is null, so ParameterModel can compare the two.
        /// </summary>
        private string _stNewValue;

        public ParameterNode(ParameterModel model, ICFCParameter parameter, int nIndex)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            _model = model;
            _parameter = parameter;
            _nIndex = nIndex;
            _stNewValue = _parameter.Value != null ? _parameter.Value : string.Empty;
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
        /// A null identifier, type or initial value is shown as an empty string. Any index outside
        /// 0 to 3 throws.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case COLUMNINDEX_PARAMETER:
                    return _parameter.Identifier == null ? string.Empty : _parameter.Identifier;
                case COLUMNINDEX_TYPE:
                    return _parameter.Type == null ? string.Empty : _parameter.Type.ToString();
                case COLUMNINDEX_VALUE:
                    return _stNewValue;
                case COLUMNINDEX_INITIALVALUE:
                    return _parameter.InitialValue == null ? string.Empty : _parameter.InitialValue;
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        /// <summary>
        /// Only the Value column can be written. The text is stored here, not in the parameter, and
        /// the model raises a change event naming this row's index. A null value throws, even for
        /// the Value column.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (nColumnIndex == COLUMNINDEX_VALUE)
            {
                _stNewValue = value.ToString();
                _model.RaiseChanged(new TreeTableModelEventArgs(null, _nIndex, this));
            }
            else
            {
                throw new InvalidOperationException("This cell is read-only.");
            }
        }

        /// <summary>
        /// A parameter row has no children, so index lookups return -1, GetChild returns null and
        /// swapping does nothing.
        /// </summary>
        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public bool IsEditable(int nColumnIndex)
        {
            return nColumnIndex == COLUMNINDEX_VALUE;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        public ICFCParameter Parameter
        {
            get { return _parameter; }
        }

        public string NewValue
        {
            get { return _stNewValue; }
        }
    }
}
