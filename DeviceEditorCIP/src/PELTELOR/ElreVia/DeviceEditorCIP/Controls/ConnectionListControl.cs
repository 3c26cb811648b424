namespace PELTELOR.ElreVia.DeviceEditorCIP.Controls
{
	#region Using Directives
	using PELTELOR.ElreVia.Controls.Controls;
	using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	#endregion Using Directives

	public partial class ConnectionListControl : System.Windows.Forms.UserControl
	{
		#region public Events

		/// <summary>
		/// Raised on every selection change in the connection table, with this control as sender.
		/// </summary>
		public event ChangedEventHandler SelectionChanged;

		#endregion

		#region Internal Properties

		internal CIPTargetEditorBase Editor
		{
			get { return _editor; }
			set { this._editor = value; }
		}

		#endregion Internal Properties

		#region Properties

		public bool Readonly
		{
			get
			{
				return this._IsReadOnly;
			}
			set
			{
				this._IsReadOnly = value;
				// The flag is passed to the table so its cells follow the same read-only state.
				this._ttVConnections.ReadOnly = value;
			}
		}
			#endregion Properties

		#region Constructors

		/// <summary>
		/// Creates a new instance of the ConnectionListControl.
		/// </summary>
		public ConnectionListControl()
		{
			InitializeComponent();
		}

		#endregion

		#region public Methods

		internal void Reload(ArrayList connections)
		{
			// A null list leaves the current list and table unchanged.
			if (connections != null)
			{
				_connections = connections;

				Refill();
			}
		}

		#endregion

		#region private Methods

		private void Refill()
		{
			// Each refill builds a new model, so no nodes from the previous list remain.
			// Connection numbers are switched on before any node is added.
			_connectionsModel = new EthernetIPConnectionSelectModel(this._ttVConnections, false, false);
			((EthernetIPConnectionSelectModel)_connectionsModel).ShowConnectionNumber = true;
			this._ttVConnections.Model = _connectionsModel;
			
			foreach (EthernetIPConnection con in _connections)
			{
				((EthernetIPConnectionSelectModel)_connectionsModel).AddConnection(con);
			}
			// The first row is selected so GetSelectedConnection returns a connection straight
			// after a non-empty load.
			if (this._ttVConnections.TopNode != null)
			{
				this._ttVConnections.TopNode.Selected = true;
			}
		}

		public void SelectedConnectionChanged()
		{
			// Tells the model the selected node changed so the view redraws it. It does nothing
			// without a selection.
			if (_ttVConnections.SelectedNodes.Count > 0)
			{
				var node = this._ttVConnections.SelectedNodes[0];
				var mnode = _ttVConnections.GetModelNode(node);

				((EthernetIPConnectionSelectModel)_connectionsModel).RaiseChanged(mnode);
			}
		}

		/// <summary>
		/// Gets the current selected connection. If there is no selection in the table
		/// or the table is not filled, null will be returned.
		/// </summary>
		/// <returns>The selected connection.</returns>
		public EthernetIPConnection GetSelectedConnection()
		{
			EthernetIPConnection ret = null;

			if (_ttVConnections.SelectedNodes.Count > 0)
			{
				try
				{
					var node = this._ttVConnections.SelectedNodes[0];

					// If the selected node is not a connection node, the cast gives null and the
					// caught exception makes the method return null.
					ret = (_ttVConnections.GetModelNode(node) as EthernetIPConnectionSelectNode).ItemData;
				}
				catch
				{
				}
			}

			return ret;
		}

		/// <summary>
		/// Handles the <code>SelectionChanged</code> event.
		/// Checks if an item is selected in the tree table.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Arguments of the event.</param>
		private void _ttVConnections_SelectionChanged( object sender, EventArgs e )
		{
			if (SelectionChanged != null)
			{
				SelectionChanged( this, e );
			}
		}

		#endregion Methods

		#region Instance Variables

		public ArrayList Connections
		{
			get
			{
				return _connections;
			}
			set
			{
				// Assigning null keeps the old list, because Reload ignores null.
				Reload(value);
			}
		}

		private ArrayList _connections = new ArrayList();

		private AbstractTreeTableModel _connectionsModel;

		private CIPTargetEditorBase _editor;
		
		private bool _IsReadOnly = false;
		#endregion
	}
}
