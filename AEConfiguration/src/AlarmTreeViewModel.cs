using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Controls;
	
using AEConfiguration.Properties;

namespace AEConfiguration
{
	/// <summary>
	/// Model for a tree table view containing alarms
	/// </summary>
	public class ModelTreeViewAlarms : AbstractTreeTableModel
	{
        #region Members
        /// <summary>
		/// Main view
		/// </summary>
		private TreeTableView _tvAlarms;

		private AlarmList _list;
        #endregion Members
        #region Constructor
        /// <summary>
		/// Constructer for the tree table model
		/// </summary>
		/// <param name="tvAlarms">Tree table view for alarms</param>
		public ModelTreeViewAlarms(TreeTableView tvAlarms)
		{
			this._tvAlarms = tvAlarms;
			// Column order must match NAME=0 and DESCRIPTION=1 in AbstractTreeTableNodeAlarm. Only
			// the name column is created with the trailing flag set to true.
			base.UnderlyingModel.AddColumn(Resources.ColumnName, HorizontalAlignment.Left,
				IconLabelTreeTableViewRenderer.NormalString, IconTextBoxTreeTableViewEditor.TextBox, true);
			base.UnderlyingModel.AddColumn(Resources.ColumnDescription, HorizontalAlignment.Left,
				LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
		}
        #endregion Constructor
        /// <summary>
		/// Root nodes will be added to the table model according to the given alarm list
		/// </summary>
		/// <param name="list">Alarm list object</param>
		public void SetAlarmlist(AlarmList list)
		{
			// Each call subscribes to the new list without unsubscribing from the previous one,
			// and adds root nodes without clearing the existing ones.
			this._list = list;
			this._list.OnAlarmAdded += new AlarmList.AlarmEventHandler(OnAlarmAdded);
			this._list.OnAlarmRemoved += new AlarmList.AlarmEventHandler(OnListAlarmRemoved);
			foreach (AbstractAlarm aa in this._list)
			{
				// Alarms that are neither DigitalAlarm nor LimitAlarm get no tree node.
				if (aa is DigitalAlarm)
					base.UnderlyingModel.AddRootNode(new TreeNodeDigitalAlarm(this, aa as DigitalAlarm));
				else if (aa is LimitAlarm)
					base.UnderlyingModel.AddRootNode(new TreeNodeLimitAlarm(this, aa as LimitAlarm));
			}

		}
		/// <summary>
		/// Event handler reacting upon deletion of a alarm inside alarm list
		/// Node will be removed inside tree table model as well
		/// </summary>
		private void OnListAlarmRemoved(object sender, AlarmEventArgs args)
		{
			// The search stops at the first root node whose alarm equals the removed alarm. The
			// view is notified only after the node has left the underlying model.
			for (int i = 0; i < base.Sentinel.ChildCount; i++)
			{
				// Every root child is assumed to be an AbstractTreeTableNodeAlarm; any other node
				// type makes nodeAlarm null.
				AbstractTreeTableNodeAlarm nodeAlarm = base.Sentinel.GetChild(i) as AbstractTreeTableNodeAlarm;
				if (nodeAlarm.AlarmNode.Equals(args.Alarm))
				{
					base.UnderlyingModel.RemoveRootNode(nodeAlarm);
					base.RaiseRemoved(new TreeTableModelEventArgs(null, -1, nodeAlarm));
					break;
				}
			}
		}
		/// <summary>
		/// Event handler reacting upon addition of alarm inside the alarm list
		/// Root node will be added to the tree table as well
		/// </summary>
		private void OnAlarmAdded(object sender, AlarmEventArgs args)
		{
			try
			{
				// EndUpdate runs in finally, so the view leaves update mode even if creating a
				// node throws.
				_tvAlarms.BeginUpdate();
				if (args.Alarm is DigitalAlarm)
				{
					base.UnderlyingModel.AddRootNode(new TreeNodeDigitalAlarm(this, args.Alarm as DigitalAlarm));
				}
				else if (args.Alarm is LimitAlarm)
				{
					base.UnderlyingModel.AddRootNode(new TreeNodeLimitAlarm(this, args.Alarm as LimitAlarm));
				}
			}
			finally
			{
				_tvAlarms.EndUpdate();
			}
		}
		/// <summary>
		/// Find the tree node to the given alarm object
		/// </summary>
		/// <param name="checkableObj">Alarm to search for</param>
		/// <returns>Corresponding tree node -- null otherwise</returns>
		internal AbstractTreeTableNodeAlarm GetTreeNodeAlarm(ICheckable checkableObj)
		{
			// Only root nodes are searched, since alarm nodes never have children. The result is
			// null when no node's alarm equals checkableObj.
			int nChildCount = base.Sentinel.ChildCount;
			AbstractTreeTableNodeAlarm abstractTreeAlNode = null;
			AbstractAlarm alarm = null;
			for (int i = 0; i < nChildCount; i++)
			{
				abstractTreeAlNode = base.Sentinel.GetChild(i) as AbstractTreeTableNodeAlarm;
				alarm = abstractTreeAlNode.AlarmNode;
				if (alarm.Equals(checkableObj))
					return abstractTreeAlNode;
			}
			return null;
		}
	}

