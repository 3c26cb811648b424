/*
 * Shows the system events of a task configuration in a tree table, where the user can add, remove,
 * sort and inspect them and open each event's handler function. SetEditor must run before the
 * other members, because nearly all of them read through the stored editor. SetEditor also takes
 * the events the target supports and fills the EventModel from the object to read. Each edit
 * changes the model and is then written into the object to modify through Save. Adding an event
 * loads the libraries named by the target and by the event, and creates the handler POU when no
 * POU of that name resolves. Language model signature events are subscribed on load and removed
 * when the handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TaskConfig;
using PELTELOR.ElreVia.POUObject;
using System.IO;
using PELTELOR.ElreVia.VarDeclObject;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ImplementationObject;
using ILibraryPlaceholderResolution = PELTELOR.ElreVia.Core.LanguageModel.ILibraryPlaceholderResolution;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
	/// <summary>
	/// Editor View to configure system events
	/// </summary>
	public class SysEventsConfigWindow : UserControl
	{
        /// <summary>
        /// Component created in InsertLibrary to resolve library placeholders, and also passed to
        /// LoadPlaceholderLibrary as the resolution id.
        /// </summary>
        private static readonly Guid GUID_PLACEHOLDERRESOLUTION = new Guid("{b303f5ce-75ff-4668-a777-7da8debb449c}");
		/// <summary>
		/// Component id passed to ComponentManager.CreateInstance in CreateEventFunction; the
		/// created instance is cast to IPOUObject.
		/// </summary>
		private static readonly Guid GUID_POUOBJECT = new Guid("{6F9DAC99-8DE1-4efc-8465-68AC443B7D08}");

		/// <summary>
		/// Set by SetEditor; until then, members that go through the editor (the read and modify
		/// accessors, FindEventFunction, InitButtons) would fail.
		/// </summary>
		private TaskConfigEditor _editor;
		private TreeTableView _ttvSystemEvents;
		private IObjectFactory _pouObjectFactory;
		private EventModel _eventModel;
		private Button _buttonAddEvent;
		private Button _buttonRemoveEvent;
		/// <summary>
		/// Events the target device supports, taken in SetEditor. It stays null when the target
		/// task info is not ITargetTaskInfo6; null or empty makes IsSupportedEvent false and the
		/// Add button do nothing.
		/// </summary>
		private ICollection<ISysEvent> _colTargetSysEvents;
		private Button _buttonOpenEventFunction;
		private Button _buttonOnlineReset;
		private Button _buttonInfo;

        /// <summary>
        /// Returns the current selected node
        /// </summary>
        private EventNode SelectedNode
        {
            // Maps the first selected view node back to its model node; MultiSelect is off, so
            // there is at most one. Returns null when nothing is selected or the model node is not
            // an EventNode.
            get
            {
                if (_ttvSystemEvents.SelectedNodes.Count > 0)
                {
                    TreeTableViewNode node = _ttvSystemEvents.SelectedNodes[0];
                    return _ttvSystemEvents.GetModelNode(node) as EventNode;
                }

                return null;
            }
            set
            {
                // A node with no view counterpart (for example null) leaves the selection
                // unchanged.
                TreeTableViewNode node = _ttvSystemEvents.GetViewNode(value);
                if (node != null)
                {
                    node.Selected = true;
                    node.Focus(0);
                }
            }
        }

		/// <summary>
		/// Constructor
		/// </summary>
		public SysEventsConfigWindow()
		{
			InitializeComponent();
			// The online reset button is shown only while monitoring: StartMonitoring shows it and
			// MonitoringStopped hides it again.
			_buttonOnlineReset.Visible = false;	
			_eventModel = new EventModel(_ttvSystemEvents, this);
			_ttvSystemEvents.Model = _eventModel;
			_ttvSystemEvents.KeyUp += OnTreeTableViewSystemEventsKeyUp;
			_ttvSystemEvents.ColumnClick += new ColumnClickEventHandler(OnColumnClick);
			_ttvSystemEvents.ColumnWidthChanged += new EventHandler(OnTreeTableViewColumnWidthChanged);
			_pouObjectFactory = SystemInstances.ObjectMgr.ObjectFactoryManager.GetFactory(new Guid("{39C4ED2B-903C-464c-9041-7DF4ECEE9609}"));
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Restores the stored column widths with true here; size changes pass false and a
            // width change by the user saves them.
            _eventModel.UpdateColumnWidths(true);
            // Direct cast, so a language model manager without ILanguageModelManager6 throws here.
            // All three signature events go to one handler; OnHandleDestroyed removes the same
            // three.
            ILanguageModelManager6 lmm = (ILanguageModelManager6)SystemInstances.LanguageModelMgr;
            lmm.SignatureChanged += OnSignatureChanged;
            lmm.SignatureInserted += OnSignatureChanged;
            lmm.SignatureDeleted += OnSignatureChanged;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Unsubscribing here keeps the shared language model manager from calling into a
            // control that has no handle any more.
            _eventModel.DeleteColumnWidths();
            ILanguageModelManager6 lmm = (ILanguageModelManager6)SystemInstances.LanguageModelMgr;
            lmm.SignatureChanged -= OnSignatureChanged;
            lmm.SignatureInserted -= OnSignatureChanged;
            lmm.SignatureDeleted -= OnSignatureChanged;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Checked because applying resources in InitializeComponent can resize the control
            // before the constructor assigns _eventModel.
            if (_eventModel != null)
            {
                _eventModel.UpdateColumnWidths(false);
            }
        }

		/// <summary>
		/// Save the events
		/// </summary>
		public void Save(bool bCommit)
		{
			// Replaces the whole SystemEventList with the model's current list. When the editor
			// offers no object to modify, nothing is written.
			ITaskConfigObject4 todify = this.TaskConfigToModify;
			if ( todify != null )
			{
				todify.SystemEventList = _eventModel.GetEventList();
			}
		}

		/// <summary>
		/// Sets the editor containing this control
		/// </summary>
		public void SetEditor(TaskConfigEditor editor)
		{
			_editor = editor;

			// Target info is read through GetTaskConfigObject(false); if it is not
			// ITargetTaskInfo6, the supported-event list keeps its previous value. Refill runs
			// last because it needs _editor to be set.
			ITargetTaskInfo6 targetTaskInfo = (editor.GetTaskConfigObject(false) as ITaskConfigObject2).GetITargetTaskInfo()
											  as ITargetTaskInfo6;
			if (targetTaskInfo != null)
			{
				_colTargetSysEvents = targetTaskInfo.SystemEventList;
			}
			Refill();
		}

		/// <summary>
		/// Refills the model with the current data.
		/// </summary>
		private void Refill()
		{
			// Rebuilds the model from the object to read and selects the first event. With an
			// empty list nothing is selected and InitButtons disables the selection-dependent
			// buttons.
			_eventModel.Clear();
			ITaskConfigObject4 read = TaskConfigToRead;
			EventNode nodeSelect = null;
			List<ISysEvent> clist = read.SystemEventList;
			for (int i = 0; i < clist.Count; i++)
			{
				ISysEvent pSysEvent = clist[i];
				EventNode node = new EventNode(pSysEvent, this);
				if (i == 0 )
				{
					nodeSelect = node;
				}
				_eventModel.AddNode(node);
			}
			if (nodeSelect != null)
			{
				SelectedNode = nodeSelect;
			}
            InitButtons();
		}

		/// <summary>
		/// Select the system event with the passed position in the list of the view.
		/// </summary>
		public void SelectEvent(short sPosition)
		{
			// If the model finds no node at that position, the current selection stays as it is.
			EventNode node = _eventModel.GetNodeByPosition(sPosition);
			if (node != null)
			{
				SelectedNode = node;
			}
		}

		/// <summary>
		/// ITaskConfigObject4 interface to read
		/// </summary>
		public ITaskConfigObject4 TaskConfigToRead
		{
			get
			{
				IMetaObject read = _editor.GetObjectToRead();
				if (read == null)
					return null;
				// Hard cast: an object to read that is not ITaskConfigObject4 throws
				// InvalidCastException instead of returning null.
				return (ITaskConfigObject4)read.Object;
			}
		}

		/// <summary>
		/// ITaskConfigObject4 interface to modify
		/// </summary>
		public ITaskConfigObject4 TaskConfigToModify
		{
			get
			{
				IMetaObject todify = _editor.GetObjectToModify();
				if (todify == null)
					return null;
				return (ITaskConfigObject4)todify.Object;
			}
		}

		/// <summary>
		/// The model of the tree table view
		/// </summary>
		public EventModel EventModel
		{
			get { return _eventModel; }
		}

		/// <summary>
		/// Returns true, if the event passed is supported by the device configuration.
		/// </summary>
		public bool IsSupportedEvent(ISysEvent sysevent)
		{
			// Matching uses IsEqualEvent and not reference equality, so a clone of a target event
			// still counts as supported.
			if ( _colTargetSysEvents == null || _colTargetSysEvents.Count == 0 )
				return false;

			foreach (ISysEvent e in _colTargetSysEvents)
			{
				if ( e.IsEqualEvent(sysevent) )
					return true;
			}
			return false;
		}

		#region == Event handlers ==

		/// <summary>
		/// Event handler columns click
		/// </summary>
		private void OnColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The selection is captured before sorting and restored afterwards, so the same event
			// stays selected at its new row.
			EventNode selected = this.SelectedNode;

			_eventModel.SortByColumn(e.Column);

			// Saving after the sort writes the new order into the object's event list.
			if ( _editor.IsObjectToModify() )
			{
				// if dirty then write back the sheet to the object to modify
				this.Save(false);
			}
			if (selected != null )
			{
				SelectedNode = selected;
			}
		}
		/// <summary>
		/// Event handler for column width changed event 
		/// </summary>
		private void OnTreeTableViewColumnWidthChanged(object sender, EventArgs e)
		{
			// Widths are stored on every change; OnHandleDestroyed deletes them through
			// DeleteColumnWidths.
			_eventModel.SaveColumnWidths();
		}
		#endregion


		#region == Generated Source ==

		/// <summary>
		/// Initializes the form.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SysEventsConfigWindow));
			this._ttvSystemEvents = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this._buttonAddEvent = new Button();
			this._buttonRemoveEvent = new Button();
			this._buttonInfo = new Button();
			this._buttonOpenEventFunction = new Button();
			this._buttonOnlineReset = new Button();
			this.SuspendLayout();
			// 
			// _ttvSystemEvents
			// 
			resources.ApplyResources(this._ttvSystemEvents, "_ttvSystemEvents");
			this._ttvSystemEvents.BackColor = SystemColors.Window;
			this._ttvSystemEvents.BorderStyle = BorderStyle.FixedSingle;
			this._ttvSystemEvents.DoNotShrinkColumnsAutomatically = false;
			this._ttvSystemEvents.ForceFocusOnClick = true;
			this._ttvSystemEvents.GridLines = true;
			this._ttvSystemEvents.HeaderStyle = ColumnHeaderStyle.Clickable;
			this._ttvSystemEvents.HideSelection = true;
			this._ttvSystemEvents.ImmediateEdit = true;
			this._ttvSystemEvents.Indent = 30;
			this._ttvSystemEvents.KeepColumnWidthsAdjusted = false;
			this._ttvSystemEvents.Model = null;
			this._ttvSystemEvents.MultiSelect = false;
			this._ttvSystemEvents.Name = "_ttvSystemEvents";
			this._ttvSystemEvents.OpenEditOnDblClk = true;
			this._ttvSystemEvents.ReadOnly = false;
			this._ttvSystemEvents.Scrollable = true;
			this._ttvSystemEvents.ShowLines = true;
			this._ttvSystemEvents.ShowPlusMinus = false;
			this._ttvSystemEvents.ShowRootLines = false;
			this._ttvSystemEvents.SmallImageList = null;
			this._ttvSystemEvents.SelectionChanged += OnSystemEventsSelectionChanged;
			// 
			// _buttonAddEvent
			// 
			resources.ApplyResources(this._buttonAddEvent, "_buttonAddEvent");
			this._buttonAddEvent.Name = "_buttonAddEvent";
			this._buttonAddEvent.UseVisualStyleBackColor = true;
			this._buttonAddEvent.Click += OnButtonAddEventClick;
			// 
			// _buttonRemoveEvent
			// 
			resources.ApplyResources(this._buttonRemoveEvent, "_buttonRemoveEvent");
			this._buttonRemoveEvent.Name = "_buttonRemoveEvent";
			this._buttonRemoveEvent.UseVisualStyleBackColor = true;
			this._buttonRemoveEvent.Click += OnButtonRemoveEventClick;
			// 
			// _buttonInfo
			// 
			resources.ApplyResources(this._buttonInfo, "_buttonInfo");
			this._buttonInfo.Name = "_buttonInfo";
			this._buttonInfo.UseVisualStyleBackColor = true;
			this._buttonInfo.Click +=OnButtonInfoClick;
			// 
			// _buttonOpenEventFunction
			// 
			resources.ApplyResources(this._buttonOpenEventFunction, "_buttonOpenEventFunction");
			this._buttonOpenEventFunction.Name = "_buttonOpenEventFunction";
			this._buttonOpenEventFunction.UseVisualStyleBackColor = true;
			this._buttonOpenEventFunction.Click += OnOpenEventFunctionClick;
			// 
            // _buttonOnlineReset
            // 
            resources.ApplyResources(this._buttonOnlineReset, "_buttonOnlineReset");
			this._buttonOnlineReset.Name = "_buttonOnlineReset";
			this._buttonOnlineReset.UseVisualStyleBackColor = true;
			this._buttonOnlineReset.Click += new EventHandler(OnButtonOnlineResetClick);
			// 
			// SysEventsConfigWindow
			// 
			resources.ApplyResources(this, "$this");
            this.Controls.Add(this._buttonOnlineReset);
			this.Controls.Add(this._buttonOpenEventFunction);
			this.Controls.Add(this._buttonInfo);
			this.Controls.Add(this._buttonRemoveEvent);
			this.Controls.Add(this._buttonAddEvent);
			this.Controls.Add(this._ttvSystemEvents);
			this.Name = "SysEventsConfigWindow";
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// The button pad is enabled or disabled depending on the current selection and the monitoring mode.
		/// </summary>
		private void InitButtons()
		{
			// Example: while monitoring with an event selected, Add and Remove are disabled but
			// Info stays enabled. Open is enabled only when FindEventFunction resolves the event's
			// function name to an existing POU.
			EventNode node = this.SelectedNode;
			if (node != null)
			{
				if (_editor.Monitoring)
				{
					_buttonRemoveEvent.Enabled = false;
					_buttonAddEvent.Enabled = false;
				}
				else
				{
					_buttonRemoveEvent.Enabled = true;
					_buttonAddEvent.Enabled = true;
				}
				_buttonInfo.Enabled = true;
				if (FindEventFunction(node.SystemEvent.FunctionToCallName) != Guid.Empty)
				{
					_buttonOpenEventFunction.Enabled = true;
				}
				else
				{
					_buttonOpenEventFunction.Enabled = false;
				}

			}
			else
			{
				_buttonRemoveEvent.Enabled = false;
				_buttonInfo.Enabled = false;
				_buttonOpenEventFunction.Enabled = false;
				_buttonInfo.Enabled = false;
			}
		}
		/// <summary>
		/// Event handler for selection changed event of the tree view
		/// </summary>
		private void OnSystemEventsSelectionChanged(object sender, EventArgs e)
		{
			InitButtons();
		}

		/// <summary>
		/// Event handler for Add event button
		/// </summary>
		private void OnButtonAddEventClick(object sender, EventArgs e)
		{
			// Returns silently when the target offers no events or the editor has nothing to
			// modify.
			if (_colTargetSysEvents == null || _colTargetSysEvents.Count == 0)
				return;

			ITaskConfigObject4 todify = TaskConfigToModify;
			if (todify == null)
				return;

			AddEventDialog dlg = new AddEventDialog(_colTargetSysEvents, this);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// Works on a clone of the dialog's selected event, then gives it the chosen
				// function name and activates it.
				ISysEvent pSysEvent = ((ICloneable)dlg.SelectedEvent).Clone() as ISysEvent;
				pSysEvent.FunctionToCallName = dlg.FunctionName;
				pSysEvent.Active = true;

				// Create or update the function and its library later to avoid erroneous compiles
				// Load SysEvent library of the target is included
				ITargetTaskInfo6 tti = this.TargetTaskInfo;
				if (tti != null)
				{
					ICollection<string> colLibs = tti.SystemEventLibraries;
					if (colLibs != null)
					{
						foreach (string lib in colLibs)
						{
							this.InsertLibrary(lib);
						}
					}
				}

				// load library if it is entered in the sys event definition
				if (!string.IsNullOrEmpty(pSysEvent.Library))
				{
					this.InsertLibrary(pSysEvent.Library);
				}

				// create new event handler function if it does not exist
				if (!this.EventFunctionExits(pSysEvent))
				{
					this.CreateEventFunction(pSysEvent, dlg.Factory, dlg.AddToApplication);
				}

				EventNode node = new EventNode(pSysEvent, this);

				// The node is added and selected, positions are renumbered to match the model
				// order, the change is raised, and then the list is saved.
				_eventModel.AddNode(node);
				this.SelectedNode = node;
				_eventModel.SetNewPositions();
				_eventModel.RaiseChanged();
				this.Save(false);
			}
		}

		/// <summary>
		/// Create an event function with the the specified implementation factory
		/// </summary>
		public void CreateEventFunction(ISysEvent sysevent, IImplementationObjectFactory factory, bool bToApplication)
		{
			// Example: function name F and parameter struct S give a prototype of FUNCTION F :
			// DWORD, then VAR_IN_OUT with EventPrm: S; and END_VAR, then an empty VAR block.
			string stParameter = string.Format("EventPrm: {0};", sysevent.ParameterStruct);

			string stPrototype = string.Format("FUNCTION {0} : DWORD\nVAR_IN_OUT\n\t{1}\nEND_VAR\nVAR\nEND_VAR\n",
				sysevent.FunctionToCallName, stParameter);

			IPOUObject pou = (IPOUObject)ComponentManager.Singleton.CreateInstance(GUID_POUOBJECT);
			(pou.Interface as ITextVarDeclObject).TextDocument.Text = stPrototype;
			// The body comes from the implementation factory the user picked in the dialog.
			pou.Implementation = factory.Create();
			int iAll = SystemInstances.Engine.Projects.PrimaryProject.Handle;
			Guid parent = Guid.Empty;
			// Without bToApplication the parent stays Guid.Empty; otherwise the application found
			// from the object to read becomes the parent.
			if (bToApplication)
			{
				IMetaObject objRead = _editor.GetObjectToRead();
				parent = Helper.GetApplicationGuid(objRead);
			}
			// A Guid.Empty result is reported through the message service; no exception is raised
			// to the caller.
			Guid newPou = SystemInstances.ObjectMgr.AddObject(iAll, parent, Guid.NewGuid(), (IObject)pou, sysevent.FunctionToCallName, -1);
			if (newPou == Guid.Empty)
			{
				String message = Helper.I18N("UnableToAddFunction");
				SystemInstances.Engine.MessageService.Error(message);
			}
		}

		/// <summary>
		/// Event handler for Remove event button
		/// </summary>
		private void OnButtonRemoveEventClick(object sender, EventArgs e)
		{
			EventNode selected = this.SelectedNode;
			if (selected != null)
			{
				ITaskConfigObject4 todify = TaskConfigToModify;
				if (todify == null)
					return;

				// Defaults to No, so when no handler function resolves, only the event is removed
				// and no prompt is shown. Cancel aborts the whole removal.
				PromptResult res = PromptResult.No;
				Guid funcExisting = this.FindEventFunction(selected.SystemEvent.FunctionToCallName);
				if (funcExisting != Guid.Empty)
				{
					res = SystemInstances.Engine.MessageService.Prompt(Helper.I18N("DeleteEventHandlerFunction"), PromptChoice.YesNoCancel, PromptResult.No);
				}
				if (res == PromptResult.Cancel)
					return;
				if (res == PromptResult.Yes)
				{
					int iAll = SystemInstances.Engine.Projects.PrimaryProject.Handle;
					// A failed delete is reported, but the event is still removed from the list.
					try
					{
						SystemInstances.ObjectMgr.RemoveObject(iAll, funcExisting);
					}
					catch(Exception)
					{
						SystemInstances.Engine.MessageService.Error(Helper.I18N("UnableToDeleteEventHandlerFunction"));
					}
				}
				// The index is taken before removal so the node that moves into that slot gets
				// selected. Example: removing row 1 of 3 selects the former row 2.
				int ipos = _eventModel.IndexOf(selected);
				_eventModel.RemoveNode(selected);
				_eventModel.SetNewPositions();
				this.Save(false);

				EventNode nodeSelect = _eventModel.GetNode(ipos);
				if (nodeSelect != null)
				{
					this.SelectedNode = nodeSelect;
				}
			}
		}

		/// <summary>
		/// Event handler for KeyUp of the tree view
		/// </summary>
		private void OnTreeTableViewSystemEventsKeyUp(object sender, KeyEventArgs e)
		{
			// Delete key does the same as the Remove button, but not while monitoring, when that
			// button is disabled.
			if (e.KeyCode == Keys.Delete && !_editor.Monitoring)
			{
				this.OnButtonRemoveEventClick(sender, e);
			}
		}

        /// <summary>
        /// Event handler for Signature changed event of POUs
        /// </summary>
       	public void OnSignatureChanged(object sender, SignatureChangedEventArgs e)
		{
            IMetaObject objRead = _editor.GetObjectToRead();
			// An application Guid of Guid.Empty is passed on as relevant to any application;
			// otherwise only changes in this editor's application reach the model. Buttons are
			// refreshed in every case, since the handler function may have appeared or gone.
			if (e.ApplicationGuid == Guid.Empty || e.ApplicationGuid == Helper.GetApplicationGuid(objRead))
			{
				_eventModel.OnSignatureChanged(e);
			}
            InitButtons();
        }

		#region == Target task infos ==

		/// <summary>
		/// Target task infos
		/// </summary>
		private ITargetTaskInfo6 TargetTaskInfo
		{
			get
			{
				// Looked up again on every access, the same way SetEditor reads it.
				ITaskConfigObject2 todify = _editor.GetTaskConfigObject(false) as ITaskConfigObject2;
				return todify.GetITargetTaskInfo() as ITargetTaskInfo6;
			}
		}
		#endregion

		/// <summary>
		/// Insert references to a library.
		/// </summary>
		/// <param name="stLib">library</param>
		/// <returns>True, if done</returns>
		private bool InsertLibrary(string stLib)
		{
			// Returns false for an empty name, a missing device, application or target settings,
			// an unparsable display name, or any exception. It returns true otherwise, including
			// when a matching reference already exists and nothing is loaded.
			try
			{
				if (String.IsNullOrEmpty(stLib))
					return false;

				IMetaObject read = _editor.GetObjectToRead();

				IDeviceObject devObj = Helper.FindDeviceObject(read);
				if (devObj == null)
					return false;

				IApplicationObject appObj = Helper.FindApplicationObject(read);
				if (appObj == null)
					return false;
				Guid appGuid = appObj.MetaObject.ObjectGuid;

				ITargetSettings target = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(devObj.DeviceIdentification);
				if (target == null)
					return false;
				// The loader is taken as a system instance registered under ILibraryLoader's full
				// name and cast to ILibraryLoader9.
				ILibraryLoader9 loader = (ILibraryLoader9)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ILibraryLoader).FullName);
				string stCompanyName, stLibName, stVersion;
				if (!loader.ParseDisplayName(stLib, out stCompanyName, out stLibName, out stVersion))
					return false;

				ILibraryPlaceholderResolution res = ComponentManager.Singleton.CreateInstance(GUID_PLACEHOLDERRESOLUTION) as ILibraryPlaceholderResolution;
				bool bPlaceholderResolution = false;
				string stResolved = null;
				// A non-empty result from the resolver marks the library as a placeholder;
				// otherwise the given name is loaded as it stands.
				if (res != null)
				{
					string stLibNameOld = null;
					stResolved = res.ResolvePlaceholder(target, stCompanyName, stLib, ref stLibNameOld);
					if (!String.IsNullOrEmpty(stResolved))
						bPlaceholderResolution = true;
				}
				if (String.IsNullOrEmpty(stResolved))
					stResolved = stLib;

				// Loading happens only when the application has no reference for this company and
				// version.
				string[] libRefs = loader.GetReferencedLibraries(read.ProjectHandle, appGuid, stCompanyName, stVersion);
				if (libRefs == null || libRefs.Length == 0)
				{
					if (bPlaceholderResolution)
					{
						// An empty description means the library is not a placeholder, so it falls
						// back to a normal load.
						string description = loader.LoadPlaceholderLibrary(stCompanyName, stResolved, read.ProjectHandle, appGuid, GUID_PLACEHOLDERRESOLUTION, false);
						if (String.IsNullOrEmpty(description)) // normal library
							loader.LoadLibrary(stResolved, read.ProjectHandle, appGuid, true);
					}
					else
						loader.LoadLibrary(stResolved, read.ProjectHandle, appGuid, true);
				}
			}
			catch
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Returns whether the event function exits or not
		/// </summary>
		public bool EventFunctionExits(ISysEvent sysevent)
		{
			// True when FindEventFunction resolves the function name to an existing POU.
			return ( FindEventFunction(sysevent.FunctionToCallName) != Guid.Empty );
		}

		/// <summary>
		/// Finds a POU with the specified name.
		/// </summary>
		/// <param name="stFunctionName">declaration string of the declaration object to find</param>
		/// <returns>Guid of POU object with the specified name or System.Guid.Empty if not found</returns>
		public Guid FindEventFunction(string stFunctionName)
		{
			// Resolves the name through the precompile context of the application above the read
			// object and uses only the first identifier match. The match's signature object Guid
			// is returned only when that object exists in the primary project; in every other case
			// the result is Guid.Empty.
			if (string.IsNullOrEmpty(stFunctionName))
				return System.Guid.Empty;

			IMetaObject read = _editor.GetObjectToRead();
			IApplicationObject app = Helper.FindApplicationObject(read);
			if (app == null)
				return Guid.Empty;
			IPreCompileContext context = SystemInstances.LanguageModelMgr.GetPrecompileContext(app.MetaObject.ObjectGuid);
			if ( context != null )
			{
				IIdentifierInfo[] info = null;
                info = context.GetIdentifierInfo(read.ObjectGuid, stFunctionName);
				if (info == null || info.Length == 0)
				{
					return System.Guid.Empty;
				}

				int iAll = SystemInstances.Engine.Projects.PrimaryProject.Handle;
				if (info[0].Signature != null && SystemInstances.ObjectMgr.ExistsObject(iAll, info[0].Signature.ObjectGuid))
				{
					return info[0].Signature.ObjectGuid;
				}
			}

			return System.Guid.Empty;
		}

		/// <summary>
		/// Event handler for Open event function button
		/// </summary>
		private void OnOpenEventFunctionClick(object sender, EventArgs e)
		{
			EventNode selected = this.SelectedNode;
			int iAll = SystemInstances.Engine.Projects.PrimaryProject.Handle;
			Guid funcExisting = this.FindEventFunction(selected.SystemEvent.FunctionToCallName);
			// Opens the editor only when the function resolves and the object still exists in the
			// primary project.
			if (funcExisting != Guid.Empty && SystemInstances.ObjectMgr.ExistsObject(iAll, funcExisting))
			{
				IMetaObjectStub pou = SystemInstances.ObjectMgr.GetMetaObjectStub(iAll, funcExisting);
				if (pou != null)
				{
					SystemInstances.Engine.Frame.OpenEditorView(pou, Guid.Empty, null);
				}
			}
		}

        /// <summary>
        /// Clicked re-init event button.
        /// </summary>
        private void OnButtonOnlineResetClick(object sender, EventArgs e)
		{
            // The reset itself is carried out by the model.
            _eventModel.OnlineReset();
		}

        /// <summary>
        /// Clicked the info button to display then info about the event.
        /// </summary>
        private void OnButtonInfoClick(object sender, EventArgs e)
        {
            // Shows the selected event's details in a modal dialog; without a selection nothing
            // happens.
            if (this.SelectedNode != null)
            {
                EventInfoDialog dialog = new EventInfoDialog(this.SelectedNode.SystemEvent);
                dialog.ShowDialog(this);
            }
        }

		#region Online mode

        /// <summary>
        /// Start monitoring the events
        /// </summary>
        public void StartMonitoring(Guid guidApplication)
		{
			// An empty application Guid starts nothing and leaves the reset button hidden.
			if (guidApplication == System.Guid.Empty)
			{
				return;
			}

			// start monitoring
            _eventModel.StartMonitoring(guidApplication);

			// show monitoring commands
			_buttonOnlineReset.Visible = true;
            _eventModel.RaiseChanged();
            // Selects the first event and refreshes the buttons; InitButtons reads the editor's
            // Monitoring flag.
            SelectEvent(0);
			// init button pad
			this.InitButtons();
		}

		/// <summary>
        /// Stop monitoring events.
		/// </summary>
        public void StopMonitoring()
		{
            // Only the model is stopped here; hiding the reset button and refreshing the view
            // happen in MonitoringStopped.
            _eventModel.StopMonitoring();
		}
		/// <summary>
		/// The monitoring is stopped from outside. Update the view accordingly.
		/// </summary>
		public void MonitoringStopped()
		{
            _buttonOnlineReset.Visible = false;
            _eventModel.RaiseChanged();
            SelectEvent(0);
			// init button pad
			this.InitButtons();
		}
		#endregion

		private TabControl _owningTabControl;
		private TabPage _owningTabPage;

		/// <summary>The tab control of the editor and the page that shows this window.</summary>
		public void SetOwningTabControlAndTagePage(TabControl tabControl, TabPage page)
		{
			_owningTabControl = tabControl;
			_owningTabPage = page;
		}

		/// <summary>The system events take no standard command (the editor's undo and redo are the task groups').</summary>
		public bool CanExecuteStandardCommand(Guid commandGuid)
		{
			return false;
		}

		/// <summary>
		/// Empty, in line with CanExecuteStandardCommand returning false for every command.
		/// </summary>
		public void ExecuteStandardCommand(Guid commandGuid)
		{
		}
	}
}
