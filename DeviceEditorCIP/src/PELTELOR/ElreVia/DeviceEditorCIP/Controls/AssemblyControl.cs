/*
 * Lets the user view and edit the ordered parameter list of one CIP assembly in a tree-table,
 * through toolbar buttons, a context menu and the host's standard edit commands. Reload stores the
 * assembly and rebuilds the view. Every add, remove, swap or edit then updates the assembly's
 * parameter list and the view's model together, recalculates the assembly size where it applies,
 * and raises one of four events for the host. Clipboard operations go through
 * CommunicationClipboard. The two event-args classes at the end carry the affected list positions.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Controls.Common;
using PELTELOR.ElreVia.Controls.Collections;

#endregion

namespace PELTELOR.ElreVia.DeviceEditorCIP.Controls
{
	public class AssemblyControl : System.Windows.Forms.UserControl
	{
		#region Designer controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _gBAssembly;
		private System.Windows.Forms.ToolStrip _toolStrip;
		private System.Windows.Forms.ToolStripButton _btnAdd;
		private System.Windows.Forms.ToolStripButton _btnDelete;
		private System.Windows.Forms.ToolStripButton _btnMoveUp;
		private System.Windows.Forms.ToolStripButton _btnMoveDown;
		private TreeTableView _ttVParamNEntries;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem _cutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem _moveUpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _moveDownToolStripMenuItem;
		private System.Windows.Forms.ToolTip _toolTip;

		#endregion

		#region Variables

		/// <summary>
		/// Rebuilt by each Refill and always cast to ParamNModel. Its child order is kept equal to
		/// the order of _assembly.AssemblyParameters, so a node index doubles as a list index.
		/// </summary>
		private AbstractTreeTableModel			_assemblyModel;

		private CIPAssembly						_assembly;

		/// <summary>
		/// Set by Reload and only passed on to the ParamSelect dialog when adding parameters.
		/// </summary>
		private bool							_bIsProducing;

		private bool							_IsReadOnly;

		/// <summary>
		/// Passed to the ParamSelect dialog so it can offer parameters for this editor.
		/// </summary>
		private CIPTargetEditorBase				_editor;

		#endregion

		#region Constructor

		public AssemblyControl()
		{
			InitializeComponent();
			// The toolbar gets the professional renderer here because it is created inside
			// InitializeComponent.
			_toolStrip.Renderer = new ProfessionalToolStripRenderer();
		}

		#endregion

		#region Commands

		/// <summary>
		/// Returns whether the requested command can be executed.
		/// </summary>
		/// <param name="commandGuid"></param>
		/// <returns></returns>
		public bool CanExecuteStandardCommand(Guid commandGuid)
		{
			// Delete, select all, cut and copy need at least one row. Paste is allowed even on an
			// empty list, because it appends.
			if (_ttVParamNEntries.Nodes.Count > 0)
			{
				//Edit commandset
				if (commandGuid == CommandGuids.GUID_EDITDELETE)
					return true;

				//Select All commandset
				else if (commandGuid == CommandGuids.GUID_EDITSELECTALL)
					return true;

				else if (commandGuid == CommandGuids.GUID_EDITCUT)
					return true;

				else if (commandGuid == CommandGuids.GUID_EDITCOPY)
					return true;
			}

			if (commandGuid == CommandGuids.GUID_EDITPASTE)
				return true;

			return false;
		}

		#endregion

		#region Events

		/// <summary>
		/// Eventhandler that gets thrown when a parameter has been added to the list.
		/// </summary>
		public event CIPParameterChangedEventHandler ParameterAdded;

		/// <summary>
		/// Eventhandler that gets thrown when a parameter has been deleted from the list.
		/// </summary>
		public event CIPParameterChangedEventHandler ParameterRemoved;

		/// <summary>
		/// Eventhandler that gets thrown when a IO parameter has been changed.
		/// </summary>
		public event CIPParameterChangedEventHandler ParameterChanged;

		/// <summary>
		/// Eventhandler that gets thrown when two IO parameters swapped positions.
		/// </summary>
		public event CIPParameterSwappedEventHandler ParameterSwapped;

		#endregion

		#region Methods

		/// <summary>
		/// Must be called with an assembly before the add, cut, paste and move paths can work,
		/// since they all read _assembly.
		/// </summary>
		public void Reload(CIPAssembly assembly, bool bIsProducing)
		{
			_bIsProducing = bIsProducing;
			_assembly = assembly;
			Refill();
		}

		#endregion

		#region Selection...

		public void SelectAll()
		{
			try
			{
				_ttVParamNEntries.BeginUpdate();

				foreach (TreeTableViewNode node in _ttVParamNEntries.Nodes)
				{
					node.Selected = true;
				}
			}
			finally
			{
				_ttVParamNEntries.EndUpdate();
			}

		}

		#endregion

		/// <summary>
		/// Making the control read-only locks the view's editing and disables the whole toolbar.
		/// The context menu items are not touched here.
		/// </summary>
		public bool Readonly
		{
			set
			{
				_IsReadOnly = value;

				_ttVParamNEntries.ReadOnly = value;

				_toolStrip.Enabled = !value;
			}

			get
			{
				return _IsReadOnly;
			}
		}

		/// <summary>
		/// Executes standard commands for the assembly parameters
		/// </summary>
		/// <param name="commandGuid"></param>
		public void ExecuteStandardCommand(Guid commandGuid)
		{
			if (this != null)
			{
				if (commandGuid == CommandGuids.GUID_EDITSELECTALL)
					SelectAll();

				else if (commandGuid == CommandGuids.GUID_EDITDELETE)
					RemoveSelectedItems();
			}

			// Cut copies first and removes afterwards, so the clipboard holds the entries before
			// they leave the list.
			if (_ttVParamNEntries.Nodes.Count > 0)
			{
				if (commandGuid == CommandGuids.GUID_EDITCOPY ||
					commandGuid == CommandGuids.GUID_EDITCUT)
				{
					//Clear the clipboard
					Clipboard.Clear();

					//Copy selected entries to clipboard
					SelectedTreeTableViewNodeCollection selectedNodes =
						_ttVParamNEntries.SelectedNodes;

					if (selectedNodes.Count > 0)
					{
						CommunicationClipboard clipBoard =
							new CommunicationClipboard();

						foreach (TreeTableViewNode node in selectedNodes)
						{
							// Uses the view row index as a position in the parameter list. This
							// relies on the view and the list staying in the same order, which
							// Refill, AddParameter and SwapParameter maintain.
							AssemblyParameter item =
								_assembly.AssemblyParameters[node.Index];

							clipBoard.AddEntry(item);
						}

						if (clipBoard != null)
							clipBoard.CopyToClipboard();
					}
				}

				if (commandGuid == CommandGuids.GUID_EDITCUT)
					RemoveSelectedItems();
			}

			if (commandGuid == CommandGuids.GUID_EDITPASTE)
			{
				//Get clipboard data if possible
				CommunicationClipboard clipBoard =
					CommunicationClipboard.GetFromClipboard();

				if (clipBoard != null)
				{
					// Pasted parameters are inserted at the position given by GetNodeCount(true),
					// not at the selection.
					int iIndex = _ttVParamNEntries.GetNodeCount(true);

					List<AssemblyParameter> assemblyParameters =
						new List<AssemblyParameter>();

					foreach (AssemblyParameter assemblyParameter
						in clipBoard.Data)
					{
						assemblyParameters.Add(assemblyParameter);
					}

					AddParameter(assemblyParameters, iIndex);
				}

				// Rebuilds the whole view from the assembly list after a paste, even when the
				// clipboard held no data.
				Refill();

			}
		}

		/// <summary>
		/// Collects the selected rows' underlying parameters, then hands them to RemoveParameter in
		/// one batch. Rows whose model node is not a ParamNNode are skipped.
		/// </summary>
		public void RemoveSelectedItems()
		{
			List<AssemblyParameter> newDeleteList = new List<AssemblyParameter>();

			try
			{
				_ttVParamNEntries.BeginUpdate();

				foreach (TreeTableViewNode node in _ttVParamNEntries.SelectedNodes)
				{

					object item = _ttVParamNEntries.GetModelNode(node);

					if (item is ParamNNode)
					{
						ParamNNode paramNNode =
							(item as ParamNNode);

						newDeleteList.Add(paramNNode.ItemData);

					}
				}
				
				RemoveParameter(newDeleteList);
			}
			finally
			{
				_ttVParamNEntries.EndUpdate();
			}
		}
		#region Properties

		public string Header
		{
			get
			{
				return _gBAssembly.Text;
			}
			set
			{
				_gBAssembly.Text = value;
			}
		}

		public CIPTargetEditorBase Editor
		{
			get
			{
				return _editor;
			}
			set
			{
				_editor = value;
			}
		}

		public int SelectedItemCount
		{
			get
			{
				return _ttVParamNEntries.SelectedNodes.Count;
			}
		}

		#endregion

		#region Private Methods...

		/// <summary>
		/// Clears the view, binds a new model and adds one node per parameter inside
		/// BeginUpdate/EndUpdate. UpdateButtons runs even without an assembly, so all buttons end
		/// up disabled.
		/// </summary>
		private void Refill()
		{
			_ttVParamNEntries.Clear();

			if (_assembly != null)
			{
				_assemblyModel =
					new ParamNModel(_ttVParamNEntries);

				_ttVParamNEntries.Model =
					_assemblyModel
					as ITreeTableModel;

				try
				{
					_ttVParamNEntries.BeginUpdate();

					if (_assembly.AssemblyParameters != null)
					{
						foreach (AssemblyParameter parameter in _assembly.AssemblyParameters)
						{
							((ParamNModel)_assemblyModel).AddParameterNode(parameter);
						}
					}

				}
				finally
				{
					_ttVParamNEntries.EndUpdate();
				}
			}
			UpdateButtons();
		}

		/// <summary>
		/// Add needs an assembly, and delete needs a selection. Move up is blocked when the top row
		/// is selected, and move down when the last row is. For example, with four rows and rows 2
		/// and 3 selected, delete and up are enabled but down is not.
		/// </summary>
		private void UpdateButtons()
		{
			bool bAddAvailable = false;
			bool bDeleteAvailable = false;
			bool bMoveDownAvailable = false;
			bool bMoveUpAvailable = false;

			if (_assembly != null)
			{
				bAddAvailable = true;

				if (_ttVParamNEntries.SelectedNodes.Count > 0)
				{
					bDeleteAvailable = true;

					// These flags are applied to both the toolbar buttons and the matching context
					// menu items.
					if (_ttVParamNEntries.SelectedNodes.Contains
						(_ttVParamNEntries.TopNode))
					{
						bMoveUpAvailable = false;
					}
					else
					{
						bMoveUpAvailable = true;
					}

					if (_ttVParamNEntries.SelectedNodes.Contains
						(_ttVParamNEntries.Nodes[_ttVParamNEntries.Nodes.Count - 1]))
					{
						bMoveDownAvailable = false;
					}
					else
					{
						bMoveDownAvailable = true;
					}
				}
			}

			_btnAdd.Enabled = bAddAvailable;
			_btnDelete.Enabled = bDeleteAvailable;
			_btnMoveDown.Enabled = bMoveDownAvailable;
			_btnMoveUp.Enabled = bMoveUpAvailable;

			_addToolStripMenuItem.Enabled = bAddAvailable;
			_deleteToolStripMenuItem.Enabled = bDeleteAvailable;
			_moveDownToolStripMenuItem.Enabled = bMoveDownAvailable;
			_moveUpToolStripMenuItem.Enabled = bMoveUpAvailable;
		}

		/// <summary>
		/// Inserts into the assembly list first, then inserts model nodes at consecutive positions
		/// starting at index, so both stay aligned. The size is recalculated and ParameterAdded is
		/// raised once per inserted parameter. Each event carries the starting index.
		/// </summary>
		private void AddParameter(List<AssemblyParameter> newParams, int index)
		{
			_assembly.AssemblyParameters.InsertRange(index, newParams);

			int iNodeIndex = index;

			foreach (AssemblyParameter parameter in newParams)
			{
				((ParamNModel)_assemblyModel).InsertParameterNode(iNodeIndex++, parameter);

				//Update Size
				_assembly.RecalculateSize();

				//Event
				if (ParameterAdded != null)
					ParameterAdded(this, new CIPParameterChangedEventArgs(index));
			}
		}

		/// <summary>
		/// First collects the matching model nodes by scanning the model's children by position,
		/// then removes them in a second loop. This way the child list does not shift during the
		/// scan. A parameter is matched by the list's Contains, so it is removed once even if it
		/// appears in deleteParams more than once.
		/// </summary>
		private void RemoveParameter(List<AssemblyParameter> deleteParams)
		{

			if (deleteParams.Count > 0)
			{
				List<ParamNNode> removeNodes = new List<ParamNNode>();

				for (int i = 0; i < _assemblyModel.Sentinel.ChildCount; i++)
				{
					if(deleteParams.Contains(((ParamNNode)((ParamNModel)_assemblyModel).GetNode(i)).ItemData))
						removeNodes.Add((ParamNNode)((ParamNModel)_assemblyModel).GetNode(i));
				}

				//Remove parameters
				foreach (ParamNNode node in removeNodes)
				{
					// Each removal only happens while the assembly reports a Size greater than
					// zero.
					if (_assembly.Size > 0)
					{
						// The position is read before the node is removed, so ParameterRemoved
						// reports where the parameter was.
						int iIndex = _assemblyModel.Sentinel.GetIndex(node);
						
						((ParamNModel)_assemblyModel).RemoveNode(node);
						
						_assembly.AssemblyParameters.Remove(node.ItemData);

						//Update Size
						_assembly.RecalculateSize();

						//Event
						if (ParameterRemoved != null)
							ParameterRemoved(this, new CIPParameterChangedEventArgs(iIndex));
					}

				}
			}
		}

		/// <summary>
		/// Moves each selected row one place up, processing them in selection order. A row does not
		/// swap with a neighbour that is also being moved, so a selected block keeps its order. For
		/// example, with rows 0 and 1 selected, row 0 stays put and row 1 stays behind it. With
		/// rows 1 and 2 selected, the result is 0 and 1, followed by the former row 0.
		/// </summary>
		private void MoveUp()
		{
			if (_ttVParamNEntries.SelectedNodes.Count > 0)
			{
				List<ITreeTableNode> movedNodes = new List<ITreeTableNode>();

				foreach (TreeTableViewNode selectedNode in _ttVParamNEntries.SelectedNodes)
				{
					movedNodes.Add(_ttVParamNEntries.GetModelNode(selectedNode));
				}

				try
				{

					foreach (ITreeTableNode node in movedNodes)
					{
						int iIndex = _ttVParamNEntries.Model.Sentinel.GetIndex(node);
						ITreeTableNode otherNode = _ttVParamNEntries.Model.Sentinel.GetChild(iIndex - 1);

						// Row 0 cannot move up, so only rows with a positive index are swapped.
						if (iIndex > 0 && !movedNodes.Contains(otherNode))
						{
							SwapParameter(iIndex, iIndex - 1);
						}
					}
				}
				finally
				{
					_ttVParamNEntries.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Works like MoveUp but in the other direction. The selection is gathered in reverse so
		/// the lowest row moves first and opens the space for the rows above it.
		/// </summary>
		private void MoveDown()
		{
			if (_ttVParamNEntries.SelectedNodes.Count > 0)
			{
				List<ITreeTableNode> movedNodes = new List<ITreeTableNode>();

				//inverted
				foreach (TreeTableViewNode selectedNode in _ttVParamNEntries.SelectedNodes)
				{
					// Insert at 0 builds the list in reverse selection order.
					movedNodes.Insert(0,_ttVParamNEntries.GetModelNode(selectedNode));
				}

				try
				{
					//Begin update
					_ttVParamNEntries.BeginUpdate();

					foreach (ITreeTableNode node in movedNodes)
					{
						int iIndex = _ttVParamNEntries.Model.Sentinel.GetIndex(node);
						ITreeTableNode otherNode = _ttVParamNEntries.Model.Sentinel.GetChild(iIndex + 1);

						// The last row cannot move down, and a row does not swap with another row
						// that is being moved.
						if (iIndex < _ttVParamNEntries.Nodes.Count - 1 && !movedNodes.Contains(otherNode))
						{
							SwapParameter(iIndex, iIndex + 1);
						}
					}
				}	
				finally
				{
					_ttVParamNEntries.EndUpdate();
				}
			}

		}

		/// <summary>
		/// Both indices must lie inside the parameter list, otherwise nothing happens. The list
		/// entries are swapped first, then the model nodes, and finally ParameterSwapped reports
		/// both positions.
		/// </summary>
		private void SwapParameter(int index1, int index2)
		{
			if (index1 >= 0 && index1 < _assembly.AssemblyParameters.Count && 
				index2 >= 0 && index2 < _assembly.AssemblyParameters.Count)
			{
				//Swap entries in list
				AssemblyParameter item =
					_assembly.AssemblyParameters[index1];

				_assembly.AssemblyParameters[index1] =
					_assembly.AssemblyParameters[index2];

				_assembly.AssemblyParameters[index2] =
					item;

				//Swap column item
				((ParamNModel)_assemblyModel).SwapNodes(index1, index2);

				//Event
				if (ParameterSwapped != null)
					ParameterSwapped(this, new CIPParameterSwappedEventArgs(index1, index2));
			}
		}

		/// <summary>
		/// Called after an in-place edit. The parameter itself is already changed, so only the size
		/// is recalculated and ParameterChanged is raised.
		/// </summary>
		private void ChangeParameter(int index)
		{
			if (index >= 0 && index < _assembly.AssemblyParameters.Count)
			{
				//Update Size
				_assembly.RecalculateSize();

				//Event
				if (ParameterChanged != null)
					ParameterChanged(this, new CIPParameterChangedEventArgs(index));
			}
		}
		#endregion
		#region Events...

		/// <summary>
		/// The toolbar add opens ParamSelect with value entry disabled and the EPATH editable.
		/// </summary>
		private void _btnAdd_Click(object sender, System.EventArgs e)
		{
			using (ParamSelect paramSelect =
				new ParamSelect())
			{
				paramSelect.SetFormData(null,_editor, _bIsProducing, true);

				paramSelect.ValueEnabled = false;
				paramSelect.EnableEPATH = true;


				paramSelect.ShowDialog();
				if (paramSelect.DialogResult == DialogResult.OK)
				{
					List<AssemblyParameter> IOMapParameter = paramSelect.GetFormData();

					// New parameters go in at the first selected row, or at the end when nothing
					// is selected.
					int iInsertIndex = _ttVParamNEntries.Nodes.Count;

					if (_ttVParamNEntries.SelectedNodes.Count > 0)
						iInsertIndex = _ttVParamNEntries.SelectedNodes[0].Index;

					AddParameter(IOMapParameter, iInsertIndex);
				}
			}
		}

		/// <summary>
		/// Same collection as RemoveSelectedItems, but without BeginUpdate/EndUpdate around it.
		/// </summary>
		private void _btnDelete_Click(object sender, System.EventArgs e)
		{
			List<AssemblyParameter> newDeleteList = new List<AssemblyParameter>();

			foreach (TreeTableViewNode node in _ttVParamNEntries.SelectedNodes)
			{

				object item = _ttVParamNEntries.GetModelNode(node);

				if (item is ParamNNode)
				{
					ParamNNode paramNNode =
						(item as ParamNNode);

					newDeleteList.Add(paramNNode.ItemData);
				}
			}

			RemoveParameter(newDeleteList);
		}

		private void _btnMoveUp_Click(object sender, System.EventArgs e)
		{
			MoveUp();
		}

		private void _btnMoveDown_Click(object sender, System.EventArgs e)
		{
			MoveDown();
		}

		private void cutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteStandardCommand(CommandGuids.GUID_EDITCUT);
		}

		private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteStandardCommand(CommandGuids.GUID_EDITCOPY);
		}

		private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteStandardCommand(CommandGuids.GUID_EDITPASTE);
		}

		/// <summary>
		/// The context-menu add differs from the toolbar add: it makes the EPATH read-only and
		/// disabled, and leaves value entry at the dialog's default.
		/// </summary>
		private void addToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using (ParamSelect paramSelect =
				new ParamSelect())
			{
				paramSelect.SetFormData(null,_editor, _bIsProducing, true);

				paramSelect.EPATHReadOnly = true;
				paramSelect.EnableEPATH = false;


				paramSelect.ShowDialog();
				if (paramSelect.DialogResult == DialogResult.OK)
				{
					List<AssemblyParameter> IOMapParameter = paramSelect.GetFormData();

					int iInsertIndex = _ttVParamNEntries.Nodes.Count;

					if (_ttVParamNEntries.SelectedNodes.Count > 0)
						iInsertIndex = _ttVParamNEntries.SelectedNodes[0].Index;

					AddParameter(IOMapParameter, iInsertIndex);
				}
			}
		}

		private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			List<AssemblyParameter> newDeleteList = new List<AssemblyParameter>();

			foreach (TreeTableViewNode node in _ttVParamNEntries.SelectedNodes)
			{

				object item = _ttVParamNEntries.GetModelNode(node);

				if (item is ParamNNode)
				{
					ParamNNode paramNNode =
						(item as ParamNNode);

					newDeleteList.Add(paramNNode.ItemData);
				}
			}

			RemoveParameter(newDeleteList);
		}

		private void moveUpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MoveUp();
		}

		private void moveDownToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MoveDown();
		}

		/// <summary>
		/// Keeps the button and menu states in step with the current selection.
		/// </summary>
		private void _ttVParamNEntries_SelectionChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Reports a change only when exactly one row is selected, using that row's index as the
		/// list position.
		/// </summary>
		private void _ttVParamNEntries_AfterEditAccepted(object sender, TreeTableViewEditEventArgs e)
		{
			if (_ttVParamNEntries.SelectedNodes.Count == 1)
			{
				int index = _ttVParamNEntries.SelectedNodes[0].Index;
				ChangeParameter(index);
			}
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Disposes the components container, which holds the context menu and tooltip, before the
		/// base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer code creates the group box, the tree-table with its context menu, and the
		/// toolbar. It wires every click, selection and edit handler. Texts, images and layout come
		/// from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssemblyControl));
			this._gBAssembly = new System.Windows.Forms.GroupBox();
			this._ttVParamNEntries = new TreeTableView();
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this._moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._toolStrip = new System.Windows.Forms.ToolStrip();
			this._btnAdd = new System.Windows.Forms.ToolStripButton();
			this._btnDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
			this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._gBAssembly.SuspendLayout();
			this._contextMenuStrip.SuspendLayout();
			this._toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gBAssembly
			// 
			this._gBAssembly.Controls.Add(this._ttVParamNEntries);
			this._gBAssembly.Controls.Add(this._toolStrip);
			resources.ApplyResources(this._gBAssembly, "_gBAssembly");
			this._gBAssembly.Name = "_gBAssembly";
			this._gBAssembly.TabStop = false;
			// 
			// _ttVParamNEntries
			// 
			this._ttVParamNEntries.AllowColumnReorder = false;
			this._ttVParamNEntries.AutoRestoreSelection = true;
			this._ttVParamNEntries.BackColor = System.Drawing.SystemColors.Window;
			this._ttVParamNEntries.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._ttVParamNEntries.ContextMenuStrip = this._contextMenuStrip;
			resources.ApplyResources(this._ttVParamNEntries, "_ttVParamNEntries");
			this._ttVParamNEntries.DoNotShrinkColumnsAutomatically = false;
			this._ttVParamNEntries.ForceFocusOnClick = false;
			this._ttVParamNEntries.GridLines = false;
			this._ttVParamNEntries.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._ttVParamNEntries.ImmediateEdit = true;
			this._ttVParamNEntries.Indent = 20;
			this._ttVParamNEntries.KeepColumnWidthsAdjusted = true;
			this._ttVParamNEntries.Model = null;
			this._ttVParamNEntries.MultiSelect = true;
			this._ttVParamNEntries.Name = "_ttVParamNEntries";
			this._ttVParamNEntries.NoSearchStrings = false;
			this._ttVParamNEntries.OnlyWhenFocused = false;
			this._ttVParamNEntries.OpenEditOnDblClk = true;
			this._ttVParamNEntries.ReadOnly = false;
			this._ttVParamNEntries.Scrollable = true;
			this._ttVParamNEntries.ShowLines = true;
			this._ttVParamNEntries.ShowPlusMinus = true;
			this._ttVParamNEntries.ShowRootLines = true;
			this._ttVParamNEntries.ToggleOnDblClk = false;
			this._ttVParamNEntries.AfterEditAccepted += new TreeTableViewEditEventHandler(this._ttVParamNEntries_AfterEditAccepted);
			this._ttVParamNEntries.SelectionChanged += new System.EventHandler(this._ttVParamNEntries_SelectionChanged);
			// 
			// _contextMenuStrip
			// 
			this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._addToolStripMenuItem,
				this._cutToolStripMenuItem,
				this._copyToolStripMenuItem,
				this._pasteToolStripMenuItem,
				this._deleteToolStripMenuItem,
				this.toolStripSeparator2,
				this._moveUpToolStripMenuItem,
				this._moveDownToolStripMenuItem});
			this._contextMenuStrip.Name = "_contextMenuStrip";
			resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
			// 
			// _cutToolStripMenuItem
			// 
			this._cutToolStripMenuItem.Image = Strings.EditCut;
			this._cutToolStripMenuItem.Name = "_cutToolStripMenuItem";
			resources.ApplyResources(this._cutToolStripMenuItem, "_cutToolStripMenuItem");
			this._cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
			// 
			// _copyToolStripMenuItem
			// 
			this._copyToolStripMenuItem.Image = Strings.EditCopy;
			this._copyToolStripMenuItem.Name = "_copyToolStripMenuItem";
			resources.ApplyResources(this._copyToolStripMenuItem, "_copyToolStripMenuItem");
			this._copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// _pasteToolStripMenuItem
			// 
			this._pasteToolStripMenuItem.Image = Strings.EditPaste;
			this._pasteToolStripMenuItem.Name = "_pasteToolStripMenuItem";
			resources.ApplyResources(this._pasteToolStripMenuItem, "_pasteToolStripMenuItem");
			this._pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// _addToolStripMenuItem
			// 
			resources.ApplyResources(this._addToolStripMenuItem, "_addToolStripMenuItem");
			this._addToolStripMenuItem.Image = Strings.Add;
			this._addToolStripMenuItem.Name = "_addToolStripMenuItem";
			this._addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// _deleteToolStripMenuItem
			// 
			resources.ApplyResources(this._deleteToolStripMenuItem, "_deleteToolStripMenuItem");
			this._deleteToolStripMenuItem.Image = Strings.Delete;
			this._deleteToolStripMenuItem.Name = "_deleteToolStripMenuItem";
			this._deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// _moveUpToolStripMenuItem
			// 
			resources.ApplyResources(this._moveUpToolStripMenuItem, "_moveUpToolStripMenuItem");
			this._moveUpToolStripMenuItem.Image = Strings.MoveUp;
			this._moveUpToolStripMenuItem.Name = "_moveUpToolStripMenuItem";
			this._moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
			// 
			// _moveDownToolStripMenuItem
			// 
			resources.ApplyResources(this._moveDownToolStripMenuItem, "_moveDownToolStripMenuItem");
			this._moveDownToolStripMenuItem.Image = Strings.MoveDown;
			this._moveDownToolStripMenuItem.Name = "_moveDownToolStripMenuItem";
			this._moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
			// 
			// _toolStrip
			// 
			this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._btnAdd,
				this._btnDelete,
				this.toolStripSeparator1,
				this._btnMoveUp,
				this._btnMoveDown});
			this._toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			resources.ApplyResources(this._toolStrip, "_toolStrip");
			this._toolStrip.Name = "_toolStrip";
			// 
			// _btnAdd
			// 
			resources.ApplyResources(this._btnAdd, "_btnAdd");
			this._btnAdd.Name = "_btnAdd";
			this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
			// 
			// _btnDelete
			// 
			resources.ApplyResources(this._btnDelete, "_btnDelete");
			this._btnDelete.Name = "_btnDelete";
			this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// _btnMoveUp
			// 
			resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
			this._btnMoveUp.Name = "_btnMoveUp";
			this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
			// 
			// _btnMoveDown
			// 
			resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
			this._btnMoveDown.Name = "_btnMoveDown";
			this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
			// 
			// AssemblyControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._gBAssembly);
			resources.ApplyResources(this, "$this");
			this.Name = "AssemblyControl";
			this._gBAssembly.ResumeLayout(false);
			this._gBAssembly.PerformLayout();
			this._contextMenuStrip.ResumeLayout(false);
			this._toolStrip.ResumeLayout(false);
			this._toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}

	/// <summary>
	/// Event data that carries the position of one added, removed or changed parameter in the
	/// assembly list.
	/// </summary>
	public class CIPParameterChangedEventArgs : System.EventArgs
	{
		private int _index;

		public CIPParameterChangedEventArgs()
			: base()
		{ }

		public CIPParameterChangedEventArgs(int index)
			: this()
		{
			_index = index;
		}

		public int Index
		{
			get
			{
				return _index;
			}

			set
			{
				_index = value;
			}
		}
	}

	/// <summary>
	/// Event data that carries the two list positions whose parameters were swapped, in the order
	/// they were passed to SwapParameter.
	/// </summary>
	public class CIPParameterSwappedEventArgs : System.EventArgs
	{
		private int _index1;

		private int _index2;

		public CIPParameterSwappedEventArgs()
			: base()
		{ }

		public CIPParameterSwappedEventArgs(int index1, int index2)
			: this()
		{
			_index1 = index1;

			_index2 = index2;
		}

		public int Index1
		{
			get
			{
				return _index1;
			}

			set
			{
				_index1 = value;
			}
		}

		public int Index2
		{
			get
			{
				return _index2;
			}

			set
			{
				_index2 = value;
			}
		}
	}
}