	#region Tree table node alarm
	/// <summary>
	/// Base class for tree table node of alarm types
	/// </summary>
	public abstract class AbstractTreeTableNodeAlarm : ITreeTableNode
	{
        #region Members
        //=============================== MEMBERS ==================================
		/// <summary>
		/// Constant index of first column (Name)
		/// </summary>
		protected static int NAME = 0;
		/// <summary>
		/// Constant index of second column (Description)
		/// </summary>
		protected static int DESCRIPTION = 1;
		/// <summary>
		/// Reference of tree table model
		/// </summary>
		protected ModelTreeViewAlarms _model;
		/// <summary>
		/// Alarm object corresponding to this node
		/// </summary>
		protected AbstractAlarm _alarm;
        #endregion Members

        #region Constructor
        //=============================== METHODS ==================================
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="model">Table model of the categories</param>
		/// <param name="alarm">Alarm corresponding to this node</param>
		public AbstractTreeTableNodeAlarm(ModelTreeViewAlarms model, AbstractAlarm alarm)		
		{
			this._model = model;
			this._alarm = alarm;
		}
        #endregion Constructor
        /// <summary>
		/// Return the value for the given column index
		/// </summary>
		/// <param name="nColumnIndex">Index of the column</param>
		/// <returns>Value</returns>
		public abstract object GetValue(int nColumnIndex);

		/// <summary>
		/// Sets a value for the given column index
		/// </summary>
		/// <param name="nColumnIndex">Index of the column</param>
		/// <param name="value">Value</param>
		public abstract void SetValue(int nColumnIndex, object value);
		
		/// <summary>
		/// Property alarm
		/// </summary>
		public AbstractAlarm AlarmNode
		{
			get {return this._alarm;}
		}

		#region ITreeTableNode
		/// <summary>
		/// Retrieves the count of all sub nodes
		/// </summary>
		public int ChildCount
		{
			// Alarm nodes are always leaves with no parent, so the tree is flat: one level of
			// alarms under the sentinel.
			get {return 0;}
		}

		/// <summary>
		/// Retrieves a possible sub node for the given index
		/// </summary>
		/// <param name="nIndex">Index of the node</param>
		/// <returns>Found node -- null otherwise</returns>
		public ITreeTableNode GetChild(int nIndex)
		{
			return null;
		}

		/// <summary>
		/// Return the sub node index for the given node
		/// </summary>
		/// <param name="node">Node to search for</param>
		/// <returns>Index -- if found -1, otherwise</returns>
		public int GetIndex(ITreeTableNode node)
		{
			return -1;
		}

		/// <summary>
		/// Returns true if the node has sub nodes, false otherwise.
		/// </summary>
		public bool HasChildren
		{
			get {return false;}
		}

