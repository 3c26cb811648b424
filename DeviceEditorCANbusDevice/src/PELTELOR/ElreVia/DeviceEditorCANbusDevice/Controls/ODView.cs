/*
 * Edits a CAN object dictionary through a tree and a property grid. Assigning SlaveParameter sets
 * OD, which builds the ODModel that feeds _parametersTree. Most other members use _model and _OD
 * without null checks, so SlaveParameter must be assigned first. Tree selection is turned into a
 * property adaptor for _propGrid, and grid edits to sub-index settings add or remove entries in
 * _OD. The toolbar and context menu add, delete, clone, import and check objects, each inside a
 * _model.BeginUpdate/EndUpdate pair. UpdateSub0 keeps the default of sub-index 0 in step with the
 * highest sub-index, and CheckPermission guards objects owned by SDO or IO ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using System.IO;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EDS_Check;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using System.ComponentModel;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
	public partial class ODView : UserControl, ICommands, IVisibleEditor
	{
		#region Fields

		/// <summary>
		/// Dictionary being edited; assigned only through the OD setter, which also moves the
		/// ODObjectChanged subscription.
		/// </summary>
		CANObjectDictionary _OD = null;
		CODB_Database _database = null;
		/// <summary>
		/// Rebuilt whenever OD receives a different dictionary; null until then.
		/// </summary>
		ODModel _model = null;
		/// <summary>
		/// Modeless add-object form, created on the first Add click and reused until the control is
		/// disposed.
		/// </summary>
		FormAddODObject _addForm = null;
		bool _bReadonly = false;
		CANSlaveParameter _SlaveParameter = null;
		/// <summary>
		/// Inverse of IsHidden; starts false, so ODObjectChanged does not refresh the grid until
		/// IsHidden is set to false.
		/// </summary>
		bool _bIsVisible = false;
		#endregion

		#region Constructors
		public ODView()
		{
			InitializeComponent();
			// With nothing selected yet, this disables Add Sub, Delete and Clone, and leaves only
			// Add Object visible in the context menu.
			UpdateButtons();

			toolStrip1.Renderer = new ProfessionalToolStripRenderer();
			this.Disposed += new EventHandler(ODView_Disposed);
		}

		void ODView_Disposed(object sender, EventArgs e)
		{
			// The form is disposed only once; the handler is then removed and the field cleared so
			// a later Add click would build a new form.
			if (_addForm != null && !_addForm.IsDisposed)
			{
				_addForm.Dispose();
				_addForm.VisibleChanged -= new EventHandler(_addForm_VisibleChanged);
				_addForm = null;
			}
		}

		/// <summary>
		/// Forwards to the model. Callers pair each call with EndUpdate.
		/// </summary>
		public void BeginUpdate()
		{
			_model.BeginUpdate();
		}

		public void EndUpdate()
		{
			_model.EndUpdate();
		}

		#endregion

		#region Properties

		public bool ReadOnly
		{
			get { return _bReadonly; }
			// Besides locking the tree and grid, this disables the toolbar and the context menu,
			// so no command button can be reached while read-only.
			set
			{
				_bReadonly = value;

				_parametersTree.ReadOnly = value;
				_propGrid.ReadOnly = value;

				toolStrip1.Enabled = !value;
				_contextMenuStrip.Enabled = !value;
			}
		}

		public CANSlaveParameter SlaveParameter
		{
			// Write-only. _SlaveParameter is stored before OD is set because the OD setter reads
			// _SlaveParameter.Editor to build the model. A null value throws when its OD is read.
			set
			{
				_SlaveParameter = value;
				OD = _SlaveParameter.OD;
			}
		}
		public CANObjectDictionary OD
		{
			get
			{
				return _OD;
			}
			// The old dictionary is unsubscribed first. Passing the same instance changes nothing,
			// and null only clears _OD, leaving _model in place.
			private set
			{
				if (_OD != null && _OD != value)
				{
					_OD.ODObjectChanged -= new ODObjectChangedHandler(OnODObjectChanged);
				}
				if (value != null)
				{
					if (_OD != value)
					{
						// The model gets the editor's connector, the tree and the dictionary, plus
						// the editor's variable-mapping option.
						_model = new ODModel(_SlaveParameter.Editor.ConnectorEditorFrame.GetConnector(_SlaveParameter.Editor.ConnectorId, false),_parametersTree,
							value, null, true, true, _SlaveParameter.Editor.ConfigOptions.SupportVariableMapping);
						_model.ShowChildren = true;

						_parametersTree.Model = _model;
						_parametersTree.KeepColumnWidthsAdjusted = true;

						// Widens the first column by half while automatic width adjustment is on,
						// e.g. 100 px becomes 100 + 50 = 150 px.
						_parametersTree.Columns[0].Width = _parametersTree.Columns[0].Width + (int)(_parametersTree.Columns[0].Width * 0.5);

						_OD = value;
						_OD.ODObjectChanged += new ODObjectChangedHandler(OnODObjectChanged);
						_parametersTree.KeepColumnWidthsAdjusted = false;
					}
				}
				else
				{
					_OD = value;
				}
			}
		}

		public CODB_Database Database
		{
			get { return _database; }
			set
			{
				_database = value;
				// An open add form gets the new database at once; a hidden one receives it the
				// next time it is shown.
				if (_addForm != null && _addForm.Visible)
				{
					_addForm.Database = _database;
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Adds the objects inside one update bracket, then selects them. The finally block ends
		/// the update even if AddObject throws.
		/// </summary>
		public void AddObjects(List<IODObject> lObjects)
		{
			try
			{
				_model.BeginUpdate();
				foreach (IODObject obj in lObjects)
				{
					// A simple object at index 0x1008 gets the slave's product name as its default
					// value before it is added.
					if (obj.Index == 0x1008u && obj is ISimpleObject)
					{
						(obj as ISimpleObject).DefaultValue = _SlaveParameter.stProductName;
					}
					_OD.AddObject(obj);
				}
				SelectObjects(lObjects);
			}
			finally
			{
				_model.EndUpdate();
			}
		}

		/// <summary>
		/// Rebuilds the grid by rerunning the selection handler, only while the view is shown.
		/// </summary>
		private void OnODObjectChanged(object sender, ODObjectEventArgs e)
		{
			if (_bIsVisible)
			{
				_parametersTree_SelectionChanged(this, EventArgs.Empty);
			}
		}

		public Guid DeviceGuid { get; set; }

		/// <summary>
		/// Replaces the tree selection with the nodes of the given objects. Objects without a view
		/// node are skipped. Only the first node found is scrolled into view.
		/// </summary>
		public void SelectObjects(List<IODObject> lObjects)
		{
			bool bFirst = false;
			_model.BeginUpdate();
			_model.View.DeselectAll();
			try
			{

				this._parametersTree.Focus();

				foreach (IODObject obj in lObjects)
				{
					ODNode node = _model.GetModelNode(obj);

					TreeTableViewNode viewNode = this._parametersTree.GetViewNode(node);
					if (viewNode != null)
					{
						if (!bFirst)
						{
							viewNode.EnsureVisible();
							bFirst = true;
						}
						viewNode.Selected = true;
					}
				}
			}
			finally
			{
				_model.EndUpdate();
			}
		}

		/// <summary>
		/// If no object exists at that index and sub-index, the selection is left unchanged.
		/// </summary>
		public void SelectObject(int iIndex, int iSubIndex)
		{
			IODObject obj = _OD.GetObject((uint)iIndex, iSubIndex);
			if (obj != null)
			{
				SelectObjects(new List<IODObject>(new IODObject[] { obj }));
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Exports _OD to check.eds in a new temp folder named by a fresh GUID, then checks it
		/// against DeviceGuid and shows the errors. Old messages in the EDS category are cleared
		/// first. An exception ends the check with no message and skips the folder deletion. The
		/// progress operation is always finished.
		/// </summary>
		private void _btCheckOD_Click(object sender, EventArgs e)
		{
			EDSChecker ec = new EDSChecker();

			APEnvironment.MessageStorage.ClearMessages(EDSErrorCategory.Instance);
			IProgressCallback2 progress = APEnvironment.Engine.StartLengthyOperation() as IProgressCallback2;

			progress.Abortable = true;

			try
			{
				string path = APEnvironment.Engine.TemporaryFileService.GetTempFolder(Guid.NewGuid().ToString());
				string file = Path.Combine(path, @"check.eds");

				_OD.Export(file, "Example Vendor", "CANopenSlave", _SlaveParameter.IsSafety);
				ec.CheckEDS(file, this.DeviceGuid, progress);
				ec.ShowErrors();

				Directory.Delete(path, true);
			}
			catch
			{
			}
			finally
			{
				progress.Finish();
			}

			// Returns focus to the toolbar after the check.
			this.toolStrip1.Select();
		}

		/// <summary>
		/// Collects the item of every selected node and asks the factory for one property adaptor
		/// covering them all. If the factory returns null, the grid keeps its previous object.
		/// </summary>
		private void _parametersTree_SelectionChanged(object sender, EventArgs e)
		{
			if (_parametersTree.SelectedNodes.Count > 0)
			{

				List<IODObject> lObjects = new List<IODObject>();

				foreach (TreeTableViewNode ttvn in _parametersTree.SelectedNodes)
				{
					ODNode node = _parametersTree.GetModelNode(ttvn) as ODNode;

					lObjects.Add(node.ItemData);
				}

				IODObjectPropertyViewAdaptor oopva = ObjectPropertyViewAdaptorFactory.CreateObjectPropertyViewAdaptor(this, lObjects);
				if (oopva != null)
				{
					this._propGrid.SelectedObject = oopva.Properties;
				}
			}
			else
			{
				this._propGrid.SelectedObject = null;
			}

			// Button states follow every selection change, including the forced calls from
			// OnODObjectChanged and IsHidden.
			UpdateButtons();
		}

		/// <summary>
		/// Reacts only to sub-index and sub-index-count edits, applying them to each selected node.
		/// The cast at the next line needs the descriptor to be a CustomPropertyDescriptor. Every
		/// exception in this handler is discarded.
		/// </summary>
		private void _propGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			try
			{
				ObjectPropertyKeys key = (ObjectPropertyKeys)(((e.ChangedItem.PropertyDescriptor as CustomPropertyDescriptor).Property).Key);

				if (_parametersTree.SelectedNodes.Count > 0)
				{

					foreach (TreeTableViewNode ttvn in _parametersTree.SelectedNodes)
					{
						ODNode odNode = _parametersTree.GetModelNode(ttvn) as ODNode;

						switch (key)
						{
							case ObjectPropertyKeys.SUBINDEX_KEY:
								// Changing an entry's sub-index can change its parent's highest
								// sub-index, so sub-index 0 is refreshed.
								UpdateSub0((odNode.ItemData as ISimpleObject).ParentObject);
								break;
							case ObjectPropertyKeys.SUBINDEX_COUNT_KEY:
								// Unboxing requires the grid value to be a byte.
								byte newCount = (byte)e.ChangedItem.Value;

								IStructuredObject odBlock = odNode.ItemData as IStructuredObject;
								try
								{
									_model.BeginUpdate();
									if (odNode.ChildCount > newCount) //delete subentries
									{
										// Removes children from the end, e.g. 5 children and a new
										// count of 3 remove child positions 4 and 3.
										for (int i = odNode.ChildCount - 1; i >= newCount; i--)
										{
											this._OD.RemoveObject(odNode.ItemData.Index, ((odNode.GetChild(i)) as ODNode).ItemData.SubIndex);
										}
									}
									else if (odNode.ChildCount < newCount) //add subentries
									{
										// New entries start after the highest sub-index. Once the
										// loop passes 254, remaining entries take free gaps.
										// Example: highest 253, 250 entries, new count 253 gives 3
										// to add: 254 is created directly, and 255 and 256 each
										// take the first remaining gap. When no gaps are left,
										// that step adds nothing.
										int iAddCount = newCount - odBlock.SubObjectList.Count;
										int iHighestSubIndex = odBlock.SubObjectList.HighestSubIndex;
										LList<uint> lGaps = null;
										for (int i = iHighestSubIndex + 1; i < iHighestSubIndex + 1 + iAddCount; i++) //preferably use consecutive indizes
										{
											if (i > 254)
											{
												//if no more consecutive filling possible (255) use free gaps in between
												if (lGaps == null)
													lGaps = odBlock.SubObjectList.Gaps;
												if (lGaps.Count > 0)
												{
													this._OD.AddObject(this._OD.CreateObject(odBlock.Index, (int)lGaps[0], this._database, ObjectOwner.User));
													lGaps.RemoveAt(0);
												}
											}
											else
												this._OD.AddObject(this._OD.CreateObject(odBlock.Index, i, this._database, ObjectOwner.User));
										}
									}
									UpdateSub0(odBlock);
								}
								finally
								{
									_model.EndUpdate();
								}
								break;
						}

						if (key == ObjectPropertyKeys.SUBINDEX_KEY)
						{
							UpdateSub0((odNode.ItemData as ISimpleObject).ParentObject);
						}
					}

					// Scrolls the first selected node back into view after the changes.
					this._parametersTree.SelectedNodes[0].EnsureVisible();
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Sets button enabling and context-menu visibility from the selection. Only a single
		/// selection is classified: a structured object, an entry with a parent, or a top-level
		/// simple object. Delete follows CanDelete, so any selection enables it.
		/// </summary>
		void UpdateButtons()
		{
			bool bEnableAddSub = false;
			bool bDeleteWrapper = CanDelete;
			bool bClone = false;

			bool bActivateSubAdd = false;
			bool bActivateSubDelete = false;
			bool bActivateObjectAdd = false;
			bool bActivateObjectDelete = false;

			if (_parametersTree.SelectedNodes.Count == 1)
			{
				ODNode node = (_parametersTree.GetModelNode(_parametersTree.SelectedNodes[0])) as ODNode;

				IStructuredObject odBlock = null;

				//is object is structured or subobject of structure
				if (node.ItemData is IStructuredObject)
				{
					//is structured object (0xXXXX)
					odBlock = node.ItemData as IStructuredObject;
					bActivateSubAdd = true;
				}
				else if (node.Parent != null)
				{
					odBlock = ((node.Parent as ODNode).ItemData) as IStructuredObject;
					bActivateSubDelete = true;
				}
				else
				{
					bActivateObjectDelete = true;
				}

				//check if subentries can be added
				if (odBlock != null && odBlock.SubObjectList.Count < 255)
					bEnableAddSub = true;

				bClone = true;
			}

			_btAddSubObject.Enabled = bEnableAddSub;
			_btAddSubObjectToolStripMenuItem.Enabled = bEnableAddSub;

			_btDelete.Enabled = bDeleteWrapper;
			_btDeleteToolStripMenuItem.Enabled = bDeleteWrapper;

			_btClone.Enabled = bClone;
			_btCloneToolStripMenuItem.Enabled = bClone;

			// With a single selection, this branch and the next give the same visibility. Add
			// Object appears in the menu only when the selection is empty or multiple.
			if (bActivateSubAdd | bActivateObjectDelete)
			{
				_btAddObjectToolStripMenuItem.Visible = false;
				_btAddSubObjectToolStripMenuItem.Visible = true;
				_btCloneToolStripMenuItem.Visible = true;
				_btDeleteToolStripMenuItem.Visible = true;
			}
			else if (bActivateSubDelete)
			{
				_btAddObjectToolStripMenuItem.Visible = false;
				_btAddSubObjectToolStripMenuItem.Visible = true;
				_btCloneToolStripMenuItem.Visible = true;
				_btDeleteToolStripMenuItem.Visible = true;
			}
			else
			{
				_btAddObjectToolStripMenuItem.Visible = true;
				_btAddSubObjectToolStripMenuItem.Visible = false;
				_btCloneToolStripMenuItem.Visible = false;
				_btDeleteToolStripMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// Asks for confirmation, collects the selected items and checks each one's permission. If
		/// any check is declined, nothing is deleted. Mandatory database entries are collected
		/// separately unless their tree parent is also selected.
		/// </summary>
		void DeleteSelectedObjects()
		{
			if (APEnvironment.Engine.MessageService.Prompt(Strings.ReallyDeleteQuestion, PromptChoice.YesNo, PromptResult.Yes) == PromptResult.No) 
				return;

			try
			{
				_model.BeginUpdate();

				List<IODObject> selectedObjects = new List<IODObject>();
				List<IODObject> deleteMandatoryObjects = new List<IODObject>();

				foreach (TreeTableViewNode ttvn in _parametersTree.SelectedNodes)
				{
					ODNode selectedNode = (_parametersTree.GetModelNode(ttvn)) as ODNode;

					if (selectedNode != null)
					{
						selectedObjects.Add(selectedNode.ItemData);
						if (CheckPermission(selectedNode.ItemData) == false)
						{
							selectedObjects.Clear();
							break;
						}
						if (_database != null)
						{
							CODBEntry pEntry = _database.GetDatabaseEntry(selectedNode.ItemData.Index, selectedNode.ItemData.SubIndex);
							if (pEntry != null && pEntry.eObjectKind == ObjectKind.MANDATORY)
							{
								if (ttvn.Parent == null || !ttvn.Parent.Selected)
								{
									deleteMandatoryObjects.Add(selectedNode.ItemData);
								}
							}
						}
					}
				}


				// One conflict form is reused for every mandatory object. Each dialog shows how
				// many mandatory objects are still pending.
				using (FormConflictedObject conflictForm = new FormConflictedObject())
				{
					List<uint> deletedMainIndexList = new List<uint>();
					foreach (IODObject obj in selectedObjects)
					{
						// Items no longer attached to a dictionary are skipped.
						if (obj.OD == null)
							continue;
						if (deletedMainIndexList.Contains(obj.Index))
							continue;

						if (deleteMandatoryObjects.Contains(obj))
						{
							DialogResult eRes = conflictForm.ShowConflictedObjectDialog(Conflicts.MANDATORY_OBJECT, obj, (uint)deleteMandatoryObjects.Count, this);

							if (eRes != DialogResult.Yes)
							{
								// Keeping a mandatory top-level object records its index. Later
								// selected entries with that index are then skipped.
								if (obj.SubIndex == -1)
									deletedMainIndexList.Add(obj.Index);
								continue;
							}
							deleteMandatoryObjects.Remove(obj);
						}
						// Sub-index -1 marks a top-level object. An entry is removed from its
						// parent's list, and the parent's sub-index 0 is refreshed.
						if (obj.SubIndex == -1)
						{
							this._OD.RemoveObject(obj.Index);
						}
						else
						{
							IStructuredObject owner = (obj as ISimpleObject).ParentObject;
							if (owner != null)
							{
								owner.SubObjectList.RemoveSubObject((uint)obj.SubIndex);
								UpdateSub0(owner);
							}
						}
					}
				}
			}
			finally
			{
				_model.EndUpdate();
			}
		}

		/// <summary>
		/// Shows the modeless form owned by this control, or focuses it if it is already open.
		/// </summary>
		private void _btAddObject_Click(object sender, EventArgs e)
		{
			if (_addForm == null)
			{
				_addForm = new FormAddODObject(this);
				_addForm.VisibleChanged += new EventHandler(_addForm_VisibleChanged);
			}

			if (!_addForm.Visible)
			{
				_addForm.StartPosition = FormStartPosition.CenterParent;
				_addForm.Database = this.Database;
				_addForm.Show(this);
			}
			else
			{
				_addForm.Focus();
			}
		}
		/// <summary>
		/// Refreshes the buttons whenever the add form opens or closes.
		/// </summary>
		void _addForm_VisibleChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Uses the first selected node. A top-level node is the owner itself and passes sub-index
		/// 0. A child passes its own sub-index and its parent becomes the owner. UpdateButtons
		/// enables this only for a single selection with a structured owner.
		/// </summary>
		private void _btAddSubObject_Click(object sender, EventArgs e)
		{
			uint _SubIndex = 0;
			IStructuredObject StructuredObject = null;

			ODNode node = (_parametersTree.GetModelNode(_parametersTree.SelectedNodes[0])) as ODNode;
			ODNode pOwnerNode = null;
			if (node.Parent == null)
			{
				pOwnerNode = node;
			}
			else
			{
				_SubIndex = (uint)node.ItemData.SubIndex;
				pOwnerNode = node.Parent as ODNode;
			}
			StructuredObject = pOwnerNode.ItemData as IStructuredObject;

			if (CheckPermission(StructuredObject))
			{
				using (FormAddSubObject frm = new FormAddSubObject(StructuredObject, _OD, _SubIndex))
				{
					frm.StartPosition = FormStartPosition.CenterParent;
					frm.Database = _database;
					if (frm.ShowDialog(this) == DialogResult.OK)
					{
						// The new entries from the dialog are added in one update, sub-index 0 is
						// refreshed, and the new entries are selected.
						LList<ISimpleObject> lObjs = frm.NewObjects;
						try
						{
							_model.BeginUpdate();
							foreach (ISimpleObject obj in lObjs)
							{
								_OD.AddObject(obj);
							}

							UpdateSub0(StructuredObject);

							SelectObjects(lObjs.ToList<IODObject>());
						}
						finally
						{
							_model.EndUpdate();
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the highest sub-index as a hex default into sub-index 0, e.g. a highest sub-index
		/// of 12 gives "0xC". It is skipped when the database marks the default of sub-index 0 as
		/// EMPTY, or when sub-index 0 is missing or not UNSIGNED8.
		/// </summary>
		void UpdateSub0(IStructuredObject obj)
		{
			bool bSetDefaultSub0 = true;
			if (_database != null)
			{
				CODBEntry pEntry = _database.GetDatabaseEntry(obj.Index, 0);
				if (pEntry != null && pEntry.eDefaultValueAttribute == ValueAttribute.EMPTY)
					bSetDefaultSub0 = false;
			}
			if (bSetDefaultSub0)
			{
				ISimpleObject sub0obj = this._OD.GetObject(obj.Index, 0) as ISimpleObject;
				if (sub0obj != null && sub0obj.DataType == DataTypes.UNSIGNED8)
				{
					sub0obj.DefaultValue = "0x" + obj.SubObjectList.HighestSubIndex.ToString("X");
				}
			}
		}

		private void _btDelete_Click(object sender, EventArgs e)
		{
			DeleteSelectedObjects();
		}

		#endregion

		#region Commands

		public bool CanDelete
		{
			get
			{
				if (_parametersTree.SelectedNodes.Count > 0)
					return true;
				return false;
			}
		}

		public bool CanSelectAll
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Expands the whole tree, then selects top-level nodes and their direct children only.
		/// Deeper levels stay unselected.
		/// </summary>
		public void SelectAll()
		{
			try
			{
				_model.BeginUpdate();

				_parametersTree.ExpandAll();

				for (int i = 0; i < _parametersTree.Nodes.Count; i++)
				{
					TreeTableViewNode ttvn = _parametersTree.Nodes[i];
					ttvn.Selected = true;

					for (int j = 0; j < ttvn.Nodes.Count; j++)
					{
						ttvn.Nodes[j].Selected = true;
					}
				}
			}
			finally
			{
				_model.EndUpdate();
			}
		}

		public void DeleteSelectedItems()
		{
			DeleteSelectedObjects();
		}
		#endregion

		#region Contextmenu Clicks
		private void addObjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._btAddObject_Click(sender, e);
		}

		private void addSubObjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._btAddSubObject_Click(sender, e);
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._btDelete_Click(sender, e);
		}

		private void cloneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._btClone_Click(sender, e);
		}

		/// <summary>
		/// Recomputes visibility before the menu opens, so it matches the current selection.
		/// </summary>
		private void _contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Clones the first selected object. An entry (sub-index 0 or higher) opens the sub-object
		/// wizard, whose start defaults to the next sub-index capped at 254, e.g. 254 stays 254. A
		/// top-level object opens the object wizard, whose start defaults to the next index capped
		/// at 0xFFFF. Exceptions are discarded.
		/// </summary>
		void _btClone_Click(object sender, EventArgs e)
		{
			try
			{
				IODObject origObject = ((_parametersTree.GetModelNode(_parametersTree.SelectedNodes[0])) as ODNode).ItemData;
				if (origObject.SubIndex >= 0)
				{
					// clone array entry
					using (FormCloneSubObject wizard = new FormCloneSubObject())
					{
						wizard.StartSubIndex = Math.Min(origObject.SubIndex + 1, 254);
						if (wizard.ShowDialog(this) == DialogResult.OK)
						{
							int startSubIndex = wizard.StartSubIndex;
							int endSubIndex = wizard.EndSubIndex;
							this.CloneSubObject(origObject, startSubIndex, endSubIndex);
						}
					}
				}
				else
				{
					// clone complete ODObject
					using (FormCloneObject wizard = new FormCloneObject())
					{
						wizard.StartIndex = Math.Min(origObject.Index + 1, 0xFFFFu);
						if (wizard.ShowDialog(this) == DialogResult.OK)
						{
							uint startIndex = wizard.StartIndex;
							uint endIndex = wizard.EndIndex;

							this.CloneObject(origObject, startIndex, endIndex);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies an entry over a sub-index range of the same parent, which must pass
		/// CheckPermission. Existing entries in the range are gathered first, so each conflict
		/// dialog shows how many conflicts remain. Each slot gets its own clone of the template,
		/// owned by User and not PDO-mapped. Sub-index 0 is refreshed at the end.
		/// </summary>
		void CloneSubObject(IODObject obj, int iStartSubIndex, int iEndSubIndex)
		{
			IODObject templateObject = obj.Clone() as IODObject;
			IStructuredObject thisObject = this._OD.GetObject(obj.Index) as IStructuredObject;

			if (CheckPermission(thisObject) == false)
				return;

			SortedList<int, IODObject> existingEntries = new SortedList<int, IODObject>();
			for (int i = iStartSubIndex; i <= iEndSubIndex; i++)
			{
				IODObject existingEntry = this._OD.GetObject(templateObject.Index, i);
				if (existingEntry != null)
					existingEntries.Add(i, existingEntry);
			}

			try
			{
				this._model.BeginUpdate();

				using (FormConflictedObject conflictForm = new FormConflictedObject())
				{
					for (int currentIndex = iStartSubIndex; currentIndex <= iEndSubIndex; currentIndex++)
					{
						bool bInsert = true;
						if (existingEntries.ContainsKey(currentIndex))
						{
							IODObject conflictedObject = existingEntries[currentIndex];
							bInsert = (conflictForm.ShowConflictedObjectDialog(Conflicts.DUPLICATE_OBJECT, conflictedObject, (uint)existingEntries.Count, this) == DialogResult.Yes);
							if (bInsert)
							{
								this._OD.RemoveObject(conflictedObject.Index, conflictedObject.SubIndex);
							}
							// Removing the handled conflict lowers the count shown in the next
							// dialog.
							existingEntries.Remove(currentIndex);
						}
						if (bInsert)
						{
							IODObject currentObject = templateObject.Clone() as IODObject;
							currentObject.SubIndex = currentIndex;
							currentObject.Owner = ObjectOwner.User;
							(currentObject as ISimpleObject).PDOMapping = false;
							this._OD.AddObject(currentObject);
						}
					}
				}
				UpdateSub0(thisObject);
			}
			finally
			{
				this._model.EndUpdate();
			}
		}

		/// <summary>
		/// Copies a whole object across an index range, with the same conflict handling as
		/// CloneSubObject. An overwritten object must also pass CheckPermission. Cloned structured
		/// objects have PDO mapping turned off on every entry.
		/// </summary>
		void CloneObject(IODObject obj, uint uiStartIndex, uint uiEndIndex)
		{
			IODObject templateObject = obj.Clone() as IODObject;

			SortedList<uint, IODObject> existingEntries = new SortedList<uint, IODObject>();
			for (uint i = uiStartIndex; i <= uiEndIndex; i++)
			{
				IODObject existingEntry = this._OD.GetObject(i);
				if (existingEntry != null)
					existingEntries.Add(i, existingEntry);
			}

			try
			{
				this._model.BeginUpdate();

				using (FormConflictedObject conflictForm = new FormConflictedObject())
				{
					for (uint currentIndex = uiStartIndex; currentIndex <= uiEndIndex; currentIndex++)
					{
						bool bInsert = true;
						if (existingEntries.ContainsKey(currentIndex))
						{
							IODObject conflictedObject = existingEntries[currentIndex];

							bInsert = (conflictForm.ShowConflictedObjectDialog(Conflicts.DUPLICATE_OBJECT, conflictedObject, (uint)existingEntries.Count, this) == DialogResult.Yes);
							if (bInsert)
							{
								bInsert = CheckPermission(conflictedObject);
							}
							if (bInsert)
								this._OD.RemoveObject(conflictedObject.Index);
							existingEntries.Remove(currentIndex);
						}
						if (bInsert)
						{
							IODObject currentObject = templateObject.Clone() as IODObject;
							currentObject.Index = currentIndex;
							currentObject.Owner = ObjectOwner.User;

							if (currentObject is IStructuredObject)
							{
								foreach (ISimpleObject subObject in (currentObject as IStructuredObject).SubObjectList)
								{
									subObject.PDOMapping = false;
								}
							}
							this._OD.AddObject(currentObject);
						}
					}
				}
			}
			finally
			{
				this._model.EndUpdate();
			}
		}

		/// <summary>
		/// Objects owned by an SDO, IO or safe IO range need confirmation. Yes releases every range
		/// of that kind and returns true; any other answer returns false. Objects with any other
		/// owner pass at once.
		/// </summary>
		public bool CheckPermission(IODObject obj)
		{
			switch (obj.Owner)
			{
				case ObjectOwner.SDORange:
					using (FormConflictedObject conflictForm = new FormConflictedObject())
					{
						if (conflictForm.ShowConflictedObjectDialog(Conflicts.SDORANGE_OBJECT, obj,
							1, this) == DialogResult.Yes)
						{
							DeleteSDORanges();
							return true;
						}
					}
					break;
				case ObjectOwner.IORange:
					using (FormConflictedObject conflictForm = new FormConflictedObject())
					{
						if (conflictForm.ShowConflictedObjectDialog(Conflicts.IORANGE_OBJECT, obj,
							1, this) == DialogResult.Yes)
						{
							DeleteIoRanges();
							return true;
						}
					}
					break;
				// Safe IO ranges reuse the IO-range conflict dialog.
				case ObjectOwner.SafeIORange:
					using (FormConflictedObject conflictForm = new FormConflictedObject())
					{
						if (conflictForm.ShowConflictedObjectDialog(Conflicts.IORANGE_OBJECT, obj,
							1, this) == DialogResult.Yes)
						{
							DeleteSafeIoRanges();
							return true;
						}
					}
					break;
				default:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Only for a safety slave: every SafeIORange object becomes User-owned and the safety
		/// editor's range list is cleared.
		/// </summary>
		private bool DeleteSafeIoRanges()
		{
			if (_SlaveParameter != null && _SlaveParameter.IsSafety)
			{
				foreach (var obj in _OD)
				{
					if (obj.Owner == ObjectOwner.SafeIORange)
					{
						obj.Owner = ObjectOwner.User;
					}
				}
				_SlaveParameter.Editor.SafetyEditor.SlaveParameter.SafetyIoRangeMgr.IoRanges.Clear();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hands every IORange object back to User and clears the slave's IO range list.
		/// </summary>
		private bool DeleteIoRanges()
		{
			if (_SlaveParameter != null)
			{
				foreach (var obj in _OD)
				{
					if (obj.Owner == ObjectOwner.IORange)
					{
						obj.Owner = ObjectOwner.User;
					}
				}
				_SlaveParameter.IoRangeMgr.IoRanges.Clear();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hands every SDORange object back to User and clears the slave's SDO range list.
		/// </summary>
		private bool DeleteSDORanges()
		{
			if (_SlaveParameter != null)
			{
				foreach (var obj in _OD)
				{
					if (obj.Owner == ObjectOwner.SDORange)
					{
						obj.Owner = ObjectOwner.User;
					}
				}
				_SlaveParameter.SdoRangeMgr.SDORanges.Clear();
				return true;
			}
			return false;
		}

		#endregion

		/// <summary>
		/// Hiding stores tree state and leaves a model update open for as long as the view is
		/// hidden. Showing refreshes the grid and closes that update, if one is open, after
		/// restoring the tree state. Assigning the current state only sets the flag.
		/// </summary>
		public bool IsHidden
		{
			get
			{
				return !_bIsVisible;
			}
			set
			{
				if (_bIsVisible && value)
				{
					if (_addForm != null && _addForm.Visible)
					{
						_addForm.Hide();
					}

					this._model.BeginUpdate();
					this._parametersTree.StoreExpandedNodes();
					this._parametersTree.StoreSelectedNodes();
				}
				else if (!_bIsVisible && !value)
				{
					this._parametersTree.Focus();
					this._parametersTree_SelectionChanged(this, EventArgs.Empty);
					// On the first show no hide came before, so no update is open and nothing is
					// restored.
					if (_model.InUpdate)
					{
						this._parametersTree.RestoreExpandedNodes();
						this._parametersTree.RestoreSelectedNodes();
						this._model.EndUpdate();
					}
				}

				_bIsVisible = !value;
			}
		}

		/// <summary>
		/// Parses the chosen EDS into a separate dictionary before asking. After confirmation, the
		/// slave's objects are replaced, its IO, SDO and safety ranges are cleared, and the vendor
		/// and product names are taken from the file. The early returns still reach the finally
		/// block, which closes the update opened by BeginUpdate.
		/// </summary>
		private void _btImportEDS_Click(object sender, EventArgs e)
		{
			if (_SlaveParameter.Editor == null)
			{
				return;
			}

			var editor = _SlaveParameter.Editor;
			var safetyEditor = editor.SafetyEditor;

			if (this._openFileDialog.ShowDialog(APEnvironment.FrameForm) == DialogResult.OK)
			{
				try
				{
					this.BeginUpdate();

					Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

					EDSImport import = new EDSImport(this._openFileDialog.FileName);
					List<String> lMsgList;
					CANObjectDictionary od = import.GetObjectDictionary(out lMsgList);

					Cursor.Current = System.Windows.Forms.Cursors.Default;

					// Default answer is No, so the import must be confirmed explicitly.
					if (APEnvironment.Engine.MessageService.Prompt(Strings.WarningImportEDSFile, PromptChoice.YesNo, PromptResult.No) == PromptResult.No)
					{
						return;
					}

					// Entries that could not be imported are listed in a second prompt, which must
					// also be confirmed.
					if (lMsgList.Count > 0)
					{
						string strMsg = Strings.EDSImportObjectSkipped;
						foreach (string entry in lMsgList)
						{
							strMsg = strMsg + entry + " ";
						}
						if (APEnvironment.Engine.MessageService.Prompt(strMsg, PromptChoice.YesNo, PromptResult.No) == PromptResult.No)
						{
							return;
						}
					}

					//delete old objects
					_SlaveParameter.OD.dtSRDODirection = od.dtSRDODirection;
					// The indices are copied with ToList first, so removing objects does not
					// change the sequence being enumerated.
					foreach (uint delIndex in _SlaveParameter.OD.Select(obj => obj.Index).ToList())
					{
						_SlaveParameter.OD.RemoveObject(delIndex);
					}
					//add new objects
					foreach (IODObject newObj in od.Select(obj => (obj)).ToList())
					{
						// Each object is detached from the imported dictionary before being added
						// to the slave's.
						od.RemoveObject(newObj.Index);
						_SlaveParameter.OD.AddObject(newObj);
					}

					_SlaveParameter.IoRangeMgr.IoRanges.Clear();
					_SlaveParameter.SdoRangeMgr.SDORanges.Clear();
					if (safetyEditor != null)
					{
						safetyEditor.SlaveParameter.SafetyIoRangeMgr.IoRanges.Clear();
					}

					_SlaveParameter.stVendorName = import.VendorName;
					_SlaveParameter.stProductName = import.ProductName;
				}
				catch (Exception ex)
				{
					// Any failure during parsing or replacement is reported as an error message.
					APEnvironment.Engine.MessageService.Error(ex.Message);
				}
				finally
				{
					Cursor.Current = System.Windows.Forms.Cursors.Default;
					EndUpdate();
				}
			}
		}
	}

}
