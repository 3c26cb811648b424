namespace PELTELOR.ElreVia.TaskConfigEditor
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using PELTELOR.ElreVia.CrossReferenceView;
	using PELTELOR.ElreVia.Core.Printing;
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Views;
	using PELTELOR.ElreVia.Core.Objects;
	using PELTELOR.ElreVia.Core.Online;
	using PELTELOR.ElreVia.Core.LanguageModel;
	using PELTELOR.ElreVia.Core.OnlineHelp;
	using PELTELOR.ElreVia.OnlineUI;  
	using PELTELOR.ElreVia.Utilities;
	using PELTELOR.ElreVia.DeviceObject;
	using System.Diagnostics;
	using PELTELOR.ElreVia.TaskConfig;
	using PELTELOR.ElreVia.TaskConfigEditor.SystemEvents;
	using PELTELOR.ElreVia.TaskConfigEditor.CoreLoad;
	using PELTELOR.ElreVia.Core.Components;
	using PELTELOR.ElreVia.TraceEditor;
	using PELTELOR.ElreVia.TaskConfigEditor.TaskGroups;
	using PELTELOR.ElreVia.Controls;
	using System.Collections.Generic;

	/// <summary>
	/// This is the TaskConfigEditor User Control
	/// </summary>
	[TypeGuid("{00384AE8-6578-417f-8DA6-A948331DB309}")]
	public class TaskConfigEditor : System.Windows.Forms.UserControl, IEditor, IEditorView, IView, IPrintable, IHasAssociatedOnlineHelpTopic, IEmbeddableTraceEditorOwner
	{
		public static readonly long ID_INVALID = -1;
		#region privates
		private IMetaObject _metaObject;
		private bool _bShowSysEventWindow, _bShowTaskGroupWindow;
		private bool _bShowCoreLoadWindow;
		private bool _bMonitoring;


		private IUndoManager _undoMgr;				// my undo manager

		private int _nProjectHandle = -1;		// handle of project the IEC object resides in
		private Guid _objectGuid = Guid.Empty;			// guid of IEC object to edit
		private bool _bOnline;					// Are we Online

		private TaskRootWindow _rootWindow;
		private SysEventsConfigWindow _syseventsWindow;
		private MonitorWindow _monitorWindow;
		private VariableUsageWindow _variableUsageWindow;
		private TaskGroupsWindow _taskGroupsWindow;
		private CoreLoadWindow _coreLoadWindow;

		private TabPage _rootTab, _syseventsTab, _monitorTab, _variableUsageTab, _taskGroupsTab, _coreLoadTab;

		private bool _bTraceEditorPluginAvailable = true;

		public bool Monitoring
		{ get { return _bMonitoring; } }


		#endregion privates 
        #region designer variables
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TabControl _tabControl;
		#endregion designer variables
		#region Constructor, Destructor
		/// <summary>
		/// Creates a new TaskConfigEditor instance
		/// </summary>
		public TaskConfigEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			_undoMgr = APEnvironment.CreateUndoMgr();
			_rootWindow = new TaskRootWindow() ;
			_syseventsWindow = new SysEventsConfigWindow();
            _monitorWindow = new MonitorWindow();
			_variableUsageWindow = new VariableUsageWindow();
			_taskGroupsWindow = new TaskGroupsWindow();
			// The core load window gets a back reference to this editor.
			_coreLoadWindow = new CoreLoadWindow(this);
            _rootWindow.Dock = DockStyle.Fill;
			_syseventsWindow.Dock = DockStyle.Fill;
			_monitorWindow.Dock = DockStyle.Fill;
			_variableUsageWindow.Dock = DockStyle.Fill;
			_taskGroupsWindow.Dock = DockStyle.Fill;
			_coreLoadWindow.Dock = DockStyle.Fill;
            
			_rootTab = new TabPage(Resources.TabnameTaskConfigRoot);
			_syseventsTab = new TabPage(Resources.TabNameSysEvents);
			_monitorTab = new TabPage(Resources.TabNameMonitor);
			_variableUsageTab = new TabPage(Resources.TabVariableUsage);
			_taskGroupsTab = new TabPage(Resources.TabTaskGroups);
			_coreLoadTab = new TabPage(Resources.TabCoreLoad);
			
			_rootTab.Controls.Add(_rootWindow);
			_syseventsTab.Controls.Add(_syseventsWindow);
			_monitorTab.Controls.Add(_monitorWindow);
			_variableUsageTab.Controls.Add(_variableUsageWindow);
			_taskGroupsTab.Controls.Add(_taskGroupsWindow);
			_coreLoadTab.Controls.Add(_coreLoadWindow);
			// The core load tab is never added here, only in ShowCoreLoadWindow. The tab order is
			// task groups, monitor, variable usage, system events, then root.
			_tabControl.TabPages.Add(_taskGroupsTab);
			_tabControl.TabPages.Add(_monitorTab);
			_tabControl.TabPages.Add(_variableUsageTab);
			_tabControl.TabPages.Add(_syseventsTab);
			_tabControl.TabPages.Add(_rootTab);
			
			_tabControl.SelectedTab = _taskGroupsTab;
			// Both windows receive the tab control and their own page, so that they can act on
			// their tab themselves.
			_syseventsWindow.SetOwningTabControlAndTagePage(_tabControl, _syseventsTab);
			_taskGroupsWindow.SetOwningTabControlAndTagePage(_tabControl, _taskGroupsTab);
		}

		internal void TraceEditorPluginNotAvailable()
		{
			// Clearing the flag keeps ShowCoreLoadWindow from ever adding the core load tab again.
			_tabControl.TabPages.Remove(_coreLoadTab);
			_bTraceEditorPluginAvailable = false;
		}

		/// <summary>
		/// for updating differences
		/// </summary>
		internal IUndoManager UndoManager
		{ 
			get
			{
				return _undoMgr;
			}
		}
		#endregion Constructor
		#region interface TaskConfigEditor
		public ITargetTaskInfo9 TargetTaskInfo
		{
			get { return _targetTaskInfo; }
		}
		/// <summary>
		/// The field is set by SetObject, Reload and ShowSysEventWindow through an "as" cast, so it
		/// is null when the target info does not implement ITargetTaskInfo10.
		/// </summary>
		private ITargetTaskInfo10 _targetTaskInfo;
		#endregion interface TaskConfigEditor
		#region interface IEditor
		#region Members
		/// <summary>
		/// Compares two IEditors. They are equal if they both edit the same object.
		/// </summary>
		/// <param name="obj">the IEditor to be compared with this instance.</param>
		public override bool Equals(object obj)
		{
			TaskConfigEditor editor = obj as TaskConfigEditor;	
			// Equality and the hash below both depend only on project handle and object guid, so
			// two editors on the same object compare equal.
			return editor == null ? false: _nProjectHandle == editor._nProjectHandle && _objectGuid == editor._objectGuid;
		}

		public override int GetHashCode()
		{
			return _nProjectHandle.GetHashCode() ^ _objectGuid.GetHashCode();
		}

		/// <summary>
		/// Returns the handle of the project where the edited object resides in.
		/// </summary>
		public int ProjectHandle 
		{ 
			get { return _nProjectHandle; }
		}

		/// <summary>
		/// The guid of the object which is currently under edit.
		/// </summary>
		public System.Guid ObjectGuid
		{ 
			get { return _objectGuid; }
		}
		/// <summary>
		/// Sets the object to be shown in the editor.
		/// </summary>
		/// <param name="nProjectHandle">the project where the object resides in</param>
		/// <param name="objectGuid">the guid of the object</param>
		public void SetObject(int nProjectHandle, Guid objectGuid)
		{
			_nProjectHandle = nProjectHandle;
			// The handle and guid are set before any lookup, because GetObjectToRead uses them.
			_objectGuid = objectGuid;
			// SetObject does not re-evaluate the core load tab. That happens in Reload and on
			// login or logout.
			_metaObject = null; //Optimization: if my Editor already had an object the MetaObject was requested and so my Project will hold it in its cache so I must reset my member to request it again

			ITaskConfigObject7 tcObj = GetTaskConfigObject(false) as ITaskConfigObject7;	
			_targetTaskInfo = tcObj.GetITargetTaskInfo() as ITargetTaskInfo10;

			_rootWindow.SetEditor(this);
			_monitorWindow.SetEditor(this);

			ShowTaskGroupWindow();
			ShowSysEventWindow();
		}
		#endregion Members

		internal void ShowTaskGroupWindow(){
			ITaskConfigObject7 tcObj = GetTaskConfigObject(false) as ITaskConfigObject7;	
			_bShowTaskGroupWindow = tcObj.UseTaskGroups && _targetTaskInfo.TaskGroupsEditable && APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 12, 0);  
			if(_bShowTaskGroupWindow)
			{
				_taskGroupsWindow.SetEditor(this);
				if(!_tabControl.TabPages.Contains(_taskGroupsTab))
				{
					// Inserting at index 0 keeps task groups as the first tab when it comes back.
					_tabControl.TabPages.Insert(0, _taskGroupsTab);
				}
			}
			else
			{
				_tabControl.TabPages.Remove(_taskGroupsTab);
			}
		}

		internal void ShowCoreLoadWindow()
		{
			ITaskConfigObject7 tcObj = GetTaskConfigObject(false) as ITaskConfigObject7;	

			_bShowCoreLoadWindow =	tcObj.UseTaskGroups && 
									APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 12, 0) &&
									_bTraceEditorPluginAvailable && _bOnline;

			//the tracing (Logging) of datapoints is missing in some targets
			if(_bShowCoreLoadWindow)
			{
				IDeviceObject4 dev = Helper.FindDeviceObject(tcObj.MetaObject) as IDeviceObject4;
				if(dev != null)
				{
					_bShowCoreLoadWindow = !dev.SimulationMode;
				}
			}

			if(_bShowCoreLoadWindow)
			{
				if(!_tabControl.TabPages.Contains(_coreLoadTab))
				{
					// The tab is added before Initialize runs and is removed again if there is no
					// meta object or Initialize fails. As a result it is only left visible after a
					// successful initialization.
					_tabControl.TabPages.Add(_coreLoadTab);
					bool bOk = false;
					if(_metaObject != null)
					{
                        bOk = _coreLoadWindow.Initialize(_metaObject); 
					}
					if(!bOk)
					{
						_tabControl.TabPages.Remove(_coreLoadTab);
					}
				}
			}
			else
			{
				if(_tabControl.TabPages.Contains(_coreLoadTab))
				{
					_tabControl.TabPages.Remove(_coreLoadTab);
				}
			}
		}

		private void ShowSysEventWindow()
		{
            ITaskConfigObject7 taskConfigObject = GetTaskConfigObject(false) as ITaskConfigObject7;	

			// required since it is also possible that the system default configuration is different from the default
			// configuration of the target
			_targetTaskInfo = taskConfigObject.GetITargetTaskInfo() as ITargetTaskInfo10;

			_bShowSysEventWindow = false;
			if(taskConfigObject != null) 
			{
				ITaskConfigObject7 tcCfg = taskConfigObject;
				ITargetTaskInfo6 target = _targetTaskInfo;
				// The tab is shown if either the object or the target default lists at least one
				// system event.
				if(tcCfg.SystemEventList.Count > 0 || target.SystemEventList.Count > 0) 
				{
					_bShowSysEventWindow = true;				
				}
			}

			if(_bShowSysEventWindow)
			{
				_syseventsWindow.SetEditor(this);
				if(!_tabControl.TabPages.Contains(_syseventsTab))
				{
					_tabControl.TabPages.Add(_syseventsTab);
				}
			}
			else
			{
				_tabControl.TabPages.Remove(_syseventsTab);
			}
		}

		/// <summary>
		/// Forces the editor to reload the IEC object.
		/// </summary>
		public void Reload()
		{
			// Dropping the cached meta object forces GetObjectToRead to fetch a fresh copy. The
			// assert requires that no edit is pending, since any unsaved changes held in the cache
			// would be lost here.
			if(_metaObject != null)
			{
				Debug.Assert(!_metaObject.IsToModify);
				_metaObject = null;
			}
			GetObjectToRead();
			ITaskConfigObject7 taskConfigObject = GetTaskConfigObject(false) as ITaskConfigObject7;	
            // required since it is also possible that the system default configuration is different from the default
            // configuration of the target
            _targetTaskInfo = taskConfigObject.GetITargetTaskInfo() as ITargetTaskInfo10;

			_rootWindow.SetEditor(this);
			_variableUsageWindow.SetEditor(this);
			_bOnline = Helper.IsOnline(taskConfigObject);

			// _bOnline must be set before this call, because ShowCoreLoadWindow reads it to decide
			// whether the core load tab may appear.
			ShowCoreLoadWindow();
			ShowSysEventWindow();
			ShowTaskGroupWindow();
				
		}
		#region Object status

		/// <summary>
		/// Checks wether the edited object exists.
		/// </summary>
		/// <returns>true, if the object exists in the project</returns>
		public bool ExistsObject()
		{			
			return APEnvironment.ObjectMgr.ExistsObject(_nProjectHandle, _objectGuid);
		}

		/// <summary>
		/// Optimization. If IEditor already has the meta object, no need to retrieve it from project.
		/// </summary>
		public IMetaObject GetObjectToRead()
		{
			if(_metaObject == null)
			{
				_metaObject = APEnvironment.ObjectMgr.GetObjectToRead(_nProjectHandle, _objectGuid);
			}			
			return _metaObject;
		}

		/// <summary>
		/// Optimization. If IEditor already has the meta object, no need to retrieve it from project but if the object is not to be modified it will be requested again from the project via GetObjectToModify
		/// </summary>
		public IMetaObject GetObjectToModify()
		{
			// This returns the cached object when it is already in edit mode, and otherwise
			// requests edit mode from the project. Any exception yields null, so
			// GetTaskConfigObject(true) can return null as well.
			try
			{
				if(_metaObject != null && APEnvironment.ObjectMgr.IsObjectToModify(_metaObject))
				{
					return _metaObject;
				}
				_metaObject = APEnvironment.ObjectMgr.GetObjectToModify(_nProjectHandle, _objectGuid);
				return _metaObject;
			}
			catch
			{
				return null;
			}
		}

		public Guid ApplicationGuid
		{
			get
			{
				IMetaObject mo = GetObjectToRead();
				if(mo != null)
					return Helper.GetApplicationGuid(mo);
				else
					return Guid.Empty;
			}
		}

		/// <summary>
		/// Checks wether the edited object has been transfered into editmode.
		/// </summary>
		/// <returns>true, if the edited object is in edit mode</returns>
		public bool IsObjectToModify()
		{
			if(_metaObject != null && APEnvironment.ObjectMgr.IsObjectToModify(_metaObject))
				return true;
			return false;
		}
		
		/// <summary>
		/// Retrieves the object as I TaskConfig interface.
		/// </summary>
		/// <param name="bToModify">Indicates wether the returned object must be in edit mode.</param>
		/// <returns>the IEC object</returns>
		internal ITaskConfigObject GetTaskConfigObject(bool bToModify)
		{
			IMetaObject metaObject;
			
			if(bToModify) 
			{
				metaObject =  GetObjectToModify();
			}
			else 
			{
				metaObject = GetObjectToRead();				
			}
		
			if(metaObject == null) 
				return null;
			
			// The cast throws if the object behind the meta object is not an ITaskConfigObject.
			return (ITaskConfigObject)metaObject.Object;			
		}

		private ITaskConfigObject TCObject
		{
			get { return (ITaskConfigObject)GetObjectToRead().Object; }
		}
		#endregion

		/// <summary>
		/// Saves any data in the editor.If the object is in editmode commit or rollback editing based on bCommit.
		/// </summary>
		/// <param name="bCommit">Indicates wether to save finally, or only intermediate.</param>
		public void Save(bool bCommit)
		{
			// Nothing is written unless the cached object is in edit mode. A read-only or missing
			// cache makes Save a no-op.
			if(_metaObject != null && APEnvironment.ObjectMgr.IsObjectToModify(_metaObject))
			{		
				APEnvironment.ObjectMgr.SetObject(_metaObject, bCommit, Editor);
				_metaObject = null; //After saving in Optimization always request the meta object again since a commit means this may now be outdated
			}
		}
		#endregion interface IEditor
		#region interface IEditorView
		/// <summary>
		/// The .NET UI Control of the editor.
		/// </summary>
		public Control Control
		{
			get { return this;	}
		}

		/// <summary>
		/// The TabPage controls to be shown in the docking frame.
		/// </summary>
		public Control[] Panes
		{
            get { return new Control[] { _tabControl };}
		}

		/// <summary>
		/// The Caption Text of the editor window.
		/// </summary>
		public string Caption
		{
			get
			{ 
				IPSNode node = APEnvironment.ObjectMgr.GetProjectStructure  (_nProjectHandle). FindNode (_objectGuid, true);
				return node != null ? node.GetName (true) : 
					APEnvironment.ObjectMgr.GetMetaObjectStub(_nProjectHandle, _objectGuid).Name;
			}
		}

		/// <summary>
		/// The Description that is displayed in the ToolTip and the task bar.
		/// </summary>
		public string Description
		{
			get { return APEnvironment.ObjectMgr.GetFullName(_nProjectHandle, _objectGuid);	}
		}

		/// <summary>
		/// The Icon to be displayed for the .NET UI control.
		/// </summary>
		public Icon SmallIcon
		{
			get {	return APEnvironment.Engine.ResourceManager.GetIcon(GetType(),"PELTELOR.ElreVia.TaskConfigEditor.Resources.TaskConfigEditor.ico");	}
		}

		/// <summary>
		/// The Large Icon to be displayed for the .NET UI control.
		/// </summary>
		public Icon LargeIcon
		{
			get {	return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.TaskConfigEditor.Resources.TaskConfigEditorLarge.ico");	}
		}
		#endregion
		#region command handling

		/// <summary>
		/// Returns the states of the specific standard commands.
		/// </summary>
		/// <param name="commandGuid">Guid of the command.</param>
		/// <returns>true, if the command can be executed</returns>
		public bool CanExecuteStandardCommand(Guid commandGuid)
		{
			// Task groups are asked first, then system events. ExecuteStandardCommand keeps the
			// same order, so the window that reports it can execute a command is the one that runs
			// it.
			if((_taskGroupsWindow != null) && (_taskGroupsWindow.CanExecuteStandardCommand(commandGuid)))
			{
				return true;
			}

			if((_syseventsWindow != null) && (_syseventsWindow.CanExecuteStandardCommand(commandGuid)))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Method that allows to call a specific standard command, identified by the guid.
		/// </summary>
		/// <param name="commandGuid">the guid of the command.</param>
		public void ExecuteStandardCommand(Guid commandGuid)
		{
			if((_taskGroupsWindow != null) && (_taskGroupsWindow.CanExecuteStandardCommand(commandGuid)))
			{
				_taskGroupsWindow.ExecuteStandardCommand(commandGuid);
				return;
			}

			if((_syseventsWindow != null) && (_syseventsWindow.CanExecuteStandardCommand(commandGuid)))
			{
				_syseventsWindow.ExecuteStandardCommand(commandGuid);
			}
		}

		#endregion
		#region (IView)
		/// <summary>
		/// Documents dock in the document area by default.
		/// </summary>
		public PELTELOR.ElreVia.Core.Views.DockingPosition  DefaultDockingPosition
		{
			get {	return PELTELOR.ElreVia.Core.Views.DockingPosition.Document;	}
		}
	
		/// <summary>
		/// Documents can only be docked in the document area.
		/// </summary>
		public DockingPosition PossibleDockingPositions
		{
			get { return DockingPosition.Document; }
		}
		#endregion
		#region (IView)
		/// <summary>
		/// The editor which shows/edits the code in the .NET UI control.
		/// </summary>
		public IEditor Editor
		{		
			get { return this; }
		}
		#endregion
		#region notification and selection

		/// <summary>
		/// For marking errors.
		/// </summary>
		/// <param name="nPosition">the Start of the section to be marked</param>
		/// <param name="nLength">the length of the section to be marked</param>
		/// <param name="tag">an object which specifies the type of marking</param>
		public void Mark(long nPosition, int nLength, object tag)
		{
			// not supported feature
		}

		/// <summary>
		/// Removes all markings set by Mark.
		/// </summary>
		/// <param name="tag">an object which specifies the type of marking</param>
		public void UnmarkAll(object tag)
		{
			// not supported feature			
		}

		/// <summary>
		/// Select the specified range in the editor.
		/// </summary>
		/// <param name="lPosition">the Start of the section to be marked</param>
		/// <param name="nLength">the length of the section to be marked</param>
		public void Select(long lPosition, int nLength)
		{
			// The position packs two fields: the low 16 bits select the PositionInfo target and
			// bits 16 to 31 carry a sub-position. For example, 0x00050001 gives info
			// (PositionInfo)1 and subposition 5. Because the sub-position is cast to short, field
			// values from 0x8000 up arrive as negative numbers.
			PositionInfo  info    = (PositionInfo)(short)( lPosition  & 0x0000FFFF);
			short subposition	  = (short)(( lPosition & 0xFFFF0000) >> 16);

			switch(info)
			{
				case PositionInfo.CyclicEvent:
					// Selection is ignored when the system events tab is currently removed, so a
					// request for a hidden tab does nothing.
					if(_syseventsWindow != null && _tabControl.TabPages.Contains(_syseventsTab))
                    {
						_tabControl.SelectedTab = _syseventsTab;
						_syseventsWindow.SelectEvent(subposition);
					}
					break;

				case PositionInfo.TaskGroup:
					if(_taskGroupsTab != null && _tabControl.TabPages.Contains(_taskGroupsTab))
					{
						_tabControl.SelectedTab = _taskGroupsTab;
					}
					break;
			}
		}
		/// <summary>
		/// Gets the section of the selection.
		/// </summary>
		/// <param name="lPosition">Returns the start of the selection</param>
		/// <param name="nLength">Returns the length of the selection</param>
		public void GetSelection(out long  lPosition, out int nLength)
		{
			// The editor reports no selection: the position is always -1 and the length 0.
			lPosition	= -1;
			nLength		 = 0;
		}

		/// <summary>
		/// Compares two positions.
		/// </summary>
		/// <param name="nPosition1">an arbitrary position</param>
		/// <param name="nPosition2">an arbitrary position</param>
		/// <returns>Always zero, comparing positions is not supported.</returns>
		public int ComparePositions(long nPosition1, long nPosition2)
		{
			//not supported
			return 0;
		}
		#endregion notification and selection
		#region native
		#region Clean up any resources being used.
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			 
			base.Dispose( disposing );
		}
		#endregion Clean up any resources being used.
		#region Event handler

		protected override void OnLoad(System.EventArgs e)
		{
            base.OnLoad(e);
			if (APEnvironment.DeviceMgrOrNull != null)
				APEnvironment.DeviceMgrOrNull.DeviceUpdated += new DeviceEventHandler(this.OnDeviceUpdated);

			ITaskConfigObject taskConfigObject = GetTaskConfigObject(false);
			// If the object is already online when the control loads, monitoring starts at once,
			// because no login event will follow for it.
			if(Helper.IsOnline(taskConfigObject))
				StartMonitoring(taskConfigObject.MetaObject.ParentObjectGuid);
			APEnvironment.LanguageModelMgr.AfterCompile += new CompileEventHandler(this.CompilePerformedHandler);
			APEnvironment.OnlineUIMgr.AfterLogin  += new AfterLoginEventHandler(OnAfterLogin);
			APEnvironment.OnlineUIMgr.AfterLogout += new AfterLogoutEventHandler(OnAfterLogout);
			APEnvironment.OnlineMgr.BeforeApplicationDownload += new BeforeApplicationDownloadEventHandler(OnBeforeApplicationDownload);
			APEnvironment.OnlineMgr.AfterApplicationDownload  += new AfterApplicationDownloadEventHandler(OnAfterApplicationDownload);
		}

		/// <summary>
		/// Every handler added in OnLoad is removed here. A new delegate with the same target and
		/// method matches the subscribed one. Monitoring is stopped first so that no update reaches
		/// a destroyed handle.
		/// </summary>
		protected override void OnHandleDestroyed(System.EventArgs e)
		{
			StopMonitoring();
			APEnvironment.LanguageModelMgr.AfterCompile -= new CompileEventHandler(this.CompilePerformedHandler);
			APEnvironment.OnlineUIMgr.AfterLogin  -= new AfterLoginEventHandler(OnAfterLogin);
			APEnvironment.OnlineUIMgr.AfterLogout -= new AfterLogoutEventHandler(OnAfterLogout);
			APEnvironment.OnlineMgr.BeforeApplicationDownload -= new BeforeApplicationDownloadEventHandler(OnBeforeApplicationDownload);
			APEnvironment.OnlineMgr.AfterApplicationDownload  -= new AfterApplicationDownloadEventHandler(OnAfterApplicationDownload);
			if (APEnvironment.DeviceMgrOrNull != null)
				APEnvironment.DeviceMgrOrNull.DeviceUpdated -= new DeviceEventHandler(this.OnDeviceUpdated);
			base.OnHandleDestroyed(e);
		}

        private void CompilePerformedHandler(object sender, CompileEventArgs e)
        {
			_variableUsageWindow.OnAfterCompile(e);
        }

		private void OnAfterLogin(object sender, OnlineUIServicesEventArgs e)
		{
			if( e == null || e.OnlineApplicationGuid == Guid.Empty )
			{
				return; // I should never reach this, but won't harm me either
			}
			
			// _bOnline is set for a login to any application. Monitoring and the task group login
			// handling run only when the logged-in application is this object's parent.
			_bOnline = true;
			if(GetTaskConfigObject(false).MetaObject.ParentObjectGuid == e.OnlineApplicationGuid)
			{
				StartMonitoring(e.OnlineApplicationGuid);
				if (_bShowTaskGroupWindow)
					_taskGroupsWindow.DoAfterLogin();
			}
			ShowCoreLoadWindow();
		}
		private void OnAfterLogout(object sender, OnlineUIServicesEventArgs e)
		{
			if( e == null || e.OnlineApplicationGuid == Guid.Empty )
			{
				return; // I should never reach this, but won't harm me either
			}

			_bOnline = false;
			// This mirrors OnAfterLogin. The core load tab is re-evaluated after every logout,
			// because _bOnline is now false.
			if(GetTaskConfigObject(false).MetaObject.ParentObjectGuid == e.OnlineApplicationGuid)
			{
				StopMonitoring();
				if (_bShowTaskGroupWindow)
					_taskGroupsWindow.DoAfterLogout();
			}
			ShowCoreLoadWindow();
		}

		private void OnBeforeApplicationDownload(object sender, OnlineCancelEventArgs e){
			//stop monitoring only if got online and about to do a download
			ITaskConfigObject taskConfigObject = GetTaskConfigObject(false);
			if (taskConfigObject == null) 
			{
				return;
			}

			// Monitoring is stopped before a download of this object's parent application and
			// restarted afterwards. This happens only while the object is online.
			if(taskConfigObject.MetaObject.ParentObjectGuid == e.ObjectGuid && Helper.IsOnline(taskConfigObject))
			{
				StopMonitoring();
			}
		}
		private void OnAfterApplicationDownload(object sender, OnlineEventArgs e){
			ITaskConfigObject taskConfigObject = GetTaskConfigObject(false);
			if (taskConfigObject == null) 
			{
				return;
			}

			if(taskConfigObject.MetaObject.ParentObjectGuid == e.GuidObject && Helper.IsOnline(taskConfigObject))
			{
				StartMonitoring(taskConfigObject.MetaObject.ParentObjectGuid);
			}
		}

		private void OnDeviceUpdated(object sender, DeviceEventArgs e)
		{
			IMetaObject metaObject = GetObjectToRead();
			if(metaObject == null)
			{
				return;
			}

			// reload only if the updated device is one of the parents of the task configuration
			Guid parentGuid = metaObject.ParentObjectGuid;
			bool bIsParent = false;
			// This walks up the parent chain until Guid.Empty. A missing stub ends the walk
			// without reloading.
			while(parentGuid != Guid.Empty)
			{
				if(parentGuid == e.ObjectGuid)
				{
					bIsParent = true;
					break;
				}
				// Stubs are looked up in the primary project, not in _nProjectHandle.
				IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(APEnvironment.Engine.Projects.PrimaryProject.Handle, parentGuid);
				if(stub == null)
				{
					return;
				}
				parentGuid = stub.ParentObjectGuid;
			}

			if(bIsParent)
			{
				Reload();
			}
		}

		public void StartMonitoring(Guid guidApplication){
			// The flag makes a repeated start a no-op. System event monitoring runs only while its
			// tab is shown.
			if (_bMonitoring)
				return;
			_bMonitoring = true;
			_monitorWindow.StartMonitoring(guidApplication);
			if (_bShowSysEventWindow)
				_syseventsWindow.StartMonitoring(guidApplication);
		}

		internal void StopMonitoring(){
			if (!_bMonitoring)
				return;
			_monitorWindow.StopMonitoring();
			if (_bShowSysEventWindow)
				_syseventsWindow.StopMonitoring();
			
			_bMonitoring = false ;
			// This is called on every real stop, even when the system events tab was never
			// monitoring.
			_syseventsWindow.MonitoringStopped();
		}

		public bool IsOnline()
		{
			return Helper.IsOnline(GetTaskConfigObject(false));
		}

		#endregion Event handler

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskConfigEditor));
			this._tabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// _tabControl
			// 
			resources.ApplyResources(this._tabControl, "_tabControl");
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedIndex = 0;
			// 
			// TaskConfigEditor
			// 
			this.Controls.Add(this._tabControl);
			this.Name = "TaskConfigEditor";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

		}
		#endregion
		#endregion native		
		#region PrintPainter
		/// <summary>
		/// The painter captures all lines once, at construction. _iCurrentLine persists across
		/// PrintPage calls, so each page resumes where the previous one stopped.
		/// </summary>
		private class TaskPrintPainter : IPrintPainter
		{
			private TaskConfigEditor _taskConfigEd;
			private int _iCurrentLine = 0;
			private ArrayList _alLines = new ArrayList();

			public TaskPrintPainter(TaskConfigEditor taskConfigEd)
			{
				_taskConfigEd = taskConfigEd;
				_alLines = Dump();
			}

			public bool PrintPage(Graphics g, Rectangle pageRect, out int nConsumedHeight)
			{
				nConsumedHeight = 0;
				Font font = _taskConfigEd.Font;
				Brush brush = new SolidBrush(Color.Black);

				int nTop = pageRect.Top;
				while(_iCurrentLine < _alLines.Count) // until last line is printed
				{
					string strLine = _alLines[_iCurrentLine] as string;
					Rectangle rect = new Rectangle(pageRect.X,
						nTop,
						pageRect.Width,
						pageRect.Height - nConsumedHeight);
					// The height is measured with wrapping at the page width, so a long line may
					// span several rows.
					int nHeightOfLine = g.MeasureString(strLine, font, pageRect.Width).ToSize().Height;
			
					// A line that would cross the page bottom is not drawn. Returning true asks
					// for another page, and that line is printed first there.
					if(nTop + nHeightOfLine > pageRect.Bottom) // if this is true the line is cutted by the end of page (printableArea),
						return true; // ... so this line should be printed on the next page.

					g.DrawString(strLine, 
						font,
						brush,
						rect);
					_iCurrentLine++; // next line
					nTop += nHeightOfLine;
					nConsumedHeight += nHeightOfLine;
				}
				// Returning false tells the caller that all lines have been printed.
				return false; // There are no more lines to print
			}

			private ArrayList Dump()
			{
				ITaskConfigObject2 taskConfig = _taskConfigEd.GetTaskConfigObject(false) as ITaskConfigObject2;
				ITargetTaskInfo tti = taskConfig.GetITargetTaskInfo();
					
				ArrayList dumplist = new ArrayList();
				dumplist.Add(
					String.Format(
						Helper.I18N("MaxNumOfTasks"), 
						tti.MaxNumOfTasks)
					);
				if(tti.SupportInterval)
				{
					dumplist.Add(
						String.Format(
							Helper.I18N("MaxNumOfCyclicTasks"), 
							tti.MaxIntervalTasks)
						);
				}
				if(tti.SupportFreewheeling)
				{
					dumplist.Add(
						String.Format(
							Helper.I18N("MaxNumOfFreewheelingTasks"), 
							tti.MaxFreeTasks)
						);
				}
				if(tti.SupportEvent)
				{
					dumplist.Add(
						String.Format(
							Helper.I18N("MaxNumOfEventTasks"), 
							tti.MaxEventTasks)
						);
				}
				if(tti.SupportExternal)
				{
					dumplist.Add(
						String.Format(
							Helper.I18N("MaxNumOfExternalEventTasks"), 
							tti.MaxExternalEvents)
						);
				}
				if(tti.SupportStatus)
				{
					dumplist.Add(
						String.Format(
							Helper.I18N("MaxNumOfStatusTasks"), 
							tti.MaxStatusTasks)
						);				
				}

				ITaskConfigObject4 tcObj = _taskConfigEd.GetTaskConfigObject(false) as ITaskConfigObject4;
			
				if(tcObj != null) 
				{
					// The blank lines separate the task limits from the system event section. That
					// section is only added when the object implements ITaskConfigObject4.
					dumplist.Add("\r\n\r\n");
					dumplist.Add( Helper.I18N("SystemEvents") +":\r\n");
					List<ISysEvent> listSysEvents = tcObj.SystemEventList;
					
					string temp;
					for(int i = 0; i < listSysEvents.Count; i++) 
					{
						ISysEvent sysEvent = listSysEvents[i];
						
						temp = Helper.I18N("lActive");
						// For an inactive event, the "not" text is placed in front of the active
						// text.
						if(!sysEvent.Active)
							temp = temp.Insert(0, Helper.I18N("not") + " ");

						// Events are numbered from 1. For example, the third entry reads "3. Name
						// (Description), <active text>: FunctionToCallName".
						string lfd = (i+1).ToString() + ". ";
						dumplist.Add( 
							lfd + 
							sysEvent.Eventname + 
							" (" + sysEvent.Description + "), " +
							temp + 
							": " +
							sysEvent.FunctionToCallName + "\r\n"
							 );					
					}
				}  
				return dumplist;
			}
		}
		#endregion

		#region IEditorView Members
		/// <summary>
		/// Allows creation of a painter for a specific part for printing.
		/// </summary>
		/// <param name="nPosition">the Start of the section to be printed</param>
		/// <param name="nLength">the length of the section to be printed</param>
		/// <returns>the print painter</returns>
		public IPrintPainter CreatePrintPainter(long nPosition, int nLength)
		{			
			return new TaskPrintPainter(this);
		}
		#endregion

		// This part of the code should be accessible by all target versions without any dependencies at compile time
		/// <summary>
		/// Collect the all information of <see cref="ITargetTaskInfo4"/> instance.
		/// </summary>
		/// <return> A list of the task description informations.</return>
		public static LList<string> CollectTargetTaskInfoStrings(ITargetTaskInfo4 tti){
			LList<string> lstTaskDesc = new LList<string>();
			// This accepts the oldest interface and probes newer ones with "as", so older target
			// infos still produce the basic lines.
			string strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxNumOfTasks"), tti.MaxNumOfTasks); //RES
			lstTaskDesc.Add(strTemp);
			if(tti.SupportInterval){
				strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxNumOfCyclicTasks"), tti.MaxIntervalTasks);  //RES
				lstTaskDesc.Add(strTemp);
				uint uTemp = tti.CycleTimeMin;
				// A minimum cycle time of 0 is left out.
				if(uTemp > 0){
					strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MinCycleTime"), uTemp);  //RES
					lstTaskDesc.Add(strTemp);
				}
				uTemp = tti.CycleTimeMax;
				// int.MaxValue means no maximum is set, so that line is left out. The uint value
				// is compared after promotion to long.
				if(uTemp != int.MaxValue){
					strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxCycleTime"), uTemp);  //RES
					lstTaskDesc.Add(strTemp);
				}
			}
			if(tti.SupportFreewheeling){
				strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxNumOfFreewheelingTasks"), tti.MaxFreeTasks);  //RES
				lstTaskDesc.Add(strTemp);
			}
			if(tti.SupportEvent){
				strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxNumOfEventTasks"), tti.MaxEventTasks);  //RES
				lstTaskDesc.Add(strTemp);
			}
			if(tti.SupportExternal){
				strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxNumOfExternalEventTasks"), tti.MaxExternalEvents);  //RES
				lstTaskDesc.Add(strTemp);
			}
			if(tti.SupportStatus){
				strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxNumOfStatusTasks"), tti.MaxStatusTasks);  //RES
				lstTaskDesc.Add(strTemp);
			}
			if(tti.SystemTick != string.Empty){
				strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "SystemTick"), tti.SystemTick);  //RES
				lstTaskDesc.Add(strTemp);
			}
			if(tti.SupportExtendedWatchdog){
				// Watchdog lines need both the support flag and ITargetTaskInfo7. If either is
				// missing, both lines are skipped.
				ITargetTaskInfo7 watchdogInfo = tti as ITargetTaskInfo7;
				if(watchdogInfo != null){
					uint uTemp = watchdogInfo.WatchDogTimeMax;
					// As with the cycle time, int.MaxValue means no limit and nothing is printed.
					if(uTemp != int.MaxValue){
						strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxWatchDogTime"), uTemp);  //RES
						lstTaskDesc.Add(strTemp);
					}
					int iTemp = watchdogInfo.MaxWatchDogSensitivity;
					if(iTemp < int.MaxValue){
						strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MaxWatchDogSensitivity"), iTemp);  //RES
						lstTaskDesc.Add(strTemp);
					}
				}
			}
			ITargetTaskInfo10 tInfo10 = tti as ITargetTaskInfo10;
			if(tInfo10 != null)
			{
				// MultiCore is printed as the literal TRUE or FALSE, not as a localized text.
				strTemp = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), "MultiCore"), tInfo10.MultiCore ? "TRUE" : "FALSE");  //RES
				lstTaskDesc.Add(strTemp);
			}

			return lstTaskDesc;
		}

		public string GetOnlineHelpKeyword() { 
			return null;
		}
		public string GetOnlineHelpUrl() {
			System.Windows.Forms.TabPage selectedTab = _tabControl.SelectedTab;
			// The root and core load tabs both fall through to the properties page.
			if(selectedTab.Equals(_taskGroupsTab))
				return "elrevia.chm::/_fenvavel_obj_task_config_task_groups.htm";
			else if(selectedTab.Equals(_syseventsTab))
				return "elrevia.chm::/_fenvavel_obj_task_config_sys_event.htm";
			else if(selectedTab.Equals(_monitorTab))
				return "elrevia.chm::/_fenvavel_obj_task_config_monitor.htm";
			else if(selectedTab.Equals(_variableUsageTab))
				return "elrevia.chm::/_fenvavel_obj_task_config_variable_usage.htm";
			else 
				return "elrevia.chm::/_fenvavel_obj_task_config_properties.htm";
		}

		public bool IsEmbeddableTraceEditorInFront{
			get { return EmbeddableTraceEditor != null;}
		}
		public IEmbeddableTraceEditor EmbeddableTraceEditor{
			get {
				IEmbeddableTraceEditor result = null;
				// A trace editor is reported only while the core load tab is selected, so
				// IsEmbeddableTraceEditorInFront is false on every other tab.
				if(_tabControl.SelectedTab == _coreLoadTab)
					result = _coreLoadWindow.EmbeddableTraceEditor;
				return result;
			}
		}
		public bool IsCommandVisible(ETraceEditorCommand eWhichCommand){
			return _coreLoadWindow.IsCommandVisible(eWhichCommand);
		}
	}
}