		/// <summary>
		/// Returns true if the cell of the given index ist editable
		/// </summary>
		/// <param name="nColumnIndex">Index of the column</param>
		/// <returns>True if editable, false otherwise</returns>
		public bool IsEditable(int nColumnIndex)
		{
			// Only the name column is editable; SetValue in the subclasses likewise handles only
			// NAME.
			if (nColumnIndex == NAME)
				return true;
			return false;
		}
		
		/// <summary>
		/// Returns the parent node of this node. If it hasn't
		/// a parent node, it has to return null.
		/// </summary>
		public ITreeTableNode Parent
		{
			get {return null;}
		}

		/// <summary>
		/// Swaps the two given sub nodes from this node.
		/// </summary>
		/// <param name="nIndex1">First node for swap operation</param>
		/// <param name="nIndex2">Second node for swap operation</param>
		public void SwapChildren(int nIndex1, int nIndex2)
		{
			return;
		}

		#endregion ITreeTableNode
	}
	#endregion Tree table node alarm

	#region Tree node alarm types
	/// <summary>
	/// Tree node specially for LimitAlarm
	/// </summary>
	public class TreeNodeLimitAlarm : AbstractTreeTableNodeAlarm
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="model">Reference of tree table model</param>
		/// <param name="la">LimitAlarm corresponding to this node</param>
		public TreeNodeLimitAlarm(ModelTreeViewAlarms model, LimitAlarm la) : base(model, la)
		{
		}

		/// <summary>
		/// Return value for the given column index
		/// </summary>
		/// <param name="nColumnIndex">Index of the column</param>
		/// <returns>Value</returns>
		public override object GetValue(int nColumnIndex)
		{
			if (nColumnIndex == NAME)
				return new IconLabelTreeTableViewCellData(Resources.limAlarm, _alarm.Name);
			else if (nColumnIndex == DESCRIPTION)
				return Resources.LimitAlarm;
			else
				return String.Empty;
		}
		/// <summary>
		/// Sets a value for a given column index
		/// </summary>
		/// <param name="nColumnIndex">Index of the column</param>
		/// <param name="value">Value</param>
		public override void SetValue(int nColumnIndex, object value)
		{
			if (nColumnIndex == NAME)
			{
				// value must be an IconLabelTreeTableViewCellData; anything else makes ilcd null
				// and dereferencing it throws.
				IconLabelTreeTableViewCellData ilcd = value as IconLabelTreeTableViewCellData;
				this._alarm.Name = ilcd.Label.ToString();
				// The change is raised on the model after the rename, so the view redraws this row
				// with the new name.
				_model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
			}
		}

	}

	/// <summary>
	/// Tree node specially for DigitalAlarm
	/// </summary>
	public class TreeNodeDigitalAlarm : AbstractTreeTableNodeAlarm
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="model">Reference of tree table model</param>
		/// <param name="da">DigitalAlarm corresponding to this node</param>
		public TreeNodeDigitalAlarm(ModelTreeViewAlarms model, DigitalAlarm da) : base(model, da)
		{
		}

		/// <summary>
		/// Return value for the given column index
		/// </summary>
		/// <param name="nColumnIndex">Index of the column</param>
		/// <returns>Value</returns>
		public override object GetValue(int nColumnIndex)
		{
			if (nColumnIndex == NAME)
				return new IconLabelTreeTableViewCellData(Resources.digAlarm, _alarm.Name);
			else if (nColumnIndex == DESCRIPTION)
				return Resources.DigitalAlarm;
			else
				return String.Empty;
		}
		/// <summary>
		/// Sets a value for a given column index
		/// </summary>
		/// <param name="nColumnIndex">Index of the column</param>
		/// <param name="value">Value</param>
		public override void SetValue(int nColumnIndex, object value)
		{
			if (nColumnIndex == NAME)
			{
				// As in TreeNodeLimitAlarm, value must be an IconLabelTreeTableViewCellData, or
				// ilcd is null.
				IconLabelTreeTableViewCellData ilcd = value as IconLabelTreeTableViewCellData;
				this._alarm.Name = ilcd.Label.ToString();
				_model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
			}
		}
	}
	#endregion Tree node alarm types
}
