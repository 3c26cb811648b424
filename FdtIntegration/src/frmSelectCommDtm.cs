/*
 * Dialog for choosing a communication channel of a communication DTM for a device. Initialize
 * fills DtmTreeTableModel with one DtmNode per CommDtmInfo, each holding one ChannelNode per
 * channel, and expands the tree. Selecting a channel records its ID and the parent DTM's GUID and
 * enables OK, while any other selection clears the channel and disables OK. Callers read
 * SelectedChannelID and SelectedCommDtmGuid after the dialog closes. The selection handler is
 * attached when the window handle is created and detached when it is destroyed or OK is clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using System.Diagnostics.CodeAnalysis;

namespace PELTELOR.ElreVia.FdtIntegration
{
	[SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
	public class SelectCommDtmForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Panel _panel;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _okButton;
		private Label _label;
		private TreeTableView _treeTableView;
		private GroupBox _groupBox;
		/// <summary>
		/// Created with the form and attached to the view in the constructor, after
		/// InitializeComponent has set the view's model to null.
		/// </summary>
		private DtmTreeTableModel _model = new DtmTreeTableModel();
		/// <summary>
		/// Empty until a channel is selected, and reset to empty whenever the selection is not a
		/// channel.
		/// </summary>
		private string _stSelectedChannel = string.Empty;
		private Guid _objectGuid = Guid.Empty;

		public SelectCommDtmForm(string stDeviceName)
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the view and assigns it a null model.
			_treeTableView.Model = _model;
			_groupBox.Text = stDeviceName;
			_label.Text = Strings.SelectCommunicationChannel;
		}

		internal void Initialize(CommDtmInfo[] infos)
		{
			// Refill replaces the root nodes, so a later call shows only the new infos; ExpandAll
			// makes the channels visible without user clicks.
			_model.Refill(infos);
			_treeTableView.ExpandAll();
		}

		internal void Initialize(CommDtmInfo info)
		{
			CommDtmInfo[] infos = new CommDtmInfo[] { info };
			Initialize(infos);
		}
		
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Paired with the unhook in OnHandleDestroyed; removing a fresh delegate for the same
			// method works because delegates compare by target and method.
			_treeTableView.SelectionChanged += new EventHandler(OnSelectionChanged);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			_treeTableView.SelectionChanged -= new EventHandler(OnSelectionChanged);
			base.OnHandleDestroyed(e);
		}

		public string SelectedChannelID
		{
			get { return _stSelectedChannel; }
		}

		public Guid SelectedCommDtmGuid
		{
			get { return _objectGuid; }
		}

		public void OnSelectionChanged(object sender, EventArgs e)
		{
			ITreeTableNode node = null;
			// The view allows only one selected row, so the first selected node is the selection;
			// with nothing selected, node stays null and falls to the else branch.
			if (_treeTableView.SelectedNodes.Count > 0)
			{
				node = _treeTableView.GetModelNode(_treeTableView.SelectedNodes[0]);
			}
			if (node is ChannelNode)
			{
				ChannelNode channelNode = node as ChannelNode;
				// Column 0 of a channel node is its channel ID, and its parent is the DtmNode that
				// AddChild attached it to.
				_stSelectedChannel = channelNode.GetValue(0) as string;
				_objectGuid = (channelNode.Parent as DtmNode).ObjectGuid;
                _okButton.Enabled = true;
			}
			else
			{
				_stSelectedChannel = string.Empty;
				// Selecting a DTM row still records that DTM's GUID but leaves OK disabled, so
				// only a channel selection can complete the dialog.
				_objectGuid = (node is DtmNode) ? (node as DtmNode).ObjectGuid : Guid.Empty;
                _okButton.Enabled = false;
			}
		}

		private void _okButton_Click(object sender, EventArgs e)
		{
			// Detaching here keeps the recorded channel and GUID fixed once OK is pressed,
			// whatever happens to the view's selection while the form closes.
			this.DialogResult = DialogResult.OK;
			_treeTableView.SelectionChanged -= new EventHandler(OnSelectionChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCommDtmForm));
			this._panel = new System.Windows.Forms.Panel();
			this._treeTableView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this._cancelButton = new System.Windows.Forms.Button();
			this._okButton = new System.Windows.Forms.Button();
			this._label = new System.Windows.Forms.Label();
			this._groupBox = new System.Windows.Forms.GroupBox();
			this._panel.SuspendLayout();
			this._groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panel
			// 
			this._panel.Controls.Add(this._treeTableView);
			resources.ApplyResources(this._panel, "_panel");
			this._panel.Name = "_panel";
			// 
			// _treeTableView
			// 
			this._treeTableView.BackColor = System.Drawing.SystemColors.Window;
			this._treeTableView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._treeTableView.DoNotShrinkColumnsAutomatically = false;
			this._treeTableView.GridLines = false;
			this._treeTableView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this._treeTableView.HideSelection = true;
			this._treeTableView.ImmediateEdit = false;
			this._treeTableView.Indent = 20;
			this._treeTableView.KeepColumnWidthsAdjusted = true;
			resources.ApplyResources(this._treeTableView, "_treeTableView");
			this._treeTableView.Model = null;
			this._treeTableView.MultiSelect = false;
			this._treeTableView.Name = "_treeTableView";
			this._treeTableView.OpenEditOnDblClk = false;
			this._treeTableView.ReadOnly = true;
			this._treeTableView.Scrollable = true;
			this._treeTableView.ShowLines = true;
			this._treeTableView.ShowPlusMinus = true;
			this._treeTableView.ShowRootLines = true;
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._cancelButton.Name = "_cancelButton";
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._okButton.Name = "_okButton";
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _label
			// 
			resources.ApplyResources(this._label, "_label");
			this._label.Name = "_label";
			// 
			// _groupBox
			// 
			this._groupBox.Controls.Add(this._label);
			this._groupBox.Controls.Add(this._panel);
			resources.ApplyResources(this._groupBox, "_groupBox");
			this._groupBox.Name = "_groupBox";
			this._groupBox.TabStop = false;
			// 
			// SelectCommDtmForm
			//   
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._groupBox);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectCommDtmForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this._panel.ResumeLayout(false);
			this._groupBox.ResumeLayout(false);
			this._groupBox.PerformLayout();
			this.ResumeLayout(false);

		}
	}

	public class DtmTreeTableModel : AbstractTreeTableModel
	{
		internal DtmTreeTableModel()
		{
			// Four columns: DtmNode fills all of them, while ChannelNode shows its channel ID in
			// the first, its protocols in the second, and leaves the rest empty.
			UnderlyingModel.AddColumn(Strings.CommDeviceName, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.CommDtmName, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.Vendor, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.Version, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
		}

		/// <summary>
		/// Existing roots are cleared first; each info becomes one root with its channels as
		/// children.
		/// </summary>
		internal void Refill(CommDtmInfo[] infos)
		{
			UnderlyingModel.ClearRootNodes();
			foreach (CommDtmInfo info in infos)
			{
				UnderlyingModel.AddRootNode(new DtmNode(info));
			}
		}
	}

	public class ChannelNode : ITreeTableNode
	{
        #region Members ------------------------------------------------------

		private DtmNode _parent;
		private string _stChannelID = string.Empty;
		private string _stProtocol = string.Empty;

        #endregion

        #region Constructors -------------------------------------------------

		/// <summary>
		/// Parent is not set here; DtmNode.AddChild assigns it.
		/// </summary>
		public ChannelNode(string stChannelID, string stProtocol)
		{
			_stChannelID = stChannelID;
			_stProtocol = stProtocol;
		}

        #endregion

        #region ITreeTableNode Members ---------------------------------------

        public int ChildCount
		{
			get { return 0; }
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			return null;
		}

		public int GetIndex(ITreeTableNode node)
		{
			return 0;
		}

		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case 0:
					return _stChannelID;
				case 1:
					return _stProtocol;
				default:
					return string.Empty;
			}
		}

		public bool HasChildren
		{
			get { return false; }
		}

		public bool IsEditable(int nColumnIndex)
		{
			return false;
		}

		public ITreeTableNode Parent
		{
			get { return _parent; }
			// The as-cast stores null for any parent that is not a DtmNode.
			set { _parent = value as DtmNode; }
		}

		public void SetValue(int nColumnIndex, object value)
		{
			switch (nColumnIndex)
			{
				case 0:
					_stChannelID = (string)value;
					break;
				case 1:
					_stProtocol = (string)value;
					break;
			}
		}

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }

        #endregion
    }

	public class DtmNode : ITreeTableNode
	{
        #region Members ------------------------------------------------------

		private string _stDeviceName = string.Empty;
		private string _stDtmName = string.Empty;
		private string _stVendor = string.Empty;
		private string _stVersion = string.Empty;
		private Guid _objectGuid = Guid.Empty;

		private List<ChannelNode> _channels = new List<ChannelNode>();

        #endregion

        #region Constructors -------------------------------------------------

		public DtmNode(CommDtmInfo info)
		{
			_stDeviceName = info.DeviceName;
			_objectGuid = info.ObjectGuid;
			_stDtmName = info.DtmName;
			_stVendor = info.Vendor;
			_stVersion = info.Version;
            
			// One child per channel key; the protocol text joins each bus protocol's readable name
			// with a trailing space, e.g. names P and Q give "P Q ", and a channel with no
			// protocols gets an empty string.
			foreach (string channelID in info.Channels.Keys)
			{
				string stProtocol = string.Empty;
				OEMFDTContainer.Runtime.BusProtocolInfo[] protoInfos = null;
				if (info.Channels.TryGetValue(channelID, out protoInfos))
				{
					foreach (OEMFDTContainer.Runtime.BusProtocolInfo protoInfo in protoInfos)
					{
						stProtocol += protoInfo.HumanReadableName + " ";
					}
				}
				ChannelNode child = new ChannelNode(channelID, stProtocol);
				AddChild(child);
			}
		}

        #endregion

        #region Methods ------------------------------------------------------

		/// <summary>
		/// Sets the child's back-reference before storing it, so OnSelectionChanged can reach the
		/// DTM's GUID from a channel; returns the new child count.
		/// </summary>
		public int AddChild(ChannelNode channel)
		{
			channel.Parent = this;
			_channels.Add(channel);
			return ChildCount;
		}

		public Guid ObjectGuid
		{
			get { return _objectGuid; }
		}

		#endregion

		#region ITreeTableNode Members

		public int ChildCount
		{
			get { return _channels.Count;}
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			return _channels[nIndex];
		}

		public int GetIndex(ITreeTableNode node)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case 0:
					return _stDeviceName;
				case 1:
					return _stDtmName;
				case 2:
					return _stVendor;
				case 3:
					return _stVersion;
				default:
					return string.Empty;
			}
		}

		public bool HasChildren
		{
			// A DTM without channels has no children to expand.
			get { return _channels.Count > 0; }
		}

		public bool IsEditable(int nColumnIndex)
		{
			return false;
		}

		/// <summary>
		/// DTM nodes are roots, so they have no parent.
		/// </summary>
		public PELTELOR.ElreVia.Controls.Controls.ITreeTableNode Parent
		{
			get { return null; }
		}

		/// <summary>
		/// Unknown column indexes are ignored; the value is cast to string, which throws for any
		/// other type.
		/// </summary>
		public void SetValue(int nColumnIndex, object value)
		{
			switch (nColumnIndex)
			{
				case 0:
					_stDeviceName = (string)value;
					break;
				case 1:
					_stDtmName = (string)value;
					break;
				case 2:
					_stVendor = (string)value;
					break;
				case 3:
					_stVersion = (string)value;
					break;
			}
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        #endregion
    }
}
