/*
 * Builds a read-only tree-table for choosing CIP parameters, with each group as a root row and
 * that group's parameters as children. ParamSelectModel creates the nodes inside a view update
 * block and adds only the roots. A child is attached to its group when its node is constructed.
 * ParamSelectNode formats one row from either its group or its parameter. ParamSelectRenderer
 * draws rows that have children in bold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel.Design;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceEditorCIP.Controls;


namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	#region class ParamSelectModel
	internal class ParamSelectModel :   AbstractTreeTableModel
	{
		private TreeTableView _view;

		public  ParamSelectModel( TreeTableView view ) : base()
		{
			_view = view;

			// The last argument makes every column non-editable, and this column order must match
			// the COLUMN_ constants in ParamSelectNode.GetValue.
			UnderlyingModel.AddColumn( Strings.TreetableColumnName		, HorizontalAlignment.Left		, ParamSelectRenderer.NormalString				 , TextBoxTreeTableViewEditor.TextBox				, false);
			UnderlyingModel.AddColumn( Strings.TreetableColumnClass		, HorizontalAlignment.Left		, LabelTreeTableViewRenderer.NormalString		 , TextBoxTreeTableViewEditor.TextBox				, false);
			UnderlyingModel.AddColumn( Strings.TreetableColumnInstance	, HorizontalAlignment.Left		, LabelTreeTableViewRenderer.NormalString		 , TextBoxTreeTableViewEditor.TextBox				, false);
			UnderlyingModel.AddColumn( Strings.TreetableColumnAttribute	, HorizontalAlignment.Left		, LabelTreeTableViewRenderer.NormalString		 , TextBoxTreeTableViewEditor.TextBox				, false);
			UnderlyingModel.AddColumn( Strings.TreetableColumnType		, HorizontalAlignment.Left		, LabelTreeTableViewRenderer.NormalString		 , TextBoxTreeTableViewEditor.TextBox				, false);
			UnderlyingModel.AddColumn( Strings.TreetableColumnMinimum	, HorizontalAlignment.Right		, LabelTreeTableViewRenderer.NormalString		 , TextBoxTreeTableViewEditor.TextBox				, false);
			UnderlyingModel.AddColumn( Strings.TreetableColumnMaximum	, HorizontalAlignment.Right		, LabelTreeTableViewRenderer.NormalString		 , TextBoxTreeTableViewEditor.TextBox				, false);
			UnderlyingModel.AddColumn( Strings.TreetableColumnDefault	, HorizontalAlignment.Right		, LabelTreeTableViewRenderer.NormalString		 , TextBoxTreeTableViewEditor.TextBox				, false);
			UnderlyingModel.AddColumn( Strings.TreetableColumnUnitString, HorizontalAlignment.Left		, LabelTreeTableViewRenderer.NormalString		 , TextBoxTreeTableViewEditor.TextBox				, false);
		}


		#region public methods

		/// <summary>
		/// Adds a parameter as an ungrouped root row with no parent.
		/// </summary>
		public ParamSelectNode AddParameterNode( CIPParameter item)
		{
			ParamSelectNode child = null;
			try
			{
				_view.BeginUpdate();
				child = new ParamSelectNode(item, this, null);
				UnderlyingModel.AddRootNode(child);
			}
			finally
			{
				_view.EndUpdate();
			}
			return child;
		}

		/// <summary>
		/// Child nodes attach themselves to the group node through the constructor's parent
		/// argument, so the group becomes a root only after it is complete.
		/// </summary>
		public ParamSelectNode AddParameterGroup( CIPParameterGroup Group , List<CIPParameter> ParamList)
		{
			ParamSelectNode child = null;
			try
			{
				_view.BeginUpdate();
				child = new ParamSelectNode(Group, this);
			
				foreach( CIPParameter item in ParamList)
				{
					// Parameters whose data type string is empty get no row.
					if( item.Datatype.ToDataTypeString() == string.Empty){continue;}
                    new ParamSelectNode(item, this, child);		
				}

				UnderlyingModel.AddRootNode(child);
			}
			finally
			{
				_view.EndUpdate();
			}
			return child;
		}

		#endregion


		#region public properties

		public TreeTableView View
		{
			get {return _view; }
		}
		#endregion

	}
	#endregion

	internal class ParamSelectNode : ITreeTableNode
	{
		#region private methods

		CIPParameterGroup	_group;
		CIPParameter 		_node;

		private ParamSelectModel _model;

		private ParamSelectNode _root;
		private ParamSelectNode _parent;

		public CIPParameter ParamData { set { _node = value; }
										get { return _node; } }
		public CIPParameterGroup  GroupData { get { return _group; } }

		public bool IsParamGroup{ get { return _group != null;}}
		public bool IsParameter{ get	{ return _node != null;}}

		private System.Collections.ArrayList _children = new System.Collections.ArrayList();

		/// <summary>
		/// When a parent is given, the new node appends itself to the parent's child list, so
		/// constructing it is enough to attach it.
		/// </summary>
		public ParamSelectNode( CIPParameter item, ParamSelectModel model, ParamSelectNode parent) : base()
		{
			if( parent == null)
			{
				_root = this;
			}
			else
			{
				((ParamSelectNode)parent)._children.Add(this);
			}

			_group	= null;
			_node = item;
			_model = model;
			_parent = parent;
		}

		/// <summary>
		/// Group nodes are always roots and carry no parameter, which is how IsParamGroup and
		/// IsParameter tell the two kinds apart.
		/// </summary>
		public ParamSelectNode( CIPParameterGroup item, ParamSelectModel model) : base()
		{
			_root = this;

			_group = item;
			_model = model;

			_node = null;
		}

		#endregion

		#region public methods

		public object GetValue(int nColumnIndex)
		{
			// These indexes mirror the column order set in the ParamSelectModel constructor.
			const int COLUMN_NAME		= 0;
			const int COLUMN_CLASS		= COLUMN_NAME		+	1;
			const int COLUMN_INSTANCE	= COLUMN_CLASS		+	1;
			const int COLUMN_ATTRIBUTE	= COLUMN_INSTANCE	+	1;
			const int COLUMN_TYPE		= COLUMN_ATTRIBUTE	+	1;
			const int COLUMN_MINIMUM	= COLUMN_TYPE		+	1;
			const int COLUMN_MAXIMUM	= COLUMN_MINIMUM	+	1;
			const int COLUMN_DEFAULT	= COLUMN_MAXIMUM	+	1;
			const int COLUMN_UNIT		= COLUMN_DEFAULT	+	1;
			// Group rows show only their name, and every other column is an empty string.
			if( _group != null)
			{
				switch( nColumnIndex)
				{
							
					case COLUMN_NAME :
						return _group.stGroupName;
				
					default:
						return "";
				}
			}

			// Class, instance and attribute come from the first CIP object in the link path, so
			// path[0] needs at least one object there.
			CIPObject[] path = _node.LinkPath.GetCIPObjects();
			switch( nColumnIndex)
			{
				case COLUMN_CLASS :
					return path[0].usClass.ToString();

				case COLUMN_INSTANCE :
					return path[0].uiInstance.ToString();

				case COLUMN_ATTRIBUTE :
					return path[0].usAttribute.ToString();

				case COLUMN_NAME :
					return _node.stParameterName;

				case COLUMN_TYPE :
					// For example, a scaling INT parameter shows "Engineering Value (INT)".
					if (_node.SupportScaling || _node.SupportsExtendedPrecisionScaling)
						return "Engineering Value (" + _node.Datatype.ToDataTypeString() + ")";
					else
						return _node.Datatype.ToDataTypeString();

				case COLUMN_DEFAULT :
					return _node.GetDefaultValue(false)??String.Empty;

				case COLUMN_MINIMUM :
				{
					// For enumerated bit-string types the minimum is shown prefixed with "Bit ",
					// and the maximum below is handled the same way.
					if (_node.Datatype.IsBitString() && _node.IsEnumType)
					{
						return "Bit " + _node.GetMinimumValue(false) ?? string.Empty;
					}
					else
					{
						return _node.GetMinimumValue(false) ?? string.Empty;
					}
				}

				case COLUMN_MAXIMUM :       
				{
					if (_node.Datatype.IsBitString() && _node.IsEnumType)
					{
						return "Bit " + _node.GetMaximumValue(false) ?? string.Empty;
					}
					else
					{
						return _node.GetMaximumValue(false) ?? string.Empty;
					}
				}
				

				case COLUMN_UNIT :
					return _node.stUnitString;


				default :
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public bool HasChildren
		{
			get {return this.ChildCount > 0;}
		}

		public int ChildCount
		{
			get{return _children.Count;}
		}

	
		public void SetValue(int nColumnIndex, object value)
		{
			throw new InvalidOperationException("This cell is read-only.");
		}

		/// <summary>
		/// Returns -1 when the node is not a direct child.
		/// </summary>
		public int GetIndex(ITreeTableNode node)
		{
			return _children.IndexOf(node);
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}


		public ITreeTableNode GetChild(int nIndex)
		{
			// An index at or past the child count yields null instead of throwing.
			if(nIndex < _children.Count)
				return (ITreeTableNode)_children[nIndex];
			return null;
		}

		public bool IsEditable(int nColumnIndex)
		{
			return false;
		}

		/// <summary>
		/// Parent is null even for grouped parameters, although the constructor stores the parent
		/// in _parent.
		/// </summary>
		public ITreeTableNode Parent
		{
			get{ return null;}
		}

		#endregion

	}

    public class ParamSelectRenderer : LabelTreeTableViewRenderer
    {
	
        public ParamSelectRenderer(bool bPathEllipses) : base(bPathEllipses)
        {
        }

        protected override FontStyle GetFontStyle(TreeTableViewNode node, int nColumnIndex)
        {
			// Any row whose model node has children is drawn bold, so a group with at least one
			// parameter is bold and an empty group is not.
			if (node != null && node.View.GetModelNode(node).HasChildren)
			{
				return base.GetFontStyle(node, nColumnIndex) | FontStyle.Bold;
			}
			return base.GetFontStyle(node, nColumnIndex);
		}

		/// <summary>
		/// A shared instance without path ellipses, used as the renderer for the name column.
		/// </summary>
		private static ITreeTableViewRenderer s_normalString = new ParamSelectRenderer(false);
		public static  ITreeTableViewRenderer NormalString { get { return s_normalString; } }
        

    }

}
