/*
 * Represents one dictionary object as a tree-table row and supplies the cell values, editability,
 * tooltips and child list that ODModel exposes. A node is bound to its object through SetItemData,
 * which registers it in the model's object-to-node table and rebuilds the children from a
 * structured object's sub-objects, reusing nodes from the model cache. Structural edits go through
 * AddChild and RemoveChild, so that the model raises Inserted or Removed events. The model's
 * ShowChildren switch hides every node's children at once. ODNodeComparer orders nodes by their
 * objects for the model's sorting.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
	using Controls = PELTELOR.ElreVia.Controls.Controls;

	public class ODNode : ITreeTableNode2
	{
		/// <summary>
		/// Column positions used by IsEditable and GetToolTipText; GetValue and SetValue use the
		/// same numbers as literals.
		/// </summary>
		private const int COLUMN_INDEX = 0;
		private const int COLUMN_NAME = 1;
		private const int COLUMN_DATATYPE = 2;
		private const int COLUMN_DEFAULTVALUE = 3;
		private const int COLUMN_ACCESSTYPE = 4;
		private const int COLUMN_VARIABLE_MAPPING = 5;
		#region attributes
		private IODObject _object = null;
		private ODModel _model;
		private ITreeTableNode _parent;

		public void SetItemData(IODObject ItemData, Predicate<IODObject> filtermatch)
		{
			// Rebinding to the same instance does nothing: no child rebuild and no Changed event.
			if (_object != ItemData)
			{
				_object = ItemData;
				_model.UpdateItemCache(ItemData, this);
				// Children are rebuilt from scratch; the old child nodes leave the list without
				// Removed events, and the Changed event below asks for a refresh.
				_lChilds.Clear();
				IStructuredObject obj;
				if ((obj = _object as IStructuredObject) != null)
				{
					IEnumerator it = obj.SubObjectList.GetEnumerator();
					while (it.MoveNext())
					{
						// Every sub-object is tested against the filter, and the filter is passed
						// down so nested nodes are filtered the same way.
						if (null == filtermatch || filtermatch.Invoke((IODObject)it.Current))
						{
							IODObject currentObj = it.Current as IODObject;
							if (currentObj != null)
							{
								ODNode list = null;
								// Nodes are looked up in the model cache but not added to it here;
								// only ODModel.AddODNode adds entries.
								_model.dtModelCache.TryGetValue(ODNode.GetHashCode(currentObj.Index, currentObj.SubIndex), out list);
								if (list == null)
								{
									list = new ODNode(currentObj, _model, filtermatch);
								}
								else
								{
									list.SetItemData(currentObj, filtermatch);
								}
								this.AddChild(list);
							}
						}
					}
				}
				
				// No event is raised during construction; the caller that inserts the new node
				// reports it.
				if (!_bInConstructor)
					this._model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
			}
		}
		public IODObject ItemData
		{
			get
			{
				return _object;
			}
		}
		List<ODNode> _lChilds = new List<ODNode>();
		#endregion attributes

		#region construction
		/// <summary>
		/// True only while the constructor's SetItemData runs.
		/// </summary>
		private bool _bInConstructor = true;
		public ODNode(IODObject item, ODModel model, Predicate<IODObject> filtermatch)
		{
			_model = model;
			_parent = null;
			SetItemData(item, filtermatch);
			_bInConstructor = false;
		}

		public void AddChild(ODNode child)
		{
			// The event index is the child's new last position in the list.
			child._parent = this;
			this._lChilds.Add(child);
			this._model.RaiseInserted(new TreeTableModelEventArgs(this, this._lChilds.Count - 1, child));
		}

		public void RemoveChild(ODNode child)
		{
			// The child must be in the list: IndexOf returns -1 otherwise and RemoveAt throws
			// ArgumentOutOfRangeException.
			int index = this._lChilds.IndexOf(child);
			this._lChilds.RemoveAt(index);
			child._parent = null;
			this._model.RaiseRemoved(new TreeTableModelEventArgs(this, index, child));
		}

        /// <summary>
        /// Puts the index in the upper 16 bits and the sub-index in the low byte, while a negative
        /// sub-index fills all low 16 bits. Example: 0x1018 with -1 gives 0x1018FFFF and with
        /// sub-index 4 gives 0x10180004, so a top-level key differs from any sub-index key.
        /// </summary>
        public static int GetHashCode(uint uiIndex, int iSubIndex)
        {
            if (iSubIndex < 0/* -1 */)
                return ((int)uiIndex * (1 << 16)) | 0x0000FFFF;
            return (int)((uiIndex*( 1 << 16 )) | (Byte)iSubIndex);
        }
        #endregion construction

        #region Controls.ITreeTableNode Member

        public object GetValue(int nColumnIndex)
		{
			// Hexadecimal display mode is requested, so index and sub-index are shown in hex.
			Core.LanguageModel.IConverterToIEC converter = ((Core.LanguageModel.ILanguageModelManager21)APEnvironment.LanguageModelMgr).GetConverterToIEC(true, true, Core.LanguageModel.DisplayMode.Hexadecimal);
			switch (nColumnIndex)
			{
				case 0:
					string strIndex = converter.GetInteger(_object.Index, Core.LanguageModel.TypeClass.Word);
					Image img = null;
					if (_object is ISimpleObject)
					{
						// Only a node with a parent shows ':' plus the sub-index; a simple object
						// at root level shows its index alone.
						if (_parent != null)
						{
							// SubIndex needed
							string strSubIndex = converter.GetInteger(((ISimpleObject)_object).SubIndex, Core.LanguageModel.TypeClass.Byte);
							strIndex = strIndex + ":" + strSubIndex;
						}
						// Objects owned by the IORange, SDORange or SafeIORange owners get the
						// protected icon variant.
						if (_object.Owner == ObjectOwner.IORange || _object.Owner == ObjectOwner.SDORange || _object.Owner == ObjectOwner.SafeIORange)
							img = IconHelper.s_imgProtectedObject;
						else
							img = IconHelper.s_imgObject;
					}
                    else
                    {
                        if (_object.Owner == ObjectOwner.IORange || _object.Owner == ObjectOwner.SDORange || _object.Owner == ObjectOwner.SafeIORange)
							img = IconHelper.s_imgProtectedFolder;
						else
							img = IconHelper.s_imgFolder;
					}
					return new Controls.IconLabelTreeTableViewCellData(img, strIndex);

				case 1:
					return _object.ParameterName;

				case 2:
					if (_object is ISimpleObject)
						return (_object as ISimpleObject).DataType.ToString() ;
					else
						return string.Empty;

				case 3:
					ISimpleObject simpleObj;
					if (_object is ISimpleObject && (simpleObj = (ISimpleObject)_object) != null)
					{
						if (!String.IsNullOrEmpty(simpleObj.IECDefaultValue))
							return simpleObj.IECDefaultValue;
						else
							return string.Empty;
					}
					else
						return string.Empty;

				case 4:
					if (_object is ISimpleObject)
						return ObjectDictionary.EDSHelper.ConvertAccessType((_object as ISimpleObject).AccessType);
					else
						return string.Empty;

				case 5:
					string str = string.Empty;
					Image mappingImg = null;
					// The mapping icon appears only when the cell is editable; the label is the
					// mapped IEC variable or empty.
					if(IsEditable(COLUMN_VARIABLE_MAPPING))
						mappingImg = IconHelper.s_imgMapToExisting;
					if (_object is ISimpleObject && !string.IsNullOrEmpty((_object as ISimpleObject).IECVariable))
						str = (_object as ISimpleObject).IECVariable;
					return new IconLabelTreeTableViewCellData(mappingImg, str);

				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public bool HasChildren
		{
			get
			{
				return ChildCount > 0;
			}
		}

		public int ChildCount
		{
			get
			{
                // With ShowChildren off every node reports zero children, which also makes
                // HasChildren false and GetChild return null.
                if (_model.ShowChildren)
				    return _lChilds.Count;
                return 0;
			}
		}

		public void SetValue(int nColumnIndex, object value)
		{
			switch (nColumnIndex)
			{
				case 1: //naming
					_object.ParameterName = value as string;
					return;

				case 5: // variable mapping
					// A label that is null or not a string falls through to the read-only
					// exception below.
					string strValue = ((value as IconLabelTreeTableViewCellData)?.Label as string);
					if (strValue != null)
					{
						strValue = strValue.Trim();
						if (_object != null)
						{
							((ISimpleObject)_object).IECVariable = strValue;
							return;
						}
					}
					break;

				case 3: //default
					ObjectPropertyViewAdaptor viewProps = ObjectPropertyViewAdaptorFactory.CreateObjectPropertyViewAdaptor(null, _object);
					viewProps.Properties[5u].Value = value;
					return;
			}
			// Reached for columns 0, 2, 4 and any other number, and for column 5 without a string
			// label.
			throw new InvalidOperationException("This cell is read-only.");
		}

		/// <summary>
		/// Also returns -1 while ShowChildren is off, or when the node is not an ODNode bound to a
		/// simple object.
		/// </summary>
		public int GetIndex(ITreeTableNode node)
		{
            // The position comes from _lChilds, matched by sub-index. It is -1 for a different
            // index or a non-structured parent.
            if (_model.ShowChildren && _object is IStructuredObject && node is ODNode && (node as ODNode).ItemData  is ISimpleObject)
            {
                ISimpleObject dummyChild = (node as ODNode).ItemData as ISimpleObject;
				if (dummyChild != null && dummyChild.Index != _object.Index)
					return -1;
				int i = -1;
				foreach (ODNode item in _lChilds)
				{
					i++;
					ISimpleObject itemObj = item.ItemData as ISimpleObject;
					if (dummyChild != null && itemObj != null && itemObj.SubIndex == dummyChild.SubIndex)
						return i;
				}

            }
			return -1;
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
            // Does nothing while children are hidden, and raises no model event either way.
            if (_model.ShowChildren)
            {
                var def = _lChilds[nIndex1];
                _lChilds[nIndex1] = _lChilds[nIndex2];
                _lChilds[nIndex2] = def;
            }

		}

        public ITreeTableNode GetChild(int nIndex)
		{
			if ((nIndex < ChildCount) && (nIndex >= 0))
				return _lChilds[nIndex] as ODNode;
			else
				return null;
		}

		public bool IsEditable(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case COLUMN_NAME:
				case COLUMN_DEFAULTVALUE:
				case COLUMN_VARIABLE_MAPPING:
					// The name column is editable for any kind of object; default value and
					// mapping need a simple object.
					if (nColumnIndex != COLUMN_NAME && !(_object is ISimpleObject))
						break;
					// Only objects owned by User or CurrentOD are editable, and mapping also needs
					// index 8192 or above, e.g. a User-owned object at 0x1800 (6144) cannot be
					// mapped.
					if ((_object.Owner == ObjectOwner.User || _object.Owner == ObjectOwner.CurrentOD) && !(nColumnIndex == COLUMN_VARIABLE_MAPPING && _object.Index < 8192))
						return true;
				break;
			}

			return false;
			
		}

        public ITreeTableNode Parent
		{
			get
			{
				return _parent;
			}
		}

		public string GetToolTipText(int nColumnIndex)
		{
			if (nColumnIndex == COLUMN_VARIABLE_MAPPING && this.IsEditable(nColumnIndex) == false)
			{
				// Matches IsEditable's index check: below 8192 gives the second text, otherwise
				// the owner or object kind kept the cell read-only.
				if (_object.Index >= 8192)
					return Strings.NoMappingPossible;
				return Strings.NoMappingOnComObjects;
			}
			return string.Empty;
		}

		#endregion
	}
	class ODNodeComparer : IComparer<ODNode>, IComparer
	{
		/// <summary>
		/// One shared comparer, so node order is exactly the order of their dictionary objects.
		/// </summary>
		static ODObjectComparer s_comparer = new ODObjectComparer();

		#region IComparer<ODNode> Members

		public int Compare(ODNode x, ODNode y)
		{
			// A null on either side counts as equal.
			if(x!= null && y != null)
				return s_comparer.Compare(x.ItemData, y.ItemData);
			return 0;
		}

		#endregion

		#region IComparer Members

		public int Compare(object x, object y)
		{
			// Arguments that are not ODNode become null and so compare equal.
			ODNode ax = x as ODNode;
			ODNode ay = y as ODNode;
			return Compare(ax, ay);
		}

		#endregion
	}
}
