using System;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    /// <summary>
    /// SRDOMappingLabelNode represents a label node,
    /// which holds the plain or the inverted data object
    /// of an SRDO mapping.
    /// </summary>
    internal class SRDOMappingLabelNode : ITreeTableNode
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SRDOMappingLabelNode"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="bPlainObject">Plain data object?</param>
        /// <param name="item">The item.</param>
		public SRDOMappingLabelNode(SRDOMappingNodeModel model,
									bool bPlainObject,
									SRDOMapping item)
		{
            _srdomapping = item;
            _model = model;
            _bPlainObject = bPlainObject;
            // The child is created up front so GetIndex has a node to compare before GetChild is
            // first called.
            _child = new SRDOMappingNode(this);
		}

        #endregion

        #region ITreeTableNode implementation

        /// <summary>
        /// Gets the count of children nodes.
        /// </summary>
        /// <value>
        /// always 1.
        /// </value>
        public int ChildCount
        {
            // Each label has exactly one data row, showing the plain or inverse entry.
            get { return 1; }
        }

        /// <summary>
        /// Does the node have any children.
        /// </summary>
        /// <value>
        /// true, because every SRDOMappingLabelNode has 1 child node.
        /// </value>
        public bool HasChildren
        {
            get { return true; }
        }

        /// <summary>
        /// Gets child node by index.
        /// </summary>
        /// <param name="nIndex">index</param>
        /// <returns>child node</returns>
        public ITreeTableNode GetChild(int nIndex)
        {
            // Each call builds a new SRDOMappingNode and replaces _child. GetIndex matches only
            // the node from the latest call, compared with Equals.
            if (nIndex == 0)
            {
                this._child = new SRDOMappingNode(this);
                return this._child;
            }
            return null;
        }

        /// <summary>
        /// Gets child index.
        /// </summary>
        /// <param name="node">child node</param>
        /// <returns>child index, else -1 when the node is unknown</returns>
        public int GetIndex(ITreeTableNode node)
        {
            if (node.Equals(this._child))
                return 0;
            return -1;
        }

        /// <summary>
        /// Return value for column at index nColumnIndex.
        /// </summary>
        /// <param name="nColumnIndex">Index of column to return value from.</param>
        /// <returns> If nColumnIndex==0, the node name will be returned.
        ///            Else an empty string will be returned.</returns>
        public object GetValue(int nColumnIndex)
        {
            // Column 0 shows the label text chosen by the plain or inverse flag. All other columns
            // are empty.
            if (nColumnIndex == 0)
            {
                if (this._bPlainObject)
                {
                    return Strings.PlainDataObject;
                }
                return Strings.InvertedDataObject;
            }
            return string.Empty;
        }

        /// <summary>
        /// Determines whether the specified column is editable.
        /// </summary>
        /// <param name="nColumnIndex">Index of the column.</param>
        /// <returns>
        ///  false because no column is editable.
        /// </returns>
        public bool IsEditable(int nColumnIndex)
        {
            // No column of a label row is editable; editing happens on the data row.
            return false;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="nColumnIndex">Index of the column.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="NotImplementedException">because node is not editable</exception>
        public void SetValue(int nColumnIndex, object value)
        {
            // SetValue throws for every column, matching IsEditable returning false.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Swaps the children.
        /// </summary>
        /// <param name="nIndex1">The index one.</param>
        /// <param name="nIndex2">The index two.</param>
        /// <exception cref="NotImplementedException">because children cannot be swaped</exception>
        public void SwapChildren(int nIndex1, int nIndex2)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the parent node of the mapping entry nodes.
        /// </summary>
        /// <value>
        /// The parent node.
        /// </value>
        public ITreeTableNode Parent
        {
            // Label nodes are top-level rows, so they have no parent.
            get { return null; }
        }

        #endregion

        #region Public attributs

        /// <summary>
        /// Gets the mapping entry.
        /// </summary>
        /// <value>
        /// The mapping entry.
        /// </value>
        public PDOMappingEntry Mapping
        {
            get 
            {
                PDOMappingEntry pdoMapping = null;
                // Null when there is no SRDO mapping or the side this label stands for is not set.
                if (this._srdomapping != null)
                {
                    // The same flag picks the side here and in the form's Delete handler, so both
                    // act on the same object.
                    if (this.IsPlainObject)
                        pdoMapping = this._srdomapping.MappingPlainObject;
                    else
                        pdoMapping = this._srdomapping.MappingInverseObject;
                }
                return pdoMapping;
            }
        }

        /// <summary>
        /// Gets the SRDO mapping.
        /// </summary>
        /// <value>
        /// The SRDO mapping.
        /// </value>
		public SRDOMapping SRDOMapping
		{
            get { return this._srdomapping; }
		}

        /// <summary>
        /// Gets the model of the SRDO mapping.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        public SRDOMappingNodeModel Model
        {
            get { return this._model; }
        }

        /// <summary>
        /// Is plain or inverse data object?
        /// </summary>
        /// <value>
        /// <c>true</c> if [is plain object]; otherwise, <c>false</c>.
        /// </value>
        public bool IsPlainObject
        {
            get { return this._bPlainObject; }
        }

        #endregion

        #region private attributes

        /// <summary>
        /// True: It is a plain data object.
        /// False: It is a inverse data object.
        /// </summary>
        private bool _bPlainObject;

        /// <summary>
        /// model of the SRDO mapping node
        /// </summary>
        private SRDOMappingNodeModel _model;

        /// <summary>
        /// Child node
        /// </summary>
        private SRDOMappingNode _child;

        /// <summary>
        /// SRDO mapping
        /// </summary>
        private SRDOMapping _srdomapping;

        #endregion

    }
}
