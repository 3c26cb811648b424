/*
 * Supplies the data model behind an editable tree-table of assembly parameters, with one flat row
 * per parameter showing name, data type, bit length and help text. ParamNModel creates a
 * ParamNNode for each parameter and adds it as a root row while the view is in an update block.
 * Each ParamNNode reads and writes its parameter's fields for the grid. Every edit calls back into
 * the model's RaiseChanged so the view redraws that row. Nodes never have children or a parent, so
 * the model always finds a row's position among the sentinel's root children.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceEditorCIP.Extensions;
using PELTELOR.ElreVia.DeviceEditorCIP.Controls;


namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	#region class ParamModel

    /// <summary>
    /// ParamModel is the underlying Hierarchical data model used to feed
    /// data into the TreeTableView
    /// </summary>
	public class ParamNModel : AbstractTreeTableModel
	{
		/// <summary>
		/// View whose BeginUpdate/EndUpdate brackets each row addition or insertion.
		/// </summary>
		private TreeTableView _view;

		public  ParamNModel( TreeTableView view ) : base()
		{
			_view = view;

			// The order of these four columns fixes the column indexes that ParamNNode casts to
			// ParamNColumnIndex, so reordering them must be matched there; the last argument marks
			// each column as editable.
			UnderlyingModel.AddColumn(	Strings.TreetableColumnName			, HorizontalAlignment.Left	, MyLabelTreeTableViewRenderer.NormalString	    , TextBoxTreeTableViewEditor.TextBox	          , true);
			UnderlyingModel.AddColumn(	Strings.TreetableColumnDataType		, HorizontalAlignment.Left	, GenericCellTreeTableViewRenderer.Generic      , CIPParameterValueEditor.DataTypeEditor          , true);
			UnderlyingModel.AddColumn(	Strings.TreetableColumnBitLength    , HorizontalAlignment.Left 	, MyLabelTreeTableViewRenderer.NormalString 	, TextBoxTreeTableViewEditor.TextBox	          , true);
			UnderlyingModel.AddColumn(	Strings.TreetableColumnHelpString	, HorizontalAlignment.Left	, MyLabelTreeTableViewRenderer.NormalString	    , TextBoxTreeTableViewEditor.TextBox	          , true);
		}

        public void RaiseChanged(ParamNNode node)
        {
            if (node == null) throw new ArgumentNullException("node");

            // ParamNNode.Parent always returns null, so in practice the index is the node's
            // position among the root rows.
            int nIndex = node.Parent != null ? node.Parent.GetIndex(node) : this.UnderlyingModel.Sentinel.GetIndex(node);
            RaiseChanged(new TreeTableModelEventArgs(node.Parent, nIndex, node));
        }

		public void RemoveNode( ParamNNode node)
		{
			if( node == null)
				throw new System.ArgumentNullException("node");

			// For ParamNNode rows Parent is null, so removal takes the RemoveRootNode branch with
			// the node's root position.
			int index = node.Parent != null ? node.Parent.GetIndex(node) : this.UnderlyingModel.Sentinel.GetIndex(node);

			if( node.Parent != null)
			{
				ParamNNode parent = (ParamNNode)node.Parent;
				parent.RemoveChild(node);
				RaiseRemoved(new TreeTableModelEventArgs(parent, index, node));
			}
			else
			{
				this.UnderlyingModel.RemoveRootNode(index);
			}
		}

		public void Invalidate()
		{
			// With no rows there is nothing to anchor the event to; otherwise a structure change
			// at the first root asks the view to rebuild.
			if( this.UnderlyingModel.Sentinel.ChildCount > 0)
			{
				ITreeTableNode first = this.UnderlyingModel.Sentinel.GetChild(0);
				int index = first.Parent != null ? first.Parent.GetIndex(first) : this.UnderlyingModel.Sentinel.GetIndex(first);
				this.RaiseStructureChanged(new TreeTableModelEventArgs(null, index, first));
			}
		}

		#region public methods

		public ParamNNode AddParameterNode( AssemblyParameter item)
		{
			ParamNNode child = null;
			try
			{
				// The try/finally keeps BeginUpdate and EndUpdate paired even if creating or
				// adding the node throws.
				_view.BeginUpdate();
				child = new ParamNNode(item, this);
				UnderlyingModel.AddRootNode(child);
			}
			finally
			{
				_view.EndUpdate();
			}
			return child;
		}

		/// <summary>
		/// iIndex is the root position the new row takes, shifting later rows down.
		/// </summary>
		public void InsertParameterNode(int iIndex, AssemblyParameter item)
		{       
			try
			{
				_view.BeginUpdate();

				ParamNNode child = new ParamNNode( item, this);
				UnderlyingModel.InsertRootNode(iIndex, child);
			}
			finally
			{
				_view.EndUpdate();
			}
		}

		#endregion



		#region public properties

		public TreeTableView View
		{
			get {return _view; }
		}
		#endregion

        public ITreeTableNode GetNode(int index)
        {
            return UnderlyingModel.Sentinel.GetChild(index);
        }

        /// <summary>
        /// Swaps two root rows and raises a structure change for each index, and GetNode then
        /// returns the node now at that position.
        /// </summary>
        public void SwapNodes(int index1, int index2)
        {
            UnderlyingModel.Sentinel.SwapChildren(index1, index2);
            UnderlyingModel.RaiseStructureChanged(new TreeTableModelEventArgs(null, index1, GetNode(index1)));
            UnderlyingModel.RaiseStructureChanged(new TreeTableModelEventArgs(null, index2, GetNode(index2)));
        }
	}
	#endregion

	#region class ParamNNode
	public class ParamNNode:ITreeTableNode,ICIPParameterItemProvider
	{
		/// <summary>
		/// Choice list for the data type column; each name's array position becomes its key in
		/// _dataTypeItems.
		/// </summary>
		string[] _stDataTypes ={"BYTE", "INT", "UINT", "SINT", "USINT", "DINT", "UDINT", "LINT", "ULINT", "WORD", "DWORD", "LWORD", "REAL", "LREAL"};
		
		private AssemblyParameter _param;
		private ParamNModel _model;
		/// <summary>
		/// Maps enum value to display string for parameters that have an enum list.
		/// </summary>
		private System.Collections.Hashtable _cellItems = new System.Collections.Hashtable();
		private System.Collections.Hashtable _dataTypeItems = new System.Collections.Hashtable();

		private bool _bReadOnly = false;

		#region public methods

		public ParamNNode( AssemblyParameter item, ParamNModel model) 
		{
			_param = item;
			_model		 = model;
			if (item.EnumtypeList != null)
			{
				_cellItems = new System.Collections.Hashtable(item.EnumtypeList.Count);
				foreach (EnumType entry in item.EnumtypeList)
				{
					// With duplicate enum values the first entry's string is kept.
					if (!_cellItems.Contains(entry.lEnumValue))
					{
						_cellItems.Add(entry.lEnumValue, entry.stEnumString);
					}
				}
			}
			_dataTypeItems = new System.Collections.Hashtable(_stDataTypes.Length);
			int iOffset = 0;
			foreach (string element in _stDataTypes)
			{
				_dataTypeItems.Add(iOffset, element);
				iOffset++;
			}
		}
		
		public object GetValue( int nColumnIndex )
		{			
		    APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.OnlyIdentifier); 
			ParamNColumnIndex	column   = (ParamNColumnIndex) nColumnIndex;

			switch (column)
			{
				case ParamNColumnIndex.Name:
					return _param.stParameterName;

				case ParamNColumnIndex.DataType:
				{
				    try
				    {
				        // The loop counts entries until the mapped IEC name matches, and that
				        // count is used as the selection into Values of the same table, so both
				        // follow one enumeration order; with no match the counter ends at 14, one
				        // past the last entry.
				        string sIECType = CIPHelper.MapCIPTypeToIECType(_param.Datatype.ToDataTypeString());
			            int iCounter = 0;
			            foreach (DictionaryEntry ent in _dataTypeItems)
			            {
			                if(ent.Value.ToString() == sIECType)
			                {
			                    break;
			                }
			                iCounter++;
			            }
				        return new FixedChoiceCellTreeTableViewCellData(iCounter, _dataTypeItems.Values);
				    }
                    catch
                    {
                    }
				
					return new Range32CellTreeTableViewCellData(_param.Datatype.ToDataTypeString(), false);
				}
				
                
                case ParamNColumnIndex.BitSize:
					return _param.AssemblyBitSize.ToString();
									
				case ParamNColumnIndex.Description:
					return _param.stHelpString;

				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public void SetValue(int nColumnIndex, object value)
		{
			// Only an unknown column clears this flag, which leads to the read-only exception
			// below.
			bool changed = true;
		    
			if (nColumnIndex == (int) ParamNColumnIndex.Name)
			{
				_param.stParameterName = value.ToString();
			}
			else if (((int) ParamNColumnIndex.DataType) == nColumnIndex)
			{
				if (typeof(FixedChoiceCellTreeTableViewCellData).IsAssignableFrom(value.GetType()))
				{
					FixedChoiceCellTreeTableViewCellData newValue = (FixedChoiceCellTreeTableViewCellData) value;
					// The data type is reparsed only when the chosen name differs from the current
					// one, and the bit length is then reset to that type's size, so re-choosing
					// the same type keeps a hand-edited bit length.
					string sNewDataType = (string)newValue.Items[newValue.Selection];
                    if (!_param.Datatype.ToDataTypeString().Equals(sNewDataType))
                    {
                            _param.Datatype = StringExtensions.ParseCIPDataType((string)newValue.Items[newValue.Selection]);
                            _param.AssemblyBitSize = _param.Datatype.GetBitSize();
                    }
				}
				else
				{
					// Values that are not a choice cell are parsed from their text, and the bit
					// length is left as it was.
					_param.Datatype = StringExtensions.ParseCIPDataType(value.ToString());
				}
				changed = true;
			}
			else if (((int) ParamNColumnIndex.BitSize) == nColumnIndex)
			{
			    // Convert.ToInt32 throws for values that cannot be read as an integer, so the row
			    // is not marked changed in that case.
			    _param.AssemblyBitSize = Convert.ToInt32(value);
			}
			
			else if (((int) ParamNColumnIndex.Description) == nColumnIndex)
			{
				_param.stHelpString = value.ToString();
			}          
			else
			{
				changed = false;
			}
			
			if (changed)
			{
			    // Tells the model to raise a change event so the view redraws this row.
			    _model.RaiseChanged(this);
			}
			else
			{
			    throw new InvalidOperationException("This cell is read-only.");
			}
		}

		public bool IsEditable(int nColumnIndex)
		{
		    if(nColumnIndex == (int) ParamNColumnIndex.Name)
		    {
		        return true;
		    }
		    if( ((int) ParamNColumnIndex.DataType) == nColumnIndex)
		    {
		        return true;
		    }
		    if( ((int) ParamNColumnIndex.BitSize) == nColumnIndex)
		    {
		        return true;
		    }
		    if( ((int) ParamNColumnIndex.Description) == nColumnIndex)
		    {
		        return true;
		    }
		    return false;
		}

		/// <summary>
		/// Rows are leaves, so child operations do nothing, GetIndex returns -1 and GetChild throws
		/// for any index.
		/// </summary>
		public virtual void RemoveChild( ParamNNode node)
		{
		}

		public int GetIndex(ITreeTableNode node)
		{
			return -1;
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			throw new ArgumentOutOfRangeException("nIndex");
		}

		/// <summary>
		/// A null parent makes every row a root, which the model's index lookups depend on.
		/// </summary>
		public ITreeTableNode Parent
		{
			get{ return null;}
		}
		#endregion
		/// <summary>
		/// The setter rebuilds the enum map the same way the constructor does, skipping duplicate
		/// values.
		/// </summary>
		public AssemblyParameter ItemData
		{
			get
			{
				return _param; 
			}
			set
			{
				_param = value;
				if (_param.EnumtypeList != null)
				{
					_cellItems = new System.Collections.Hashtable(_param.EnumtypeList.Count);
					foreach (EnumType enumEntry in _param.EnumtypeList)
					{
						if (!_cellItems.Contains(enumEntry.lEnumValue))
						{
							_cellItems.Add(enumEntry.lEnumValue, enumEntry.stEnumString);
						}
					}
				}
			}
		}

		public bool ReadOnly
		{
			get{ return _bReadOnly;}
			set{ _bReadOnly = value;}
		}

		public bool HasChildren
		{
			get{ return false;}
		}

		public int ChildCount
		{
			get{ return 0;}
		}

        public CIPParameter Param
        {
            get { return _param; }
        }
	}
	#endregion
}
