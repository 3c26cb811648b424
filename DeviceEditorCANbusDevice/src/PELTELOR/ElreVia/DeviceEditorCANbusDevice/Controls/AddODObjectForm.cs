/*
 * Lets the user pick object dictionary entries from a profile database template tree, or type a
 * hexadecimal index, and adds new user-owned objects to the view's dictionary. The tree selection
 * and the index box drive each other, and two flags stop each side from reacting to changes the
 * other one made. CheckInputs shows an error whenever the typed index or a selected template
 * already exists in the dictionary. The form hides instead of closing so it can be reused. It
 * listens for dictionary changes only while visible, and it rebuilds the tree only after the
 * database has signalled a change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
using PELTELOR.ElreVia.Controls.Controls;
using System.Resources;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core.OnlineHelp;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
	[AssociatedOnlineHelpTopicAttribute(
		"core_canbus_configuration_editor.chm::/" +
		"_can_edt_canopen_local_device_object_directory.htm"
	)]
	public partial class FormAddODObject : Form
	{
		private CANObjectDictionary _OD;
		private CODB_Database _database;
		private ODModel _model;
		/// <summary>
		/// Starts true so the first Reload builds the tree. DatabaseChanged sets it again, so the
		/// tree is rebuilt only after the database changed.
		/// </summary>
		private bool _bDataBaseChanged = true;
		/// <summary>
		/// Set while typing selects a tree node, so SelectionChanged does not write that node's
		/// index back into the box.
		/// </summary>
		private bool _bInIndexChange;
		/// <summary>
		/// Set while a tree selection writes the index box, so the resulting TextChanged does not
		/// search the tree and reselect.
		/// </summary>
		private bool _bInSelectionChange;
		private ODView _view;

		public FormAddODObject(ODView view)
		{
			_view = view;
			OD = view.OD;
			
			InitializeComponent();

			_numIndex.TextChanged += new EventHandler(_numIndex_TextChanged);

			VisibleChanged += new EventHandler(FormAddODObject_VisibleChanged);
			_ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
		}

		/// <summary>
		/// Ties the dictionary subscription to visibility, so a hidden, reused form keeps no
		/// handler on the dictionary. Reload runs on every show but returns early unless the
		/// database changed.
		/// </summary>
		void FormAddODObject_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				_view.OD.ODChanged += new ObjectDictionary.ODChangedHandler(OD_Changed);
				Reload();
				CheckInputs();
			}
			else
			{
				_view.OD.ODChanged -= new ODChangedHandler(OD_Changed);
			}
		}

		void OD_Changed(object sender, EventArgs e)
		{
			CheckInputs();
			Refresh();
		}

		/// <summary>
		/// Parses the text as hex ("6000" gives 24576), then selects and scrolls to the top-level
		/// template node with that index. The early break on a larger index assumes the nodes are
		/// in ascending index order. With no match, the selection is only cleared.
		/// </summary>
		void _numIndex_TextChanged(object sender, EventArgs e)
		{
			CheckInputs();
			
			uint result;
			if (!_bInSelectionChange && UInt32.TryParse(_numIndex.Text, System.Globalization.NumberStyles.HexNumber, null as IFormatProvider, out result))
			{
				try
				{
					_bInIndexChange = true;
					_model.BeginUpdate();
					_templateTree.DeselectAll();
					foreach (TreeTableViewNode node in _templateTree.Nodes)
					{
						ODNode odNode = _templateTree.GetModelNode(node) as ODNode;
						if (odNode != null && odNode.ItemData != null)
						{
							if (odNode.ItemData.Index == result)
							{
								node.Selected = true;
								_templateTree.TopNode = node;
								break;
							}
							else if (odNode.ItemData.Index > result)
							{
								break;
							}
						}
					}
				}
				finally
				{
					_model.EndUpdate();
					_bInIndexChange = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets where the objects are added to. The IODObject provides a new free index for added objects.
		/// </summary>
		public CANObjectDictionary OD
		{
			get
			{
				return _OD;
			}
			set
			{
				_OD = value;
			}
		}

		/// <summary>
		/// Gets or sets the database where the profile objects are retrieved from
		/// </summary>
		public CODB_Database Database
		{
			get
			{
				return _database;
			}
			set
			{
				if (_database != null)
					_database.DatabaseChanged -= new DatabaseChangedHandler(_database_DatabaseChanged);

				_database = value;

				if (_database != null)
					_database.DatabaseChanged += new DatabaseChangedHandler(_database_DatabaseChanged);
			}
		}

		void _database_DatabaseChanged(object sender, EventArgs e)
		{
			_bDataBaseChanged = true;
			if (this.Visible)
				Reload();
		}
		
		/// <summary>
		/// gibt die neue Liste der Objekte zurueck. Achtung: jedesmal ein neuer Index
		/// </summary>
		public List<IODObject> lNewObjects
		{
			// Each read calls CreateObject again, so it should be read once per add. With
			// templates selected, one object is created per selected node from that node's index.
			// Otherwise one object is created from the index box.
			get
			{
				List<IODObject> lisNewObjects = new List<IODObject>();
				if (_templateTree.SelectedNodes.Count > 0)
				{
					// in case of multiselection, the value of the numeric updown control is ignored
					foreach (TreeTableViewNode ttvnNode in _templateTree.SelectedNodes)
					{
						ODNode node = _templateTree.GetModelNode(ttvnNode) as ODNode;
						if (node != null)
						{
							lisNewObjects.Add(_OD.CreateObject(node.ItemData.Index, -1, _database, ObjectOwner.User));
						}
					}
				}
				else
				{
					lisNewObjects.Add(_OD.CreateObject((uint)_numIndex.Value, -1, _database, ObjectOwner.User));
				}
				return lisNewObjects;
			}
		}

		void _numIndex_ValueChanged(object sender, EventArgs e)
		{
			CheckInputs();
		}

		/// <summary>
		/// Checks the typed index first. Only when that index is free are the selected templates
		/// checked, and the first one that already exists puts its index, as four hex digits, on
		/// the index box's error.
		/// </summary>
		private void CheckInputs()
		{
			uint index = 0;
			bool found = false;
			if (UInt32.TryParse(_numIndex.Text, System.Globalization.NumberStyles.HexNumber, null as IFormatProvider, out index))
			{
				IODObject existing = _OD.GetObject( index);
				if(existing != null)
				{
					_ErrorProvider.SetError(_numIndex, string.Format(Strings.ObjectAlreadyExists, index.ToString("X4")));
					found = true;
				}
				else
				{
					_ErrorProvider.SetError(_numIndex, string.Empty);
				}
			}

			if (!found)
			{
				foreach (TreeTableViewNode node in _templateTree.SelectedNodes)
				{
					ODNode odNode = _templateTree.GetModelNode(node) as ODNode;
					if (odNode != null)
					{
						IODObject existing = _OD.GetObject( odNode.ItemData.Index);
						if (existing != null)
						{
							_ErrorProvider.SetError(_numIndex, string.Format(Strings.ObjectAlreadyExists, odNode.ItemData.Index.ToString("X4")));
							break;
						}
					}
				}
			}
		}

		private void _numIndex_Enter(object sender, EventArgs e)
		{
			_numIndex.Select(0, _numIndex.Text.Length);
		}

		private void _templateTree_Load(object sender, EventArgs e)
		{
			Reload();
		}

		/// <summary>
		/// Database must be set before the form is shown or the tree loads, because its
		/// ProfileDatabase is read here. Setting ShowChildren to false limits the tree to top-level
		/// objects.
		/// </summary>
		private void Reload()
		{
			if (!_bDataBaseChanged)
				return;
			_bDataBaseChanged = false;
				
			CANObjectDictionary odTemplates = new CANObjectDictionary();
			_model = new ODModel(null, _templateTree, _database.ProfileDatabase, null, false, false, false, null, null);
			_model.ShowChildren = false;
			_templateTree.Model = _model;

			// Column 0 fits the first node's label plus one indent, or two with root lines: a
			// 150-pixel label with Indent 20 gives 190. Column 1 takes the rest of the form width
			// minus the scroll bar and 4 pixels.
			if(_templateTree.Nodes.Count > 0)
				using (Graphics gr = _templateTree.CreateGraphics())
				{
					TreeTableViewNode node = _templateTree.Nodes[0];
					int nRootlineIndentOn = _templateTree.ShowRootLines ? 2 : 1;
					int width = IconLabelTreeTableViewRenderer.NormalString.GetPreferredWidth(_templateTree.Nodes[0], 0, gr);
					_templateTree.Columns[0].Width = width + nRootlineIndentOn * _templateTree.Indent;
					_templateTree.Columns[1].Width = Width - _templateTree.Columns[0].Width - SystemInformation.VerticalScrollBarWidth - 4;
				}
			// Resets the box to 24576, which the hexadecimal control shows as 6000, and
			// revalidates.
			_numIndex.Value = 24576;
			CheckInputs();
		}

		/// <summary>
		/// With several nodes selected, the box shows the first node's index and is disabled,
		/// because lNewObjects then ignores it.
		/// </summary>
		private void _templateTree_SelectionChanged(object sender, EventArgs e)
		{
			_bInSelectionChange = true;
			if (!_bInIndexChange)
			{
				if (_templateTree.SelectedNodes.Count > 0)
				{
					ODNode node = _templateTree.GetModelNode(_templateTree.SelectedNodes[0]) as ODNode;
					if (node != null)
					{
						_numIndex.Value = (decimal)node.ItemData.Index;
					}
				}
				CheckInputs();
			}
			// if more objects from differnet sources are selected, don't allow to modify the element index
			_numIndex.Enabled = _templateTree.SelectedNodes.Count <= 1;
			_bInSelectionChange = false;
		}

		private void _btAdd_Click(object sender, EventArgs e)
		{
			// Re-checking after the add flags the just-added index as existing.
			_view.AddObjects(lNewObjects);
			CheckInputs();
			_templateTree.Focus();
		}

		void _templateTree_DoubleClick(object sender, EventArgs e)
		{
			// Double-click adds only for a single selection and only while Add is enabled.
			if (_templateTree.SelectedNodes.Count == 1 && _btAdd.Enabled)
				_btAdd_Click(sender, e);
		}

		private void _btCancel_Click(object sender, EventArgs e)
		{
			Hide();
		}

		/// <summary>
		/// Cancelling the close and hiding keeps the instance alive for reuse. VisibleChanged then
		/// drops the dictionary subscription.
		/// </summary>
		private void FormAddODObject_FormClosing(object sender, FormClosingEventArgs e)
		{
			Hide();
			e.Cancel = true;
		}

		/// <summary>
		/// Makes Add the default button and leaves focus in the index box with its text selected,
		/// so typing replaces it.
		/// </summary>
		private void FormAddODObject_Activated(object sender, EventArgs e)
		{
			_btAdd.NotifyDefault(true);
			_btCancel.NotifyDefault(false);
			_btAdd.Focus();
			_numIndex.Select(0, _numIndex.Text.Length);
			_numIndex.Focus();
		}
	}

	/// <summary>
	/// Predicate that accepts an object only when its index and subindex are not yet in the given
	/// dictionary.
	/// </summary>
	public class AddODObjectFilter
	{
		private CANObjectDictionary _OD;

		public AddODObjectFilter(CANObjectDictionary OD)
		{
			_OD = OD;
		}

		public bool ObjectFilter(IODObject obj)
		{
			return _OD.GetObject(obj.Index, obj.SubIndex) == null;
		}

	}
    /// <summary>
    /// Draws entries that already exist in the dictionary in grey text and all others in the base
    /// colour.
    /// </summary>
    public class BlackAndGreyTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        private CANObjectDictionary _OD;

        public BlackAndGreyTreeTableViewRenderer(CANObjectDictionary OD)
            : base(false)
        {
            _OD = OD;
        }

        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            ODNode odnode = node.View.GetModelNode(node) as ODNode;
            if (odnode != null && _OD.GetObject(odnode.ItemData.Index, odnode.ItemData.SubIndex) != null)
            {
                return new SolidBrush(SystemColors.GrayText);
            }
            else
            {
                return base.GetForeColorBrush(node, nColumnIndex);
            }
        }
    }

    /// <summary>
    /// Same grey rule as above, for the renderer that also draws an icon.
    /// </summary>
    public class BlackAndGreyIconTreeTableViewRenderer : IconLabelTreeTableViewRenderer
    {
        private CANObjectDictionary _OD;

        public BlackAndGreyIconTreeTableViewRenderer(CANObjectDictionary OD)
            : base(false)
        {
            _OD = OD;
        }

        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            ODNode odnode = node.View.GetModelNode(node) as ODNode;
            if (odnode != null && _OD.GetObject(odnode.ItemData.Index, odnode.ItemData.SubIndex) != null)
            {
                return new SolidBrush(SystemColors.GrayText);
            }
            else
            {
                return base.GetForeColorBrush(node, nColumnIndex);
            }
        }
    }
}
